/*
 * Shows a list of batches fetched from the server, lets the user filter it, scan or type a batch
 * code, view details, start a batch and run user functions. Every server call goes through
 * Comm.comQI command requests tagged "BatchesList". Each request path disables the controls with
 * GUISettings(false) and restores them in a finally block. The filter fields and
 * sPrepareBatchParams are shared state that each reload sends and that the reply can overwrite.
 * The note label follows the grid's active row and is refreshed after every reload, click or arrow
 * key.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FENDANIA.Communication;

namespace FENDANIA.Client.Stock
{
    /// <summary>
    /// Form batches is used to show list of batches
    /// </summary>
    public class FormBatches : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.Button buttonBack;
        private System.Windows.Forms.Button buttonNext;
        private System.Windows.Forms.Button buttonReload;
        private System.Windows.Forms.DataGrid dataGridBatches;
        private System.Data.DataSet dataSetBatches;
        private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnCode;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnState;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnPartner;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnDate;
        private System.Windows.Forms.Panel panelNote;
        private System.Windows.Forms.Label labelGoodsNote;
        private System.Windows.Forms.Button buttonInfo;
        private System.Windows.Forms.TextBox textBoxBarcode;
        private System.Windows.Forms.Label labelBarcode;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnBatchTypeName;
        private System.Windows.Forms.Button buttonFilter;
        private System.Windows.Forms.Button buttonUserFunctions;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnUserDescription;
        /// <summary>
        /// Sent as the ListBatchID parameter on every reload and set to empty by buttonBack_Click,
        /// so a caller reading it after the form closes through Back finds it empty.
        /// </summary>
        public string sPrepareBatchParams = "";

        #region FormBatches Filter parameters

        /// <summary>
        /// The filter sent with the next reload; buttonFilter_Click replaces it with sNextFilterID,
        /// and a reply carrying a FilterID column overwrites all four fields.
        /// </summary>
        public string sFilterID = "0";
        public string sFilterName = "";
        /// <summary>
        /// Starts at "0", so the first load, which goes through buttonFilter_Click, requests filter
        /// "0".
        /// </summary>
        public string sNextFilterID = "0";
        public string sNextFilterName = "";

        #endregion

        public FormBatches()
        {
            InitializeComponent();

            // Grid settings are applied after InitializeComponent, because dataGridBatches exists
            // only after that call.
            GUIUtils.DataGridSettings(dataGridBatches);
        }

        /// <summary>
        /// Nastavi GUI prvky obrazovky - zda jsou aktivni/neaktivni (true/false).
        /// </summary>
        /// <param name="Enable">true/false</param>
        private void GUISettings(Boolean Enable)
        {
            GUIUtils.ControlSetEnabled(buttonFilter, Enable);
            // Info and Next are enabled only while the grid holds records, so an empty list cannot
            // open details or start a batch.
            GUIUtils.ControlSetEnabled(buttonInfo, Enable && GUIUtils.DataGridIsRecords(dataGridBatches));
            GUIUtils.ControlSetEnabled(buttonUserFunctions, Enable);
            GUIUtils.ControlSetEnabled(buttonReload, Enable);
            GUIUtils.ControlSetEnabled(buttonNext, Enable && GUIUtils.DataGridIsRecords(dataGridBatches));
            GUIUtils.ControlSetEnabled(textBoxBarcode, Enable);
            // Focus returns to the barcode box, so the next scan or Enter is read as a batch code.
            if (Enable) GUIUtils.TextBoxSetFocus(textBoxBarcode);
        }

        private void FormBatches_Load(object sender, System.EventArgs e)
        {
            GUIUtils.FormSetSize(this);
            // The first load goes through the filter button, which moves sFilterID to
            // sNextFilterID before reloading, instead of calling reload directly.
            buttonFilter_Click(sender, null);
        }

        private void buttonBack_Click(object sender, System.EventArgs e)
        {
            sPrepareBatchParams = "";
            this.Close();
        }

        private void menuItem1_Click(object sender, System.EventArgs e)
        {
            // Disconnects before the application exits.
            Comm.comQI.Disconnect();
            Dispose();
            Application.Exit();
        }

        private void buttonReload_Click(object sender, System.EventArgs e)
        {
            // Controls stay disabled during the request; the finally block re-enables them even
            // when Execute throws.
            GUISettings(false);
            try
            {
                CommandRequest request = Comm.comQI.CreateCommandRequest("GetBatch", "BatchesList");
                request.FilterID = sFilterID;
                request.SetParam("ListBatchID", sPrepareBatchParams);

                // The typed code is sent in upper case, so "ab12" and "AB12" select the same
                // batch.
                request.SetParam("BatchCode", textBoxBarcode.Text.ToUpper());

                // The reply is bound to the grid under the "Batch" table, which is the table that
                // dataGridTableStyle1 maps its columns to.
                GUIUtils.DataGridSetDataSource(request.Execute(), dataGridBatches, dataSetBatches, "Batch");

                // The filter state is updated only when the reply's Response table has a FilterID
                // column; otherwise the previous filter fields and button text stay.
                if (dataSetBatches.Tables["Response"].Columns.Contains("FilterID"))
                {
                    sFilterID = DataUtils.GetRowColumnValue(dataSetBatches, "Response", "FilterID");
                    sFilterName = DataUtils.GetRowColumnValue(dataSetBatches, "Response", "FilterName");
                    sNextFilterID = DataUtils.GetRowColumnValue(dataSetBatches, "Response", "NextFilterID");
                    sNextFilterName = DataUtils.GetRowColumnValue(dataSetBatches, "Response", "NextFilterName");

                    // The filter button shows the name of the filter now in use; clicking it
                    // switches to sNextFilterID.
                    buttonFilter.Text = sFilterName;
                }

                // The note comes from the first active row after the reload.
                labelGoodsNote.Text = DataUtils.GetRowColumnValue(GUIUtils.DataGridActiveDataRow(dataGridBatches), "Note");
                // When a login sector code is set, it is put on its own line above the note, for
                // example "Sektor: A" followed by the row note.
                if (Comm.comQI.GetParam("Login.SectorCode") != "")
                    labelGoodsNote.Text = "Sektor: " + Comm.comQI.GetParam("Login.SectorCode") + "\n" + labelGoodsNote.Text;
            }
            catch (Exception exc)
            {
                GUIUtils.ShowExceptionMessage(exc);
            }
            finally
            {
                GUISettings(true);
            }
        }

        private void ProcessBarcode(string ReadBarCode)
        {
            GUISettings(false);
            try
            {
                // An empty or null code sends no request; the controls are only disabled and
                // re-enabled.
                if (!string.IsNullOrEmpty(ReadBarCode))
                {
                    CommandRequest request = Comm.comQI.CreateCommandRequest("ProcessBarCode", "BatchesList");
                    request.SetParam("BarCode", ReadBarCode);
                    request.Execute();

                    // The server decides whether the text box is cleared. When it also answers
                    // "Refresh", the reload that follows sends an empty BatchCode.
                    if (request.Response.GetParam("ResetBarCode") == "1")
                    {
                        textBoxBarcode.Text = "";
                    }

                    // The server's NextStep picks the action. Any value other than "Refresh" or
                    // "UserFunctions", including empty, throws, and the catch below shows the
                    // exception message.
                    switch (request.Response.GetParam("NextStep"))
                    {
                        case "Refresh":
                            buttonReload_Click(null, null);
                            break;

                        case "UserFunctions":
                            // The response is passed as sender so buttonUserFunctions_Click can
                            // read EntityID and ObjectID from it.
                            buttonUserFunctions_Click(request.Response, null);
                            break;

                        default:
                            throw new Exception("Čárový kód nebylo možné zpracovat!");
                    }
                }
            }
            catch (Exception exc)
            {
                GUIUtils.ShowExceptionMessage(exc);
            }
            finally
            {
                GUISettings(true);
            }
        }

        private void dataGridBatches_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The current row is selected first, so the note below reads the row the user
                // clicked.
                GUIUtils.DataGridGoToRow(dataGridBatches);
                labelGoodsNote.Text = DataUtils.GetRowColumnValue(GUIUtils.DataGridActiveDataRow(dataGridBatches), "Note");
                if (Comm.comQI.GetParam("Login.SectorCode") != "")
                    labelGoodsNote.Text = "Sektor: " + Comm.comQI.GetParam("Login.SectorCode") + "\n" + labelGoodsNote.Text;
            }
            catch (Exception exc)
            {
                GUIUtils.ShowExceptionMessage(exc);
            }
        }

        private void dataGridBatches_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            dataGridBatches_Click(sender, null);
        }

        private void dataGridBatches_DoubleClick(object sender, System.EventArgs e)
        {
            dataGridBatches_Click(sender, null);
            // A double-click starts the batch only when Next is enabled, which requires records
            // and enabled controls.
            if (buttonNext.Enabled) buttonNext_Click(sender, null);
        }

        private void buttonInfo_Click(object sender, System.EventArgs e)
        {
            if (this.dataSetBatches.Tables.Contains("Batch"))
            {
                // The batch ID is read from the "Batch" table at the grid's current row number.
                FormBatchesInfo fi = new FormBatchesInfo(this.dataSetBatches.Tables["Batch"].Rows[dataGridBatches.CurrentCell.RowNumber]["ID"].ToString(), true);
                try
                {
                    // On a desktop PC this form is hidden while the details dialog is open and
                    // shown again in finally.
                    if (Comm.IsDesktopPC) this.Hide();
                    fi.ShowDialog();
                }
                catch (Exception exc)
                {
                    GUIUtils.ShowExceptionMessage(exc);
                }
                finally
                {
                    fi.Dispose();
                    if (Comm.IsDesktopPC) this.Show();
                    // Re-enables the controls and puts focus back on the barcode box after the
                    // dialog closes.
                    GUISettings(true);
                }
            }
            else
                GUIUtils.ShowInfoDialog("Žádné dávky ke zpracování.", this);
        }

        private void buttonNext_Click(object sender, System.EventArgs e)
        {
            DataRow row = GUIUtils.DataGridActiveDataRow(dataGridBatches);

            // Nothing happens without an active row. The confirmation shows the batch Code and
            // partner SubjectName, and a refusal sends no request.
            if (row != null && GUIUtils.ShowConfirmDialog("Opravdu chcete zpracovat dávku \"" + DataUtils.GetRowColumnValue(row, "Code") + "\"?\nPartner: " + DataUtils.GetRowColumnValue(row, "SubjectName"), this))
            {
                try
                {
                    CommandRequest request = Comm.comQI.CreateCommandRequest("StartBatch", "BatchesList");
                    request.SetParam("BatchID", DataUtils.GetRowColumnValue(row, "ID"));

                    // The ID to open is the one the StartBatch reply returns, not the row's ID.
                    string BatchID = request.Execute().GetParam("BatchID");

                    FormBatchesInfo fi = new FormBatchesInfo(BatchID, false);
                    try
                    {
                        if (Comm.IsDesktopPC) this.Hide();

                        fi.ShowDialog();
                    }
                    finally
                    {
                        fi.Dispose();
                        // The list is reloaded even when the dialog throws, so it reflects the
                        // state the server reports after the start. Any exception then reaches the
                        // outer catch.
                        buttonReload_Click(sender, null);

                        if (Comm.IsDesktopPC) this.Show();
                    }
                }
                catch (Exception exc)
                {
                    GUIUtils.ShowExceptionMessage(exc);
                }
            }
        }

        private void panelNote_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The dialog opens only when there is note text and the "Batch" table has a Code
                // column. It repeats the label text together with the current row's code.
                if (labelGoodsNote.Text != "" && dataSetBatches.Tables["Batch"].Columns.Contains("Code"))
                    GUIUtils.ShowInfoDialog("Poznámka pro doklad číslo " + this.dataSetBatches.Tables["Batch"].Rows[dataGridBatches.CurrentCell.RowNumber]["Code"].ToString() + ":\n\n" + labelGoodsNote.Text, this);
            }
            catch (Exception exc)
            {
                GUIUtils.ShowExceptionMessage(exc);
            }
        }

        private void FormBatches_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is set, so the form sees keys before the focused control. Enter submits
            // the barcode box text from any control.
            if (e.KeyCode == Keys.Enter)
            {
                ProcessBarcode(textBoxBarcode.Text);
                e.Handled = true;
            }

            // F10/F14 and F11/F15 are the scanner's Back and Next keys; Next still requires
            // buttonNext to be enabled.
            if (e.KeyCode == Keys.F10 || e.KeyCode == Keys.F14) // Tecky Zpet na scanneru
            {
                buttonBack_Click(sender, null);
                e.Handled = true;
            }

            if (e.KeyCode == Keys.F11 || e.KeyCode == Keys.F15) // Tecky Dalsi na scanneru
            {
                if (buttonNext.Enabled) buttonNext_Click(sender, null);
                e.Handled = true;
            }

            if (e.KeyCode == Keys.F5)
            {
                buttonReload_Click(sender, null);
                e.Handled = true;
            }

            #region Handling UP and DOWN key in DataGrid

            // Up and Down move the grid row from code, then refresh the note. Handled is set so
            // the key is not processed again after this handler.
            if (e.KeyCode == Keys.Up)
            {
                GUIUtils.DataGridGoToRow(dataGridBatches, dataGridBatches.CurrentRowIndex - 1);
                dataGridBatches_Click(sender, null);
                e.Handled = true;
            }

            if (e.KeyCode == Keys.Down)
            {
                GUIUtils.DataGridGoToRow(dataGridBatches, dataGridBatches.CurrentRowIndex + 1);
                dataGridBatches_Click(sender, null);
                e.Handled = true;
            }

            #endregion Handling UP and DOWN key in DataGrid
        }

        private void FormBatches_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // When the grid itself has focus and handled an arrow key, the note is synced after
            // the key is released.
            if (dataGridBatches.Focused)
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right) dataGridBatches_Click(sender, null);
        }

        private void buttonFilter_Click(object sender, System.EventArgs e)
        {
            // Moving to the next filter uses the ID returned by the previous reload, so repeated
            // clicks step through the filters in the order the server chains them.
            sFilterID = sNextFilterID;
            buttonReload_Click(sender, e);
        }

        /// <summary>
        /// Spusteni uzivatelskych funkci.
        /// </summary>
        /// <param name="sender">Objekt Response nebo null (pokud parametr sender neni Response, pak se objekty sEntityID (enitita) a sObjectID (nazev objektu) nepredavaji)</param>
        /// <param name="e">Standardni parametr udalosti - nepouziva se</param>
        private void buttonUserFunctions_Click(object sender, System.EventArgs e)
        {
            FormUserFunctions fuf = new FormUserFunctions();
            try
            {
                fuf.sFormID = "BatchesList";
                // A batch ID is passed only when the "Batch" table exists and the grid has a
                // current row (index 0 or more).
                if (dataSetBatches.Tables.Contains("Batch") && dataGridBatches.CurrentRowIndex >= 0)
                    fuf.sBatchID = dataSetBatches.Tables["Batch"].Rows[dataGridBatches.CurrentCell.RowNumber]["ID"].ToString();

                if (sender is CommandResponse)  // Je-li predan Response, pak se predavaji dalsi hodnoty
                {
                    fuf.sEntityID = ((CommandResponse)sender).GetParam("EntityID");
                    fuf.sObjectID = ((CommandResponse)sender).GetParam("ObjectID");
                }

                if (Comm.IsDesktopPC) this.Hide();
                fuf.ShowDialog();

                // The list is reloaded only when the user-functions form sets bDataRefresh.
                if (fuf.bDataRefresh) this.buttonReload_Click(this, null);
            }
            catch (Exception exc)
            {
                GUIUtils.ShowExceptionMessage(exc);
            }
            finally
            {
                fuf.Dispose();
                if (Comm.IsDesktopPC) this.Show();
                // Always re-enables the controls; this also covers the call from ProcessBarcode,
                // which passes a response instead of a button.
                GUISettings(true);
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit Dispose, not from the finalizer
            // path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBatches));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.buttonBack = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.buttonReload = new System.Windows.Forms.Button();
            this.dataGridBatches = new System.Windows.Forms.DataGrid();
            this.dataSetBatches = new System.Data.DataSet();
            this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumnCode = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumnDate = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumnState = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumnPartner = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumnBatchTypeName = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumnUserDescription = new System.Windows.Forms.DataGridTextBoxColumn();
            this.panelNote = new System.Windows.Forms.Panel();
            this.labelGoodsNote = new System.Windows.Forms.Label();
            this.buttonInfo = new System.Windows.Forms.Button();
            this.textBoxBarcode = new System.Windows.Forms.TextBox();
            this.labelBarcode = new System.Windows.Forms.Label();
            this.buttonFilter = new System.Windows.Forms.Button();
            this.buttonUserFunctions = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetBatches)).BeginInit();
            this.panelNote.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Ukončit";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // buttonBack
            // 
            this.buttonBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonBack.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(255)), ((System.Byte)(128)));
            this.buttonBack.Location = new System.Drawing.Point(3, 415);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(80, 36);
            this.buttonBack.TabIndex = 5;
            this.buttonBack.Text = "<  Zpět";
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // buttonNext
            // 
            this.buttonNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNext.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(128)));
            this.buttonNext.Location = new System.Drawing.Point(555, 415);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(80, 36);
            this.buttonNext.TabIndex = 6;
            this.buttonNext.Text = "Další  >";
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonReload
            // 
            this.buttonReload.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonReload.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(192)), ((System.Byte)(255)));
            this.buttonReload.Location = new System.Drawing.Point(133, 415);
            this.buttonReload.Name = "buttonReload";
            this.buttonReload.Size = new System.Drawing.Size(416, 36);
            this.buttonReload.TabIndex = 9;
            this.buttonReload.Text = "Obnovit";
            this.buttonReload.Click += new System.EventHandler(this.buttonReload_Click);
            // 
            // dataGridBatches
            // 
            this.dataGridBatches.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridBatches.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
            this.dataGridBatches.DataSource = this.dataSetBatches;
            this.dataGridBatches.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.dataGridBatches.Location = new System.Drawing.Point(3, 38);
            this.dataGridBatches.Name = "dataGridBatches";
            this.dataGridBatches.RowHeadersVisible = false;
            this.dataGridBatches.Size = new System.Drawing.Size(631, 330);
            this.dataGridBatches.TabIndex = 11;
            this.dataGridBatches.TableStyles.Add(this.dataGridTableStyle1);
            this.dataGridBatches.DoubleClick += new System.EventHandler(this.dataGridBatches_DoubleClick);
            this.dataGridBatches.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridBatches_KeyDown);
            this.dataGridBatches.Click += new System.EventHandler(this.dataGridBatches_Click);
            // 
            // dataSetBatches
            // 
            this.dataSetBatches.DataSetName = "Goods";
            this.dataSetBatches.Namespace = "";
            this.dataSetBatches.Prefix = "";
            this.dataSetBatches.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dataGridTableStyle1
            // 
            this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumnCode);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumnDate);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumnState);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumnUserDescription);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumnPartner);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumnBatchTypeName);
            this.dataGridTableStyle1.MappingName = "Batch";
            // 
            // dataGridTextBoxColumnCode
            // 
            this.dataGridTextBoxColumnCode.Format = "";
            this.dataGridTextBoxColumnCode.FormatInfo = null;
            this.dataGridTextBoxColumnCode.HeaderText = "Kód";
            this.dataGridTextBoxColumnCode.MappingName = "Code";
            this.dataGridTextBoxColumnCode.NullText = "";
            this.dataGridTextBoxColumnCode.Width = 137;
            // 
            // dataGridTextBoxColumnDate
            // 
            this.dataGridTextBoxColumnDate.Format = "";
            this.dataGridTextBoxColumnDate.FormatInfo = null;
            this.dataGridTextBoxColumnDate.HeaderText = "Datum";
            this.dataGridTextBoxColumnDate.MappingName = "DateRealize";
            this.dataGridTextBoxColumnDate.NullText = "";
            this.dataGridTextBoxColumnDate.Width = 61;
            // 
            // dataGridTextBoxColumnState
            // 
            this.dataGridTextBoxColumnState.Format = "";
            this.dataGridTextBoxColumnState.FormatInfo = null;
            this.dataGridTextBoxColumnState.HeaderText = "Stav";
            this.dataGridTextBoxColumnState.MappingName = "State";
            this.dataGridTextBoxColumnState.NullText = "";
            this.dataGridTextBoxColumnState.Width = 28;
            // 
            // dataGridTextBoxColumnPartner
            // 
            this.dataGridTextBoxColumnPartner.Format = "";
            this.dataGridTextBoxColumnPartner.FormatInfo = null;
            this.dataGridTextBoxColumnPartner.HeaderText = "Partner";
            this.dataGridTextBoxColumnPartner.MappingName = "SubjectName";
            this.dataGridTextBoxColumnPartner.NullText = "";
            this.dataGridTextBoxColumnPartner.Width = 204;
            // 
            // dataGridTextBoxColumnBatchTypeName
            // 
            this.dataGridTextBoxColumnBatchTypeName.Format = "";
            this.dataGridTextBoxColumnBatchTypeName.FormatInfo = null;
            this.dataGridTextBoxColumnBatchTypeName.HeaderText = "Název definice dávky";
            this.dataGridTextBoxColumnBatchTypeName.MappingName = "BatchTypeName";
            this.dataGridTextBoxColumnBatchTypeName.Width = 200;
            // 
            // dataGridTextBoxColumnUserDescription
            // 
            this.dataGridTextBoxColumnUserDescription.Format = "";
            this.dataGridTextBoxColumnUserDescription.FormatInfo = null;
            this.dataGridTextBoxColumnUserDescription.HeaderText = "Uživatelský popis";
            this.dataGridTextBoxColumnUserDescription.MappingName = "UserDescription";
            this.dataGridTextBoxColumnUserDescription.Width = 204;
            // 
            // panelNote
            // 
            this.panelNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNote.BackColor = System.Drawing.Color.IndianRed;
            this.panelNote.Controls.Add(this.labelGoodsNote);
            this.panelNote.Location = new System.Drawing.Point(3, 3);
            this.panelNote.Name = "panelNote";
            this.panelNote.Size = new System.Drawing.Size(546, 34);
            this.panelNote.Click += new System.EventHandler(this.panelNote_Click);
            // 
            // labelGoodsNote
            // 
            this.labelGoodsNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelGoodsNote.BackColor = System.Drawing.Color.IndianRed;
            this.labelGoodsNote.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelGoodsNote.ForeColor = System.Drawing.Color.Yellow;
            this.labelGoodsNote.Location = new System.Drawing.Point(3, 1);
            this.labelGoodsNote.Name = "labelGoodsNote";
            this.labelGoodsNote.Size = new System.Drawing.Size(540, 33);
            // 
            // buttonInfo
            // 
            this.buttonInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonInfo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
            this.buttonInfo.Location = new System.Drawing.Point(555, 374);
            this.buttonInfo.Name = "buttonInfo";
            this.buttonInfo.Size = new System.Drawing.Size(80, 36);
            this.buttonInfo.TabIndex = 14;
            this.buttonInfo.Text = "Info  >";
            this.buttonInfo.Click += new System.EventHandler(this.buttonInfo_Click);
            // 
            // textBoxBarcode
            // 
            this.textBoxBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxBarcode.Location = new System.Drawing.Point(89, 386);
            this.textBoxBarcode.Name = "textBoxBarcode";
            this.textBoxBarcode.Size = new System.Drawing.Size(460, 23);
            this.textBoxBarcode.TabIndex = 1;
            // 
            // labelBarcode
            // 
            this.labelBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelBarcode.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelBarcode.Location = new System.Drawing.Point(4, 389);
            this.labelBarcode.Name = "labelBarcode";
            this.labelBarcode.Size = new System.Drawing.Size(88, 17);
            this.labelBarcode.Text = "Kód dávky:";
            // 
            // buttonFilter
            // 
            this.buttonFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonFilter.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.buttonFilter.Location = new System.Drawing.Point(554, 3);
            this.buttonFilter.Name = "buttonFilter";
            this.buttonFilter.Size = new System.Drawing.Size(80, 34);
            this.buttonFilter.TabIndex = 20;
            this.buttonFilter.Text = "Vše";
            this.buttonFilter.Click += new System.EventHandler(this.buttonFilter_Click);
            // 
            // buttonUserFunctions
            // 
            this.buttonUserFunctions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonUserFunctions.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
            this.buttonUserFunctions.Location = new System.Drawing.Point(89, 415);
            this.buttonUserFunctions.Name = "buttonUserFunctions";
            this.buttonUserFunctions.Size = new System.Drawing.Size(38, 36);
            this.buttonUserFunctions.TabIndex = 23;
            this.buttonUserFunctions.Text = "FN";
            this.buttonUserFunctions.Click += new System.EventHandler(this.buttonUserFunctions_Click);
            // 
            // FormBatches
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.buttonUserFunctions);
            this.Controls.Add(this.buttonFilter);
            this.Controls.Add(this.textBoxBarcode);
            this.Controls.Add(this.labelBarcode);
            this.Controls.Add(this.buttonInfo);
            this.Controls.Add(this.panelNote);
            this.Controls.Add(this.dataGridBatches);
            this.Controls.Add(this.buttonReload);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.buttonBack);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Menu = this.mainMenu1;
            this.Name = "FormBatches";
            this.Text = "FENDANIA - Seznam dávek";
            this.Load += new System.EventHandler(this.FormBatches_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormBatches_KeyUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormBatches_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetBatches)).EndInit();
            this.panelNote.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
