/*
 * Static helpers for binding and moving through DataGrids, sizing forms, setting focus and showing
 * message boxes. The two DataGridSetDataSource overloads rebind a grid to a read-only table. They
 * try to keep the cursor on the row with the same ID value and then call DataGridGoToRow to clamp
 * and select the row. Dialog captions, except the exception box, are looked up in
 * Program.Core.UITexts.
 */
using System;
using System.Windows.Forms;
using System.Data;
using FENDANIA.Client.Core;
using FENDANIA.Communication;

namespace FENDANIA.Client.Stock
{
  public static class GUIUtils
  {
    /// <summary>
    /// A DataTable comes back with its default view locked against adding, editing and deleting
    /// rows. Any other source is returned unchanged.
    /// </summary>
    public static object DataSourceSetReadOnly(object dataSource)
    {
      DataTable dt = dataSource as DataTable;
      if (dt != null)
      {
        dt.DefaultView.AllowNew = false;
        dt.DefaultView.AllowEdit = false;
        dt.DefaultView.AllowDelete = false;
        return dt;
      }
      else
        return dataSource;
    }

    public static bool DataGridGoToRow(DataGrid dataGrid)
    {
      int iRowIndex = dataGrid.CurrentRowIndex;
      return DataGridGoToRow(dataGrid, ref iRowIndex);
    }

    public static bool DataGridGoToRow(DataGrid dataGrid, int iRowIndex)
    {
      return DataGridGoToRow(dataGrid, ref iRowIndex);
    }

    /// <summary>
    /// Clamps the index into 0 through the row count minus 1, taken from the binding context, and
    /// writes the clamped value back through ref. For example, 7 with 5 rows becomes 4. With no
    /// data source or no rows, the index becomes -1 and the method returns false.
    /// </summary>
    public static bool DataGridGoToRow(DataGrid dataGrid, ref int iRowIndex)
    {
      int MaxRows = -1;
      if (dataGrid.DataSource != null)
        MaxRows = dataGrid.BindingContext[dataGrid.DataSource].Count - 1;
      if (MaxRows >= 0)
      {
        if (iRowIndex < 0) iRowIndex = 0;
        if (iRowIndex > MaxRows) iRowIndex = MaxRows;
        if (iRowIndex != dataGrid.CurrentRowIndex)
        {
          // The old row is unselected before moving so that only the current row stays
          // highlighted.
          if (dataGrid.CurrentRowIndex >= 0)
            if (dataGrid.IsSelected(dataGrid.CurrentRowIndex))
              dataGrid.UnSelect(dataGrid.CurrentRowIndex);
          dataGrid.CurrentRowIndex = iRowIndex;
        }
        // The current row is selected even when the index did not change.
        if(!dataGrid.IsSelected(dataGrid.CurrentRowIndex))
        {
          dataGrid.Select(dataGrid.CurrentRowIndex);
          dataGrid.Refresh();
        }
        return true;
      }
      else
      {
        iRowIndex = -1;
        return false;
      }
    }

    public static DataRow DataGridActiveDataRow(DataGrid dataGrid)
    {
      DataTable table = dataGrid.DataSource as DataTable;
      // The grid index is applied to the table's DefaultView, which is what the grid lists. The
      // result is null unless the source is a DataTable with rows and a current row.
      if ((table != null) && (table.DefaultView.Count > 0) && (dataGrid.VisibleRowCount > 0) && (dataGrid.CurrentRowIndex >= 0))
        return table.DefaultView[dataGrid.CurrentRowIndex].Row;
      return null;
    }

    public static void DataGridSettings(DataGrid dataGrid)
    {
    }

    public static void DataGridSetDataSource(CommandResponse commandResponse, DataGrid dataGrid, DataSet dataSet, string tableName)
    {
      // The ID of the active row is read before rebinding, because rebinding moves the cursor. If
      // the named table is missing from the new data set, the grid is cleared.
      string ID = DataUtils.GetRowColumnValue(DataGridActiveDataRow(dataGrid), "ID");
      commandResponse.SetDataSet(dataSet);
      if (dataSet.Tables.Contains(tableName))
      {
        dataGrid.DataSource = DataSourceSetReadOnly(dataSet.Tables[tableName]);
        int row = 0;
        if (ID != "")
        {
          DataTable table = dataGrid.DataSource as DataTable;
          if (table.Columns.Contains("ID"))
          {
            // Single quotes in the ID are doubled for the filter expression, so ab'c is searched
            // as 'ab''c'.
            DataRow[] foundRows = table.Select("ID = '" + ID.Replace("'", "''") + "'");
            // The grid lists the table's default view, so the row is looked up in the view.
            if (foundRows.Length > 0)
              for (int i = 0; i < table.DefaultView.Count; i++)
                if (table.DefaultView[i].Row == foundRows[0]) row = i;
          }
        }
        // Row 0 is used when the ID is empty, the table has no ID column, or no row matches.
        DataGridGoToRow(dataGrid, row);
      }
      else
        dataGrid.DataSource = null;
    }
    
    public static void DataGridSetColumns(DataGrid dataGrid, DataTable tableColumns)
    {
      // Column styles apply through a single table style mapped to "Record". Each row of
      // tableColumns supplies Label, FieldName and Width. An empty Width keeps the default width,
      // and the styles are cleared first so that repeated calls replace them.
      if (dataGrid.TableStyles.Count == 0)
      {
        dataGrid.TableStyles.Add(new DataGridTableStyle());
        dataGrid.TableStyles[0].MappingName = "Record";
      }
      dataGrid.TableStyles[0].GridColumnStyles.Clear();
      DataGridTextBoxColumn column;
      if (tableColumns != null)
      {
        foreach (DataRow dataRow in tableColumns.Rows)
        {
          column = new DataGridTextBoxColumn()
          {
            HeaderText = dataRow["Label"].ToString(),
            MappingName = dataRow["FieldName"].ToString(),
            NullText = ""
          };
          if (!string.IsNullOrEmpty(dataRow["Width"].ToString()))
          {
            column.Width = int.Parse(dataRow["Width"].ToString());
          }
          dataGrid.TableStyles[0].GridColumnStyles.Add(column);
        }
      }
    }

    /// <summary>
    /// Same ID-keeping rebind as the overload above, without a command response. A null table
    /// clears the grid.
    /// </summary>
    public static void DataGridSetDataSource(DataGrid dataGrid, DataTable table)
    {
      if (table != null)
      {
        string ID = DataUtils.GetRowColumnValue(DataGridActiveDataRow(dataGrid), "ID");
        dataGrid.DataSource = DataSourceSetReadOnly(table);
        int row = 0;
        if (ID != "")
        {
          if (table.Columns.Contains("ID"))
          {
            DataRow[] foundRows = table.Select("ID = '" + ID.Replace("'", "''") + "'");
            if (foundRows.Length > 0)
            {
              for (int i = 0; i < table.DefaultView.Count; i++)
                if (table.DefaultView[i].Row == foundRows[0]) row = i;
            }
          }
        }
        DataGridGoToRow(dataGrid, row);
      }
      else
      {
        dataGrid.DataSource = null;
      }
    }

    public static bool DataGridIsRecords(DataGrid dataGrid)
    {
      return (dataGrid.DataSource != null) && (dataGrid.VisibleRowCount > 0);
    }

    /// <summary>
    /// True only when exactly one row is visible and it is the current one.
    /// </summary>
    public static bool DataGridRowForSelect(DataGrid dataGrid)
    {
      return (dataGrid.DataSource != null) && (dataGrid.VisibleRowCount == 1) && (dataGrid.CurrentRowIndex == 0);
    }

    public static void FormSetSize(Form form)
    {
      if (SystemInfo.DesktopPC)
      {
        // On a desktop PC only the position is set, centring a 640 by 480 area. For example, a
        // 1024-wide working area gives Left 192. Other devices fill the working area and are
        // maximized.
        form.Left = (Screen.PrimaryScreen.WorkingArea.Width - 640) / 2;
        form.Top = (Screen.PrimaryScreen.WorkingArea.Height - 480) / 2;
      }
      else
      {
        form.Top = 0;
        form.Left = 0;
        form.Height = Screen.PrimaryScreen.WorkingArea.Height;
        form.Width = Screen.PrimaryScreen.WorkingArea.Width;
        form.WindowState = FormWindowState.Maximized;
      }
    }

    public static void ControlSetEnabled(Control control, bool enabled)
    {
      control.Enabled = enabled;
      control.Refresh();
    }

    public static void TextBoxSetFocus(TextBoxBase textBox)
    {
      // A hidden box is skipped. Selecting all lets the next scan or keystroke replace the old
      // text.
      if (textBox.Visible)
      {
        textBox.Focus();
        textBox.SelectAll();
        textBox.Refresh();
      }
    }

    public static void ShowExceptionMessage(string Message)
    {
      MessageBox.Show(Message, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                      MessageBoxDefaultButton.Button1);
    }

    public static void ShowExceptionMessage(Exception ex)
    {
      ShowExceptionMessage(ex.Message.ToString());
    }

    public static void ShowInfoDialog(string Message, Form form)
    {
      MessageBox.Show(Message, string.Format("{0}", Program.Core.UITexts["InformationDialogCaption"]), 
                       MessageBoxButtons.OK, MessageBoxIcon.Information,
                       MessageBoxDefaultButton.Button1);
      // The form is refreshed to repaint after the box closes.
      if (form != null) form.Refresh();
    }

    public static bool ShowConfirmDialog(string Message, Form form)
    {
      // No is the default button, so pressing Enter declines.
      bool result = (MessageBox.Show(Message, string.Format("{0}", Program.Core.UITexts["ConfirmationDialogCaption"]), 
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                    MessageBoxDefaultButton.Button2) == DialogResult.Yes);
      if (form != null) form.Refresh();
      return result;
    }

    public static void ShowErrorDialog(string Message)
    {
      MessageBox.Show(Message, string.Format("{0}", Program.Core.UITexts["ErrorDialogCaption"]), 
                       MessageBoxButtons.OK, MessageBoxIcon.Warning,
                       MessageBoxDefaultButton.Button1);       
    }
  }
}
