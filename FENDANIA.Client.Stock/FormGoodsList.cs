/*
 * Shows a goods catalogue in a grid and lets the user pick one item, handing its ID back through
 * sSelectedGoodsID and DialogResult. On load and on every reload, DisplayData asks the server
 * through Comm.comQI for the list named by sRequestType and binds the reply into the "Goods" table
 * of dataSetGoods. The grid's table style shows that table as name, quantity, unit, code and user
 * description. Stock opens FormGoodsInfo for the current row, and FN opens FormUserFunctions and
 * reloads the list if it reports changed data. Function keys mirror the buttons, and arrow keys
 * move the current row through GUIUtils.DataGridGoToRow.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using FENDANIA.Communication;

namespace FENDANIA.Client.Stock
{
	/// <summary>
	/// Modal picker: the caller shows it as a dialog and reads sSelectedGoodsID once it closes with
	/// OK.
	/// </summary>
	public class FormGoodsList : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private MainMenu mainMenu1;
		private MenuItem menuItem1;
		private Button buttonBack;
		private Button buttonNext;
		private Button buttonReload;
		private DataSet dataSetGoods;
		private DataTable dataTable1;
		private DataColumn dataColumn1;
		private DataColumn dataColumn2;
		private DataColumn dataColumn3;
		private DataColumn dataColumn4;
		private DataColumn dataColumn5;
		private DataColumn dataColumn6;
		private DataColumn dataColumn7;
		private DataTable dataTable2;
		private DataColumn dataColumn8;
		private DataColumn dataColumn9;
		private DataColumn dataColumn10;
		private DataColumn dataColumn11;
		private DataColumn dataColumn12;
		private DataColumn dataColumn13;
		private DataColumn dataColumn14;
		private Button buttonFavorites;
		private Button buttonAll;
		private Button buttonStock;
		private DataGrid dataGridGoods;
		private DataGridTableStyle dataGridTableStyle1;
		private DataGridTextBoxColumn dataGridTextBoxColumnName;
		private DataGridTextBoxColumn dataGridTextBoxColumnQuantity;
		private DataGridTextBoxColumn dataGridTextBoxColumnUnit;
		private DataGridTextBoxColumn dataGridTextBoxColumnCode;
		private Button buttonUserFunctions;
		private DataGridTextBoxColumn dataGridTextBoxColumnUserDescription;

		/// <summary>
		/// In this form it is only read, and only to pass it on to FormUserFunctions, so the caller
		/// must set it before opening the form.
		/// </summary>
		public string sBatchID = "";
		/// <summary>
		/// Set by Next to the ID of the row under the cursor and cleared by Back; otherwise it
		/// keeps its value from before the dialog opened.
		/// </summary>
		public string sSelectedGoodsID = "";
		/// <summary>
		/// Selects which list the server returns; only "Favorites" and "All" are set here, and
		/// Favorites is shown first.
		/// </summary>
		private string sRequestType = "Favorites";

		/// <summary>
		/// The grid settings are applied after InitializeComponent, because the grid does not exist
		/// before that call.
		/// </summary>
		public FormGoodsList()
		{
			InitializeComponent();
			GUIUtils.DataGridSettings(dataGridGoods);
		}

		private void FormGoodsList_Load(object sender, System.EventArgs e)
		{
			GUIUtils.FormSetSize(this);
			// Loads the list as soon as the form opens.
			buttonReload_Click(sender, null);
		}

		/// <summary>
		/// Buttons are switched as one group, so every path that loads data leaves the form with
		/// the same enabled state.
		/// </summary>
		private void GUISettings(bool Enable)
		{
			GUIUtils.ControlSetEnabled(buttonFavorites, Enable);
			GUIUtils.ControlSetEnabled(buttonAll, Enable);
			GUIUtils.ControlSetEnabled(buttonUserFunctions, Enable);
			GUIUtils.ControlSetEnabled(buttonReload, Enable);
			// Stock and Next stay disabled while the grid has no records, so they cannot act on an
			// empty list.
			GUIUtils.ControlSetEnabled(buttonStock, Enable && GUIUtils.DataGridIsRecords(dataGridGoods));
			GUIUtils.ControlSetEnabled(buttonNext, Enable && GUIUtils.DataGridIsRecords(dataGridGoods));
		}

		/// <summary>
		/// Setting DialogResult on a modal form closes it, so Back ends the dialog straight away.
		/// </summary>
		private void buttonBack_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Back still returns OK but with an empty ID, so the caller tells "no selection"
				// apart by the empty string, not by the dialog result.
				sSelectedGoodsID = "";
				this.DialogResult = DialogResult.OK;
			}
			catch (Exception exception)
			{
				GUIUtils.ShowExceptionMessage(exception);
				this.DialogResult = DialogResult.Cancel;
			}
		}

		/// <summary>
		/// With no current row, neither field changes and the dialog stays open.
		/// </summary>
		private void buttonNext_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (dataGridGoods.CurrentRowIndex >= 0)
				{
					// The row index is used against the table's view, as the grid shows it, sorted
					// or not; selection does not happen when no row is current (-1).
					sSelectedGoodsID = dataSetGoods.Tables["Goods"].DefaultView[dataGridGoods.CurrentRowIndex].Row["ID"].ToString();
					this.DialogResult = DialogResult.OK;
				}
			}
			catch (Exception exception)
			{
				GUIUtils.ShowExceptionMessage(exception);
				this.DialogResult = DialogResult.Cancel;
			}
		}

		/// <summary>
		/// The current row is moved to the clicked row first, so Next reads the row that was
		/// double-clicked.
		/// </summary>
		private void dataGridGoods_DoubleClick(object sender, System.EventArgs e)
		{
			GUIUtils.DataGridGoToRow(dataGridGoods);
			// Double-click only confirms when Next is enabled, which keeps it from selecting
			// during a reload or on an empty grid.
			if (buttonNext.Enabled)
			{
				buttonNext_Click(sender, null);
			}
		}

		/// <summary>
		/// Exiting here ends the whole application, not just this dialog.
		/// </summary>
		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			// Disconnects before exiting so the server session is closed when the user quits from
			// this form.
			Comm.comQI.Disconnect();
			Dispose();
			Application.Exit();
		}

		private void buttonReload_Click(object sender, System.EventArgs e)
		{
			DisplayData();
		}

		/// <summary>
		/// Each call replaces the grid's contents with a fresh server reply; on failure the message
		/// is shown and the controls are still re-enabled.
		/// </summary>
		private void DisplayData()
		{
			// Controls are disabled for the duration of the request and re-enabled in finally, so
			// a failed request still leaves the form usable.
			GUISettings(false);
			try
			{
				// The reply's "GoodsList" data is loaded into the "Goods" table, which is the
				// table the grid style maps by name.
				CommandRequest req = Comm.comQI.CreateCommandRequest("GetGoodsList", "GoodsList", null);
				req.SetParam("ListType", sRequestType);
				GUIUtils.DataGridSetDataSource(req.Execute(), dataGridGoods, dataSetGoods, "Goods");
			}
			catch (Exception exception)
			{
				GUIUtils.ShowExceptionMessage(exception);
			}
			finally
			{
				GUISettings(true);
			}
		}

		/// <summary>
		/// KeyPreview is set on the form, so these keys reach the form before the grid can act on
		/// them. F11 and F15 check Next's enabled state, the same way double-click does.
		/// </summary>
		private void FormGoodsList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// F14 and F15 are accepted alongside F10 and F11 so either code triggers
			// Back and Next.
			if (e.KeyCode == Keys.F10 || e.KeyCode == Keys.F14)
			{
				buttonBack_Click(sender, null);
			}
			else if (e.KeyCode == Keys.F11 || e.KeyCode == Keys.F15)
			{
				if (buttonNext.Enabled)
				{
					buttonNext_Click(sender, null);
				}
			}
			else if (e.KeyCode == Keys.F5)
			{
				buttonReload_Click(sender, null);
			}
			else if (e.KeyCode == Keys.Up)
			{
				// The grid's own row movement is suppressed by Handled, so moving up and down goes
				// only through DataGridGoToRow.
				GUIUtils.DataGridGoToRow(dataGridGoods, dataGridGoods.CurrentRowIndex - 1);
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.Down)
			{
				GUIUtils.DataGridGoToRow(dataGridGoods, dataGridGoods.CurrentRowIndex + 1);
				e.Handled = true;
			}
		}

		/// <summary>
		/// Keeps the current row in step with a single tap or click on the grid.
		/// </summary>
		private void dataGridGoods_Click(object sender, System.EventArgs e)
		{
			GUIUtils.DataGridGoToRow(dataGridGoods);
		}

		/// <summary>
		/// KeyUp covers all four arrow keys, while KeyDown handles only Up and Down itself. Left
		/// and Right still reach the grid and are then resynced here.
		/// </summary>
		private void FormGoodsList_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Arrow keys released while the grid has focus resync the current row through
			// DataGridGoToRow.
			if (dataGridGoods.Focused)
			{
				if ((e.KeyCode == Keys.Up) || (e.KeyCode == Keys.Down) || (e.KeyCode == Keys.Left) || (e.KeyCode == Keys.Right))
				{
					GUIUtils.DataGridGoToRow(dataGridGoods);
				}
			}
		}

		/// <summary>
		/// The chosen list type stays in effect for later reloads, including F5 and a reload after
		/// user functions.
		/// </summary>
		private void buttonFavorites_Click(object sender, System.EventArgs e)
		{
			sRequestType = "Favorites";
			buttonReload_Click(sender, null);
		}

		private void buttonAll_Click(object sender, System.EventArgs e)
		{
			sRequestType = "All";
			buttonReload_Click(sender, null);
		}

		/// <summary>
		/// The goods ID is read through DataUtils by the grid's current row index. The request is
		/// built here but handed to FormGoodsInfo without being executed.
		/// </summary>
		private void buttonStock_Click(object sender, System.EventArgs e)
		{
			if (dataGridGoods.CurrentRowIndex >= 0)
			{
				CommandRequest req = Comm.comQI.CreateCommandRequest("GetGoods", null, null);
				req.SetParam("GoodsID", DataUtils.GetRowColumnValue(dataSetGoods, "Goods", "ID", dataGridGoods.CurrentRowIndex));
				FormGoodsInfo formGoodsInfo = new FormGoodsInfo(req);

				try
				{
					// Opens the goods form in its stock-information mode.
					formGoodsInfo.ftFormType = FormGoodsInfo.eFormType.ftStockInfoGoods;
					// On a desktop PC this form is hidden while the child dialog is open and shown
					// again in finally, even if the dialog throws.
					if (Comm.IsDesktopPC)
					{
						Hide();
					}
					formGoodsInfo.ShowDialog();
				}
				catch (Exception exception)
				{
					GUIUtils.ShowExceptionMessage(exception);
				}
				finally
				{
					formGoodsInfo.Dispose();
					if (Comm.IsDesktopPC)
					{
						Show();
					}
				}
			}
		}

		/// <summary>
		/// Opens the user-functions dialog for this form, identified by "GoodsList", with the
		/// current batch and, when a row is current, the selected goods ID.
		/// </summary>
		private void buttonUserFunctions_Click(object sender, System.EventArgs e)
		{
			FormUserFunctions formUserFunctions = new FormUserFunctions();
			try
			{
				formUserFunctions.sFormID = "GoodsList";
				formUserFunctions.sBatchID = this.sBatchID;
				// Without a current row, or before the table exists, no goods ID is passed and the
				// user functions run for the batch alone.
				if (dataSetGoods.Tables.Contains("Goods") && dataGridGoods.CurrentRowIndex >= 0)
				{
					formUserFunctions.sGoodsID = dataSetGoods.Tables["Goods"].DefaultView[this.dataGridGoods.CurrentCell.RowNumber].Row["ID"].ToString();
				}
				if (Comm.IsDesktopPC)
				{
					Hide();
				}
				formUserFunctions.ShowDialog();
				// The list is reloaded only when the user functions report a data change.
				if (formUserFunctions.bDataRefresh)
				{
					// The reload keeps the current list type, so the user stays on Favorites or
					// All.
					this.buttonReload_Click(this, null);
				}
			}
			catch (Exception exception)
			{
				GUIUtils.ShowExceptionMessage(exception);
			}
			finally
			{
				formUserFunctions.Dispose();
				if (Comm.IsDesktopPC)
				{
					Show();
				}
			}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released when disposing is true; the base class handles
			// the rest in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGoodsList));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.buttonBack = new System.Windows.Forms.Button();
			this.buttonNext = new System.Windows.Forms.Button();
			this.buttonReload = new System.Windows.Forms.Button();
			this.dataSetGoods = new System.Data.DataSet();
			this.dataTable1 = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.dataColumn7 = new System.Data.DataColumn();
			this.dataTable2 = new System.Data.DataTable();
			this.dataColumn8 = new System.Data.DataColumn();
			this.dataColumn9 = new System.Data.DataColumn();
			this.dataColumn10 = new System.Data.DataColumn();
			this.dataColumn11 = new System.Data.DataColumn();
			this.dataColumn12 = new System.Data.DataColumn();
			this.dataColumn13 = new System.Data.DataColumn();
			this.dataColumn14 = new System.Data.DataColumn();
			this.buttonFavorites = new System.Windows.Forms.Button();
			this.buttonAll = new System.Windows.Forms.Button();
			this.buttonStock = new System.Windows.Forms.Button();
			this.dataGridGoods = new System.Windows.Forms.DataGrid();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumnName = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumnQuantity = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumnUnit = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumnCode = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumnUserDescription = new System.Windows.Forms.DataGridTextBoxColumn();
			this.buttonUserFunctions = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dataSetGoods)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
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
			this.buttonBack.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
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
			this.buttonNext.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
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
			this.buttonReload.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.buttonReload.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.buttonReload.Location = new System.Drawing.Point(133, 415);
			this.buttonReload.Name = "buttonReload";
			this.buttonReload.Size = new System.Drawing.Size(416, 36);
			this.buttonReload.TabIndex = 9;
			this.buttonReload.Text = "Obnovit";
			this.buttonReload.Click += new System.EventHandler(this.buttonReload_Click);
			// 
			// dataSetGoods
			// 
			this.dataSetGoods.DataSetName = "Goods";
			this.dataSetGoods.Namespace = "";
			this.dataSetGoods.Prefix = "";
			this.dataSetGoods.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			this.dataSetGoods.Tables.AddRange(new System.Data.DataTable[] {
																			  this.dataTable1,
																			  this.dataTable2});
			// 
			// dataTable1
			// 
			this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
																			  this.dataColumn1,
																			  this.dataColumn2,
																			  this.dataColumn3,
																			  this.dataColumn4,
																			  this.dataColumn5,
																			  this.dataColumn6,
																			  this.dataColumn7});
			this.dataTable1.DisplayExpression = "";
			this.dataTable1.Prefix = "";
			this.dataTable1.TableName = "Goods";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumn1.ColumnName = "Name";
			this.dataColumn1.DataType = typeof(string);
			this.dataColumn1.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumn1.Expression = "";
			this.dataColumn1.Prefix = "";
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumn2.ColumnName = "Unit";
			this.dataColumn2.DataType = typeof(string);
			this.dataColumn2.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumn2.Expression = "";
			this.dataColumn2.Prefix = "";
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumn3.ColumnName = "BarCodeQuantity";
			this.dataColumn3.DataType = typeof(string);
			this.dataColumn3.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumn3.Expression = "";
			this.dataColumn3.Prefix = "";
			// 
			// dataColumn4
			// 
			this.dataColumn4.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumn4.ColumnName = "Quantity";
			this.dataColumn4.DataType = typeof(string);
			this.dataColumn4.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumn4.Expression = "";
			this.dataColumn4.Prefix = "";
			// 
			// dataColumn5
			// 
			this.dataColumn5.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumn5.ColumnName = "ID";
			this.dataColumn5.DataType = typeof(string);
			this.dataColumn5.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumn5.Expression = "";
			this.dataColumn5.Prefix = "";
			// 
			// dataColumn6
			// 
			this.dataColumn6.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumn6.ColumnName = "BarCode";
			this.dataColumn6.DataType = typeof(string);
			this.dataColumn6.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumn6.Expression = "";
			this.dataColumn6.Prefix = "";
			// 
			// dataColumn7
			// 
			this.dataColumn7.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumn7.ColumnName = "Code";
			this.dataColumn7.DataType = typeof(string);
			this.dataColumn7.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumn7.Expression = "";
			this.dataColumn7.Prefix = "";
			// 
			// dataTable2
			// 
			this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
																			  this.dataColumn8,
																			  this.dataColumn9,
																			  this.dataColumn10,
																			  this.dataColumn11,
																			  this.dataColumn12,
																			  this.dataColumn13,
																			  this.dataColumn14});
			this.dataTable2.DisplayExpression = "";
			this.dataTable2.Prefix = "";
			this.dataTable2.TableName = "Series";
			// 
			// dataColumn8
			// 
			this.dataColumn8.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumn8.ColumnName = "ExpireDate";
			this.dataColumn8.DataType = typeof(string);
			this.dataColumn8.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumn8.Expression = "";
			this.dataColumn8.Prefix = "";
			this.dataColumn8.ReadOnly = true;
			// 
			// dataColumn9
			// 
			this.dataColumn9.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumn9.ColumnName = "ID";
			this.dataColumn9.DataType = typeof(string);
			this.dataColumn9.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumn9.Expression = "";
			this.dataColumn9.Prefix = "";
			// 
			// dataColumn10
			// 
			this.dataColumn10.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumn10.ColumnName = "Quantity";
			this.dataColumn10.DataType = typeof(string);
			this.dataColumn10.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumn10.Expression = "";
			this.dataColumn10.Prefix = "";
			// 
			// dataColumn11
			// 
			this.dataColumn11.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumn11.ColumnName = "ExpireRatio";
			this.dataColumn11.DataType = typeof(string);
			this.dataColumn11.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumn11.Expression = "";
			this.dataColumn11.Prefix = "";
			// 
			// dataColumn12
			// 
			this.dataColumn12.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumn12.ColumnName = "Charge";
			this.dataColumn12.DataType = typeof(string);
			this.dataColumn12.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumn12.Expression = "";
			this.dataColumn12.Prefix = "";
			// 
			// dataColumn13
			// 
			this.dataColumn13.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumn13.ColumnName = "BarCode";
			this.dataColumn13.DataType = typeof(string);
			this.dataColumn13.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumn13.Expression = "";
			this.dataColumn13.Prefix = "";
			// 
			// dataColumn14
			// 
			this.dataColumn14.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumn14.ColumnName = "ExpireRatioState";
			this.dataColumn14.DataType = typeof(string);
			this.dataColumn14.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumn14.Expression = "";
			this.dataColumn14.Prefix = "";
			// 
			// buttonFavorites
			// 
			this.buttonFavorites.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.buttonFavorites.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.buttonFavorites.Location = new System.Drawing.Point(3, 373);
			this.buttonFavorites.Name = "buttonFavorites";
			this.buttonFavorites.Size = new System.Drawing.Size(80, 36);
			this.buttonFavorites.TabIndex = 14;
			this.buttonFavorites.Text = "Oblíbené";
			this.buttonFavorites.Click += new System.EventHandler(this.buttonFavorites_Click);
			// 
			// buttonAll
			// 
			this.buttonAll.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.buttonAll.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.buttonAll.Location = new System.Drawing.Point(89, 373);
			this.buttonAll.Name = "buttonAll";
			this.buttonAll.Size = new System.Drawing.Size(460, 36);
			this.buttonAll.TabIndex = 15;
			this.buttonAll.Text = "Všechny";
			this.buttonAll.Click += new System.EventHandler(this.buttonAll_Click);
			// 
			// buttonStock
			// 
			this.buttonStock.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.buttonStock.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.buttonStock.Location = new System.Drawing.Point(555, 373);
			this.buttonStock.Name = "buttonStock";
			this.buttonStock.Size = new System.Drawing.Size(80, 36);
			this.buttonStock.TabIndex = 17;
			this.buttonStock.Text = "Zásoba  >";
			this.buttonStock.Click += new System.EventHandler(this.buttonStock_Click);
			// 
			// dataGridGoods
			// 
			this.dataGridGoods.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.dataGridGoods.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.dataGridGoods.DataSource = this.dataSetGoods;
			this.dataGridGoods.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.dataGridGoods.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.dataGridGoods.Location = new System.Drawing.Point(1, 3);
			this.dataGridGoods.Name = "dataGridGoods";
			this.dataGridGoods.RowHeadersVisible = false;
			this.dataGridGoods.Size = new System.Drawing.Size(634, 364);
			this.dataGridGoods.TabIndex = 18;
			this.dataGridGoods.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																									  this.dataGridTableStyle1});
			this.dataGridGoods.Click += new System.EventHandler(this.dataGridGoods_Click);
			this.dataGridGoods.DoubleClick += new System.EventHandler(this.dataGridGoods_DoubleClick);
			// 
			// dataGridTableStyle1
			// 
			this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																												  this.dataGridTextBoxColumnName,
																												  this.dataGridTextBoxColumnQuantity,
																												  this.dataGridTextBoxColumnUnit,
																												  this.dataGridTextBoxColumnCode,
																												  this.dataGridTextBoxColumnUserDescription});
			this.dataGridTableStyle1.MappingName = "Goods";
			// 
			// dataGridTextBoxColumnName
			// 
			this.dataGridTextBoxColumnName.Format = "";
			this.dataGridTextBoxColumnName.FormatInfo = null;
			this.dataGridTextBoxColumnName.HeaderText = "Název";
			this.dataGridTextBoxColumnName.MappingName = "Name";
			this.dataGridTextBoxColumnName.Width = 132;
			// 
			// dataGridTextBoxColumnQuantity
			// 
			this.dataGridTextBoxColumnQuantity.Format = "";
			this.dataGridTextBoxColumnQuantity.FormatInfo = null;
			this.dataGridTextBoxColumnQuantity.HeaderText = "Množ";
			this.dataGridTextBoxColumnQuantity.MappingName = "Quantity";
			this.dataGridTextBoxColumnQuantity.Width = 55;
			// 
			// dataGridTextBoxColumnUnit
			// 
			this.dataGridTextBoxColumnUnit.Format = "";
			this.dataGridTextBoxColumnUnit.FormatInfo = null;
			this.dataGridTextBoxColumnUnit.HeaderText = "Jedn";
			this.dataGridTextBoxColumnUnit.MappingName = "Unit";
			this.dataGridTextBoxColumnUnit.Width = 25;
			// 
			// dataGridTextBoxColumnCode
			// 
			this.dataGridTextBoxColumnCode.Format = "";
			this.dataGridTextBoxColumnCode.FormatInfo = null;
			this.dataGridTextBoxColumnCode.HeaderText = "Kód";
			this.dataGridTextBoxColumnCode.MappingName = "Code";
			this.dataGridTextBoxColumnCode.Width = 82;
			// 
			// dataGridTextBoxColumnUserDescription
			// 
			this.dataGridTextBoxColumnUserDescription.Format = "";
			this.dataGridTextBoxColumnUserDescription.FormatInfo = null;
			this.dataGridTextBoxColumnUserDescription.HeaderText = "Uživatelský popis";
			this.dataGridTextBoxColumnUserDescription.MappingName = "UserDescription";
			this.dataGridTextBoxColumnUserDescription.Width = 204;
			// 
			// buttonUserFunctions
			// 
			this.buttonUserFunctions.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.buttonUserFunctions.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.buttonUserFunctions.Location = new System.Drawing.Point(89, 415);
			this.buttonUserFunctions.Name = "buttonUserFunctions";
			this.buttonUserFunctions.Size = new System.Drawing.Size(38, 36);
			this.buttonUserFunctions.TabIndex = 25;
			this.buttonUserFunctions.Text = "FN";
			this.buttonUserFunctions.Click += new System.EventHandler(this.buttonUserFunctions_Click);
			// 
			// FormGoodsList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Controls.Add(this.buttonUserFunctions);
			this.Controls.Add(this.dataGridGoods);
			this.Controls.Add(this.buttonStock);
			this.Controls.Add(this.buttonAll);
			this.Controls.Add(this.buttonFavorites);
			this.Controls.Add(this.buttonReload);
			this.Controls.Add(this.buttonNext);
			this.Controls.Add(this.buttonBack);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Menu = this.mainMenu1;
			this.Name = "FormGoodsList";
			this.Text = "QI - Katalog zboží";
			this.Load += new System.EventHandler(this.FormGoodsList_Load);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormGoodsList_KeyUp);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormGoodsList_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.dataSetGoods)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}

}
