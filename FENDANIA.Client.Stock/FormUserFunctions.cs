/*
 * Lists the server's user functions for a caller-set context and runs the one the user picks,
 * closing with OK when the run succeeds. The caller fills the public string fields before showing
 * the form and reads DialogResult and bDataRefresh afterwards. On load, and again on Reload or F5,
 * DisplayData sends the ten context values as a GetFunctions request through the shared Comm.comQI
 * link and binds the reply's "Function" table to the grid. Next, Enter, F11, F15 or a double-click
 * reads the ID of the current row and passes it to ExecuteFunction, which sends the same context
 * plus that ID.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FENDANIA.Communication;
using System.Data;
using System.ComponentModel;

namespace FENDANIA.Client.Stock
{
	/// <summary>
	/// Dialog that lists server-provided user functions for the context set in the public string
	/// fields and runs the chosen one. DialogResult becomes OK only after a function has executed
	/// without error.
	/// </summary>
	public class FormUserFunctions : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set from the server's "Refresh" parameter after execution; true only when it equals "1",
		/// so the caller should read it after an OK result.
		/// </summary>
		public bool bDataRefresh = false;
		//--- Query string parameters
		public string sFormID = "";
		/// <summary>
		/// All context fields default to empty strings and are sent as-is in both GetFunctions and
		/// ExecuteFunction, so set them before the form loads.
		/// </summary>
		public string sBatchID = "";
		public string sBatchItemID = "";
		public string sBatchKindID = "";
		public string sGoodsID = "";
		public string sStockItemID = "";
		public string sTargetPlaceID = "";
		public string sObjectID = "";
		public string sEntityID = "";
		public string sAllowFunctionID = "";
		//------
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// InitializeComponent has to run first, because it creates the grid that
		/// GUIUtils.DataGridSettings then configures.
		/// </summary>
		public FormUserFunctions()
		{
			InitializeComponent();
			//--- Need settings for pocket PC and desktop .Net Framework ---
			GUIUtils.DataGridSettings(dataGridUserFunctions);
		}

		/// <summary>
		/// Reload follows Enable directly, while Next also needs at least one row in the grid.
		/// </summary>
		private void GUISettings(bool Enable)
		{
			GUIUtils.ControlSetEnabled(buttonReload, Enable);

			// Next stays disabled while the grid has no rows, so Enter, F11 and double-click do
			// nothing on an empty list.
			GUIUtils.ControlSetEnabled(buttonNext, Enable && GUIUtils.DataGridIsRecords(dataGridUserFunctions));
		}

		/// <summary>
		/// The form is sized before the first request, so error dialogs raised by that request
		/// appear over a laid-out form.
		/// </summary>
		private void FormUserFunctions_Load(object sender, System.EventArgs e)
		{
			GUIUtils.FormSetSize(this);

			// The function list is loaded once on open; Reload and F5 repeat the same request.
			buttonReload_Click(sender, null);
		}

		/// <summary>
		/// Setting DialogResult on a form shown modally closes it, so Back always closes with
		/// Cancel, even when the assignment throws.
		/// </summary>
		private void buttonBack_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.DialogResult = DialogResult.Cancel;
			}
			catch (Exception Ex)
			{
				GUIUtils.ShowExceptionMessage(Ex);
				this.DialogResult = DialogResult.Cancel;
			}
		}

		/// <summary>
		/// ExecuteFunction catches its own errors, so this catch sees only lookup failures, such as
		/// a missing "Function" table, a missing "ID" column or a bad index. Those close the dialog
		/// with Cancel.
		/// </summary>
		private void buttonNext_Click(object sender, System.EventArgs e)
		{
			string sFunctionID;

			try 
			{
				// CurrentRowIndex is -1 when the grid has no current row, which sends the user to
				// the "no function selected" message.
				if (dataGridUserFunctions.CurrentRowIndex >= 0)
				{
					// The row is looked up through the table's DefaultView by grid row index, so
					// the index stays correct if the view is sorted.
					sFunctionID = dataSetUserFunctions.Tables["Function"].DefaultView[dataGridUserFunctions.CurrentRowIndex].Row["ID"].ToString();

					// An empty ID means the row cannot be executed, so it shows a message instead
					// of sending a request.
					if (sFunctionID != "")
					{
						ExecuteFunction(sFunctionID);
					}
					else
					{
						GUIUtils.ShowInfoDialog("Vybraná funkce není k dispozici.", this);
					}
				}
				else
				{
					GUIUtils.ShowInfoDialog("Není vybrána žádná funkce.", this);
				}
			}
			catch (Exception Ex)
			{
				GUIUtils.ShowExceptionMessage(Ex);

				this.DialogResult = DialogResult.Cancel;
			}
		}

		/// <summary>
		/// The menu item ends the whole application, not just this dialog. It disconnects the
		/// shared server link first, so other screens lose that link as well.
		/// </summary>
		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			Comm.comQI.Disconnect();

			this.Dispose();
			Application.Exit();
		}

		/// <summary>
		/// Load, F5 and the Reload button all refresh through this single path.
		/// </summary>
		private void buttonReload_Click(object sender, System.EventArgs e)
		{
			DisplayData();
		}

		private void buttonEnter_Click(object sender, System.EventArgs e)
		{
			buttonReload_Click(sender, null);
		}

		/// <summary>
		/// The data is replaced on each call. The name "Function" passed here must match the table
		/// style's MappingName, or the Name and Hint columns will not be styled.
		/// </summary>
		private void DisplayData()
		{
			// Buttons are disabled during the request and re-enabled in the finally block, so they
			// come back even when the call fails.
			GUISettings(false);

			try 
			{
				try 
				{
					CommandRequest comReq;

					comReq = Comm.comQI.CreateCommandRequest("GetFunctions", "UserFunctions");

					// The same ten context parameters are sent again in ExecuteFunction, so a new
					// context field has to be added in both places.
					comReq.SetParam("FormID", sFormID);
					comReq.SetParam("BatchID", sBatchID);
					comReq.SetParam("BatchItemID", sBatchItemID);
					comReq.SetParam("BatchKindID", sBatchKindID);
					comReq.SetParam("GoodsID", sGoodsID);
					comReq.SetParam("StockItemID", sStockItemID);
					comReq.SetParam("TargetPlaceID", sTargetPlaceID);
					comReq.SetParam("EntityID", sEntityID);
					comReq.SetParam("ObjectID", sObjectID);
					comReq.SetParam("AllowFunctionID", sAllowFunctionID);

					GUIUtils.DataGridSetDataSource(comReq.Execute(), dataGridUserFunctions, dataSetUserFunctions, "Function");
				}
				catch (Exception Ex)
				{
					// On failure the previous list is cleared so a stale function cannot be run
					// against the current context.
					dataSetUserFunctions.Clear();

					GUIUtils.ShowExceptionMessage(Ex);
				}
			}
			finally
			{
				GUISettings(true);
			}
		}

		/// <summary>
		/// The function runs on the server. A success with ResultType "None" closes silently.
		/// "Message" first shows MessageText, for example "Done", then closes with OK. Any failure
		/// shows an error and leaves the form open for another choice.
		/// </summary>
		private void ExecuteFunction(string sFunctionID)
		{
			CommandResponse comRes;
			CommandRequest comReq;

			try
			{
				comReq = Comm.comQI.CreateCommandRequest("ExecuteFunction", "UserFunctions");

				// FunctionID is sent together with the same context as the listing, so the server
				// evaluates the function against the same document, goods and place.
				comReq.SetParam("FunctionID", sFunctionID);

				comReq.SetParam("FormID", sFormID);
				comReq.SetParam("BatchID", sBatchID);
				comReq.SetParam("BatchItemID", sBatchItemID);
				comReq.SetParam("BatchKindID", sBatchKindID);
				comReq.SetParam("GoodsID", sGoodsID);
				comReq.SetParam("StockItemID", sStockItemID);
				comReq.SetParam("TargetPlaceID", sTargetPlaceID);
				comReq.SetParam("EntityID", sEntityID);
				comReq.SetParam("ObjectID", sObjectID);
				comReq.SetParam("AllowFunctionID", sAllowFunctionID);

				comRes = comReq.Execute();

				// Assigned before the result type is checked, so the refresh flag is kept even
				// when an unsupported type raises an error.
				bDataRefresh = (comRes.GetParam("Refresh") == "1");

				// A missing ResultType parameter also falls to the default branch, unless GetParam
				// returns "None" or "Message" in that case.
				switch (comRes.GetParam("ResultType"))
				{
					case "None":
						break;

					case "Message":
					{
						GUIUtils.ShowInfoDialog(comRes.GetParam("MessageText"), this);
						break;
					}

					// Any result type other than None or Message is treated as an error, and the
					// dialog stays open.
					default:
						throw new Exception("Nepodporovaný typ výsledku funkce: " + comRes.GetParam("ResultType"));
				}
				
				// Reached only when the result type was handled; errors leave DialogResult
				// unchanged.
				this.DialogResult = DialogResult.OK;
			}
			catch (Exception Ex)
			{
				GUIUtils.ShowExceptionMessage(Ex);
			}
		}

		/// <summary>
		/// A single click only moves the current row, so nothing runs until the user double-clicks
		/// or presses Next.
		/// </summary>
		private void dataGridUserFunctions_Click(object sender, System.EventArgs e)
		{
			GUIUtils.DataGridGoToRow(dataGridUserFunctions);
		}
  
		/// <summary>
		/// Checking buttonNext.Enabled means a double-click on an empty grid, or during a reload,
		/// does nothing.
		/// </summary>
		private void dataGridUserFunctions_DoubleClick(object sender, System.EventArgs e)
		{
			GUIUtils.DataGridGoToRow(dataGridUserFunctions);

			if (buttonNext.Enabled) 
			{
				buttonNext_Click(sender, null);
			}
		}
		
		/// <summary>
		/// The form gets this event whichever control has focus, because KeyPreview is set to true.
		/// Left and Right have no KeyDown handling, so this resync is all they trigger.
		/// </summary>
		private void FormUserFunctions_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Arrow keys move the grid's own selection, so the current row is synchronised after
			// the key is released.
			if (dataGridUserFunctions.Focused)
			{
				if ((e.KeyCode == Keys.Up) ||
					 (e.KeyCode == Keys.Down) ||
					 (e.KeyCode == Keys.Left) ||
					 (e.KeyCode == Keys.Right))
				{
					GUIUtils.DataGridGoToRow(dataGridUserFunctions);
				}
			}
		}

		/// <summary>
		/// F10 or F14 goes back, F11 or F15 runs Next, and F5 reloads. Up and Down move one row
		/// from CurrentRowIndex, so at row 0 the value -1 is passed to GUIUtils.DataGridGoToRow.
		/// </summary>
		private void FormUserFunctions_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try 
			{
				if (e.KeyCode == Keys.Enter)
				{
					if (buttonNext.Enabled)
					{
						buttonNext_Click(sender, null);
					}

					// Enter is marked handled even when Next is disabled, so the key never reaches
					// the focused control.
					e.Handled = true;
				}
				else if ((e.KeyCode == Keys.F10) || (e.KeyCode == Keys.F14))
				{
					buttonBack_Click(sender, null);
				}
				else if ((e.KeyCode == Keys.F11) || (e.KeyCode == Keys.F15))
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
					// Up and Down are marked handled so the grid does not move a second time on
					// top of this explicit row change.
					GUIUtils.DataGridGoToRow(dataGridUserFunctions, dataGridUserFunctions.CurrentRowIndex - 1);

					e.Handled = true;
				}
				else if (e.KeyCode == Keys.Down)
				{
					GUIUtils.DataGridGoToRow(dataGridUserFunctions, dataGridUserFunctions.CurrentRowIndex + 1);

					e.Handled = true;
				}
			}
			catch (Exception Ex)
			{
				GUIUtils.ShowExceptionMessage(Ex);
			}
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Sets KeyPreview to true, which the key handlers depend on. The grid's table style maps
		/// the "Function" table to Name (200 wide) and Hint (500 wide).
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager rm = new System.ComponentModel.ComponentResourceManager(typeof(FormUserFunctions)); 

			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.buttonBack = new System.Windows.Forms.Button();
			this.buttonNext = new System.Windows.Forms.Button();
			this.buttonReload = new System.Windows.Forms.Button();
			this.dataGridUserFunctions = new System.Windows.Forms.DataGrid();
			this.dataSetUserFunctions = new System.Data.DataSet();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumnName = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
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
			this.dataSetBatch = new System.Data.DataSet();
			((System.ComponentModel.ISupportInitialize)(this.dataSetUserFunctions)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetBatch)).BeginInit();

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
			this.buttonBack.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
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
			this.buttonNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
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
			this.buttonReload.Anchor = AnchorStyles.Bottom | AnchorStyles.Right | AnchorStyles.Left;
			this.buttonReload.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.buttonReload.Location = new System.Drawing.Point(89, 415);
			this.buttonReload.Name = "buttonReload";
			this.buttonReload.Size = new System.Drawing.Size(460, 36);
			this.buttonReload.TabIndex = 9;
			this.buttonReload.Text = "Obnovit";
			this.buttonReload.Click += new System.EventHandler(this.buttonReload_Click);
			//
			// dataGridUserFunctions
			//
			this.dataGridUserFunctions.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
			this.dataGridUserFunctions.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.dataGridUserFunctions.DataSource = this.dataSetUserFunctions;
			this.dataGridUserFunctions.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.dataGridUserFunctions.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.dataGridUserFunctions.Location = new System.Drawing.Point(4, 3);
			this.dataGridUserFunctions.Name = "dataGridUserFunctions";
			this.dataGridUserFunctions.RowHeadersVisible = false;
			this.dataGridUserFunctions.Size = new System.Drawing.Size(631, 406);
			this.dataGridUserFunctions.TabIndex = 11;
			this.dataGridUserFunctions.TableStyles.Add(this.dataGridTableStyle1);
			this.dataGridUserFunctions.DoubleClick += new System.EventHandler(this.dataGridUserFunctions_DoubleClick);
			this.dataGridUserFunctions.Click += new System.EventHandler(this.dataGridUserFunctions_Click);
			//
			// dataSetUserFunctions
			//
			this.dataSetUserFunctions.DataSetName = "Place";
			this.dataSetUserFunctions.Namespace = "";
			this.dataSetUserFunctions.Prefix = "";
			this.dataSetUserFunctions.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			//
			// dataGridTableStyle1
			//
			this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumnName);
			this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumn1);
			this.dataGridTableStyle1.MappingName = "Function";
			//
			// dataGridTextBoxColumnName
			//
			this.dataGridTextBoxColumnName.Format = "";
			this.dataGridTextBoxColumnName.FormatInfo = null;
			this.dataGridTextBoxColumnName.HeaderText = "Název";
			this.dataGridTextBoxColumnName.MappingName = "Name";
			this.dataGridTextBoxColumnName.NullText = "";
			this.dataGridTextBoxColumnName.Width = 200;
			//
			// dataGridTextBoxColumn1
			//
			this.dataGridTextBoxColumn1.Format = "";
			this.dataGridTextBoxColumn1.FormatInfo = null;
			this.dataGridTextBoxColumn1.HeaderText = "Popis";
			this.dataGridTextBoxColumn1.MappingName = "Hint";
			this.dataGridTextBoxColumn1.Width = 500;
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
			// dataSetBatch
			// 
			this.dataSetBatch.DataSetName = "Params";
			this.dataSetBatch.Namespace = "";
			this.dataSetBatch.Prefix = "";
			this.dataSetBatch.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			//
			// FormUserFunctions
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Controls.Add(this.dataGridUserFunctions);
			this.Controls.Add(this.buttonReload);
			this.Controls.Add(this.buttonNext);
			this.Controls.Add(this.buttonBack);
			this.Icon = ((System.Drawing.Icon)(rm.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Menu = this.mainMenu1;
			this.Name = "FormUserFunctions";
			this.Text = "FENDANIA - Uživatelské funkce";
			this.Load += new System.EventHandler(this.FormUserFunctions_Load);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormUserFunctions_KeyUp);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormUserFunctions_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.dataSetUserFunctions)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetBatch)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.Button buttonBack;
		private System.Windows.Forms.Button buttonNext;
		private System.Windows.Forms.Button buttonReload;
		private System.Windows.Forms.DataGrid dataGridUserFunctions;
		/// <summary>
		/// This data set is the grid's DataSource. buttonNext_Click reads the "ID" column from it,
		/// and that column has no grid column style, so the ID is used without being displayed.
		/// </summary>
		private System.Data.DataSet dataSetUserFunctions;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnName;

		private System.Data.DataTable dataTable1;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataColumn dataColumn7;
		private System.Data.DataTable dataTable2;
		private System.Data.DataColumn dataColumn8;
		private System.Data.DataColumn dataColumn9;
		private System.Data.DataColumn dataColumn10;
		private System.Data.DataColumn dataColumn11;
		private System.Data.DataColumn dataColumn12;
		private System.Data.DataColumn dataColumn13;
		private System.Data.DataColumn dataColumn14;
		private System.Data.DataSet dataSetBatch;

		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn1;

	}
}
