/*
 * Runs a barcode lookup screen that shows goods, place or stock-item data and, in selection mode,
 * lets the worker pick a stock item for a calling task. The caller sets the public fields (form
 * type, bIsPlace, sLeftQuantity) before showing the form, because Load reads them to build the
 * layout through RefreshScreenData and then reloads at once if a request was passed. Each reload
 * goes through DisplayData. It disables the controls, runs either the caller's CommandRequest or a
 * fresh GetGoods request, and fills dataSetGoods. In the info modes it picks goods or place view
 * from the result, then binds the grids and enables the controls again. Next writes the chosen row
 * into the request's response and closes with OK. Back closes with OK but leaves sSelectedGoodsID
 * empty. dataSetGoods, iLastSelectedRow, bPlaceBarCode and sFormID are shared by all handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using FENDANIA.Communication;

namespace FENDANIA.Client.Stock
{
	/// <summary>
	/// Summary description for FormGoodsInfo.
	/// </summary>
	public class FormGoodsInfo : System.Windows.Forms.Form
	{
        /// <summary>
        /// The four layouts RefreshScreenData knows. DisplayData switches between the two info
        /// layouts after each load, while the stock-info and selection layouts stay as the caller
        /// set them.
        /// </summary>
        public enum eFormType
        {
            /// <summary>
            /// Panel with name, count and pack, with the stock items listed in the main grid and
            /// the detail grid hidden.
            /// </summary>
            ftInfoGoods, 
            /// <summary>
            /// No panel. The goods list is in a short top grid, and the detail grid below lists the
            /// stock items of the current goods row.
            /// </summary>
            ftInfoPlace, 
            /// <summary>
            /// Like goods info, but the barcode label and box are hidden and the grid and Next
            /// button take their space.
            /// </summary>
            ftStockInfoGoods,
            /// <summary>
            /// Pink layout with the "K vykrytí:" caption. This is the only type for which
            /// GUISettings can enable Next and buttonNext_Click accepts a selection.
            /// </summary>
            ftSelectGoods
        }

        /// <summary>
        /// Read by Load for the first layout. In the two info modes DisplayData overwrites it after
        /// every load, so a caller choosing between those two only picks the first screen.
        /// </summary>
        public FormGoodsInfo.eFormType ftFormType; 			// Typ formuláře
        /// <summary>
        /// Null means each reload builds its own GetGoods request and needs a typed barcode.
        /// Otherwise this same object is reused for every reload, and Next writes the chosen row's
        /// values into its Response.
        /// </summary>
        private CommandRequest GetGoodsRequest 	= null; // Parametry požadavku.
        /// <summary>
        /// Set from the selected stock row's "ID" column by Next, and set to "" by Back, so the
        /// caller can tell a choice from a return.
        /// </summary>
        public string sSelectedGoodsID 			= "";	// ID zboží jehož se týká požadavek.
        /// <summary>
        /// -1 means no row chosen. Next stores the grid's current row here, and the selection
        /// layout and DisplayData use it to move the grid back to that row after a reload.
        /// </summary>
        public int iLastSelectedRow 			= -1;	// Index poslední Vybrané zásoby.
        /// <summary>
        /// In selection mode, true shows the position-code box and false hides it so the worker
        /// picks from the grid only. The two-argument constructor also reads it.
        /// </summary>
        public bool bIsPlace = true;					// Selekce místa
        /// <summary>
        /// Text shown with the Goods unit in the count label of the selection and stock-info modes.
        /// For example "5" with unit "kg" shows "5 kg". When it is empty, the count and its caption
        /// are hidden.
        /// </summary>
        public string sLeftQuantity = "";
        /// <summary>
        /// Set only by the two-argument constructor. When true, Next stays disabled until a load
        /// with the caller's request reports the scanned code as a place.
        /// </summary>
        private bool bRequirePlaceBarCode = false;      // Indikuje zda je požadováno čtení čarového skladového místa (kapitola F)
        /// <summary>
        /// Recomputed after each load that uses the caller's request. It is true only when the
        /// response's "BarCode.Entity" parameter equals "Place".
        /// </summary>
        private bool bPlaceBarCode = false;         // pokud bRequirePlaceBarCode=true -> indikuje zda je požadováno čtení opravdu jiného čtení (další iterovaccí)
        /// <summary>
        /// Filled in by RefreshScreenData: "GoodsInfo" for the three info layouts and
        /// "StockItemSelect" for selection. Because Load runs RefreshScreenData before the first
        /// reload, the value is already set when DisplayData sends it as the request's FormID.
        /// </summary>
        private string sFormID = "";				// ID formuláře pro užvatelské funkce.

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.TextBox textBoxBarcode;
		private System.Windows.Forms.Label labelBarcode;
		private System.Windows.Forms.Button buttonBack;
		private System.Windows.Forms.Button buttonNext;
		private System.Windows.Forms.Button buttonReload;
		private System.Windows.Forms.Panel panelInfo;
		private System.Windows.Forms.Label labelGoodsName;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label labelGoodsCount;
		private System.Windows.Forms.Label labelStockCaption;
		/// <summary>
		/// One grid shows different tables. InitializeComponent adds a Goods and a StockItem table
		/// style, and the grid applies the style whose MappingName matches the bound table's name.
		/// So in place view it shows goods columns, and otherwise stock-item columns.
		/// </summary>
		private System.Windows.Forms.DataGrid dataGridGoods;
		/// <summary>
		/// Filled from each response by SetDataSet. FilterDetailTable relies on its
		/// "Goods_StockItem" relation, and the failure path clears it.
		/// </summary>
		private System.Data.DataSet dataSetGoods;
		private System.Windows.Forms.Label labelGoodsPack;
		private System.Windows.Forms.Label labelPack;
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
		private System.Data.DataSet dataSetDetail;
		/// <summary>
		/// Visible only in place view. It is bound to a separate per-goods copy of the StockItem
		/// rows built by FilterDetailTable, never to dataSetGoods directly.
		/// </summary>
		private System.Windows.Forms.DataGrid dataGridDetail;
		/// <summary>
		/// Maps "StockItem". DataTable.Clone keeps the table name, so this style also applies to
		/// the filtered copy that FilterDetailTable binds.
		/// </summary>
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyleDetail;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnQuantity2;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnPlaceCode2;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnExpireDate2;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnPercent2;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnCharge2;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnBarcode;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnExpireState2;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnStockCode2;
		/// <summary>
		/// Used while the goods grid is bound to the Goods table, which happens in place view.
		/// </summary>
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyleGoods;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridGoodsColumnName;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridGoodsColumnQuantity;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridGoodsColumnUnit;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridGoodsColumnCode;
		/// <summary>
		/// Used while the goods grid is bound to the StockItem table, which happens in the goods,
		/// stock-info and selection views.
		/// </summary>
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyleStockItem;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridStockItemColumnQuantity1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridStockItemColumnPlaceCode1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridStockItemColumnExpireDate1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridStockItemColumnPercent;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridStockItemColumnCharge;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridStockItemColumnBarcode;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridStockItemColumnExpire;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridStockItemColumnStock;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridStockItemColumnSerialNumber;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnSerialNumber2;
		/// <summary>
		/// Opens FormUserFunctions with the current form, batch, goods and stock item IDs. See
		/// buttonUserFunctions_Click.
		/// </summary>
		private System.Windows.Forms.Button buttonUserFunctions;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridGoodsColumnUserDescription;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridStockItemColumnUserDescription;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnUserDescription2;
		#endregion 

		/// <summary>
		/// Konstruter formuláře
		/// </summary>
		/// <param name="getGoodsRequest">Parametry požadavku.</param>
		public FormGoodsInfo( CommandRequest getGoodsRequest)
		{
            // Must run first, because the grids used by the following calls are created here.
            InitializeComponent();
            
            // Vzhled DAtagridu
            GUIUtils.DataGridSettings( dataGridGoods );
            // Both grids get the same look, although only place view shows the detail grid.
            GUIUtils.DataGridSettings( dataGridDetail );

            // May be null. In that case the first load waits for a barcode instead of running in
            // Load.
            this.GetGoodsRequest = getGoodsRequest; 
		}

        /// <summary>
        /// Used by tasks that need the scanned code to be a place before Next can be used.
        /// GUISettings combines this flag with bPlaceBarCode.
        /// </summary>
        public FormGoodsInfo(CommandRequest getGoodsRequest, bool RequirePlaceBarCode) : this (getGoodsRequest)
        {
            // bIsPlace still holds its initial true when this runs, because the chained
            // constructor has finished and callers can only change the field after construction.
            // So the argument is taken as given here.
            this.bRequirePlaceBarCode = this.bIsPlace ? RequirePlaceBarCode : false;       // zda je požadavek na čtení kapitoly F
        }

		/// <summary>
		/// Obnovení GUI
		/// </summary>
        private void GUISettings(bool Enable)
        {
            // Called with false before each load and with true in DisplayData's finally block, so
            // these controls are locked for exactly the time a request runs.
            GUIUtils.ControlSetEnabled( buttonUserFunctions, Enable );
            GUIUtils.ControlSetEnabled( buttonReload, Enable );

            // Next is offered only in selection mode and only when the grid has rows. When a place
            // barcode is required, the last response must also have reported the scanned code as a
            // place (bPlaceBarCode).
            GUIUtils.ControlSetEnabled( buttonNext, 
									Enable 
                                    &&  ftFormType == eFormType.ftSelectGoods 
                                    &&  GUIUtils.DataGridIsRecords( dataGridGoods )
                                    &&  (!bRequirePlaceBarCode || (bRequirePlaceBarCode && bPlaceBarCode))
									);

            // Turned off during a load. Because buttonReload_Click checks Enabled, its empty-code
            // check does not apply while the box is disabled.
            GUIUtils.ControlSetEnabled( textBoxBarcode, Enable);
		
			// Focus goes back to the box only on enable, so after each load the next scan lands in
			// the box.
			if (Enable)
                GUIUtils.TextBoxSetFocus(textBoxBarcode);
		}

		/// <summary>
		/// Nastavení vzhledu podle typu formuláře.
		/// </summary>
        private void RefreshScreenData(eFormType ftFormType)
        {
            // The parameter has the same name as the field and hides it, and callers pass
            // this.ftFormType. No default case exists, so a value outside the four types leaves
            // the layout unchanged.
            switch( ftFormType )
            {
                case eFormType.ftInfoGoods:     // Info zboži

                    // Light blue is the background for all three info layouts, and pink is used
                    // for selection.
                    this.BackColor = Color.FromArgb(192, 224, 255);
                    this.Text = "FENDANIA - Informace o skladové zásobě";
                    this.sFormID = "GoodsInfo";

                 	this.labelStockCaption.Text = "Na skladě:";
		    		
                    // The panel holds name, count and pack labels, and in place view it is hidden.
                    this.panelInfo.Visible = true;
					this.panelInfo.BackColor = Color.FromArgb(0, 64, 192);

					this.dataGridGoods.BackgroundColor = Color.FromArgb(192, 224, 255);
					// The grid starts at Y 50, just below the panel, which sits at Y 3 and is 45
					// high (3 + 45 = 48).
					this.dataGridGoods.Location = new Point(this.dataGridGoods.Location.X, 50);
                    // The grid's height fills the space down to the barcode box. For example, with
                    // the box at Y 387 this gives 387 − 56 = 331, the designer height.
                    this.dataGridGoods.Size = new Size(this.dataGridGoods.Size.Width, this.textBoxBarcode.Location.Y- 56);
                    // Anchored on all sides so the grid grows with the form. Place view removes
                    // Bottom, so the change has to be undone here.
                    this.dataGridGoods.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;

                    // Hidden here, because place view is the only layout that shows the detail
                    // grid.
                    this.dataGridDetail.Visible = false;

					this.labelBarcode.Visible = true;
					this.labelBarcode.Text = "Čárový kód:";

					this.textBoxBarcode.Visible = true;
                    // The text is selected after focusing so that the next scan replaces the
                    // previous code instead of adding to it.
                    this.textBoxBarcode.Focus();
                    this.textBoxBarcode.SelectAll();

                    break;

                // The panel is hidden. The goods grid moves to the top, at Y 3 with height 117 so
                // it ends at 120, and the designer's detail grid sits below it at Y 124.
                case eFormType.ftInfoPlace:     // Info místo

                    this.BackColor = Color.FromArgb(192, 224, 255);
                    this.Text = "FENDANIA - Informace o skladové zásobě";
                    this.sFormID = "GoodsInfo";

					this.panelInfo.Visible = false;

					this.dataGridGoods.BackgroundColor = Color.FromArgb(192, 224, 255);
					this.dataGridGoods.Location = new Point(dataGridGoods.Location.X, 3);
					// A fixed height so that several goods rows fit above the detail grid.
					this.dataGridGoods.Size = new Size(this.dataGridGoods.Size.Width, 117);
					// Without a Bottom anchor this grid keeps its height when the form grows, and
					// the detail grid, anchored on all sides, takes the extra space.
					this.dataGridGoods.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;

					this.dataGridDetail.BackgroundColor = Color.FromArgb(192, 224, 255);
					this.dataGridDetail.Visible = true;

					this.labelBarcode.Visible = true;
					this.labelBarcode.Text = "Čárový kód:";

					this.textBoxBarcode.Visible = true;
                    this.textBoxBarcode.Focus();
                    this.textBoxBarcode.SelectAll();

                    break;

                // Shows the main grid and the info panel but no barcode row, so the worker can
                // only browse the loaded stock items.
                case eFormType.ftStockInfoGoods:    // Info o skladové položce

                    this.BackColor = Color.FromArgb(192, 224, 255);
                    this.Text = "FENDANIA - Informace o zásobách";
                    this.sFormID = "GoodsInfo";

					this.labelStockCaption.Text = "Na skladě:";

                    this.panelInfo.Visible = true;
					this.panelInfo.BackColor = Color.FromArgb(0, 64, 192);

					this.dataGridGoods.BackgroundColor = Color.FromArgb(192, 224, 255);
					this.dataGridGoods.Location = new Point(this.dataGridGoods.Location.X, 50);
                    this.dataGridGoods.Size = new Size(this.dataGridGoods.Size.Width, this.textBoxBarcode.Location.Y- 56);
                    this.dataGridGoods.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;

					this.dataGridDetail.Visible = false;

					this.labelBarcode.Visible = false;
					this.textBoxBarcode.Visible = false;

					// The height is reset just above, so calling this again after each reload does
					// not add the extra 29 pixels more than once. With the box at 387 the grid
					// becomes 331 + 29 = 360 and takes the space of the hidden barcode row.
					this.dataGridGoods.Height = this.dataGridGoods.Height + 29;

					// Given the same 36-pixel height as Back, so the two line up in the bottom
					// row.
					this.buttonNext.Size = new Size(this.buttonNext.Size.Width, 36);
					// With the barcode row hidden, Next is moved into the bottom button row beside
					// Back.
					this.buttonNext.Location = new Point(this.buttonNext.Location.X, this.buttonBack.Location.Y);

					this.dataGridGoods.Focus();
                    break;

                case eFormType.ftSelectGoods:   // Selekce zásoby

                    // The pink background and red panel set selection apart from the blue info
                    // screens.
                    this.BackColor = Color.FromArgb(255, 192, 192);
                    this.Text = "FENDANIA - Výběr skladové zásoby";
                    this.sFormID = "StockItemSelect"; 

					// Here the count label shows sLeftQuantity instead of a stock total.
					this.labelStockCaption.Text = "K vykrytí:";

                    this.panelInfo.Visible = true;	
					// The panel colour is set on every call, because RefreshScreenData runs again
					// after each load.
					this.panelInfo.BackColor = Color.IndianRed;

					this.dataGridGoods.BackgroundColor = Color.FromArgb(255, 192, 192);
					this.dataGridGoods.Location = new Point(this.dataGridGoods.Location.X, 50);
                    this.dataGridGoods.Size = new Size(this.dataGridGoods.Size.Width, this.textBoxBarcode.Location.Y- 56);
                    this.dataGridGoods.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;

					this.dataGridDetail.Visible = false;

                    // bIsPlace decides whether selection expects a position code to be scanned or
                    // works from the grid alone.
                    if (bIsPlace)
                    {
                        this.labelBarcode.Visible = true;
                        this.labelBarcode.Text = "Kód pozice:";

                        this.textBoxBarcode.Visible = true;
                        GUIUtils.TextBoxSetFocus(this.textBoxBarcode);

                    }
                    else
                    {
                        this.labelBarcode.Visible = false;
                        this.textBoxBarcode.Visible = false;

                        // The same extra 29 pixels as in stock-info, taking the space of the
                        // hidden barcode row. The size was reset a few lines up, so the extra
                        // height is not added again on each call.
                        this.dataGridGoods.Height = this.dataGridGoods.Height + 29;


                        this.buttonNext.Size = new Size(this.buttonNext.Size.Width, 36);
                        this.buttonNext.Location = new Point(this.buttonNext.Location.X, this.buttonBack.Location.Y);

                        this.dataGridGoods.Focus();
                    }

					// Přesun zpět na výběr zboží
                    if (this.iLastSelectedRow >= 0)
						GUIUtils.DataGridGoToRow(this.dataGridGoods, this.iLastSelectedRow);
					
                    // Selection ends here, after the grid has been moved back to the row
                    // remembered from the last Next.
                    break;

            }
        }

		#region Events
		/// <summary>
		/// Runs when the form is first shown. The first load happens here only when a request was
		/// passed; otherwise the form waits for a scan or Reload.
		/// </summary>
		private void FormGoodsInfo_Load(object sender, System.EventArgs e)
		{
			// Size is set before the layout for the form type is applied, because that layout
			// sizes the grid from the barcode box position.
			GUIUtils.FormSetSize(this);

			// Vzhled formuláře
			this.RefreshScreenData( this.ftFormType );

			// První načtení
			if (this.GetGoodsRequest != null)
				this.buttonReload_Click(sender, e);
		}

		/// <summary>
		/// Obsluha tlačítka Zpět
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonBack_Click(object sender, System.EventArgs e)
		{
			// Back only sets the result fields and DialogResult, so the caller reads
			// sSelectedGoodsID to see that nothing was chosen.
			try 
			{
				// Back also closes with OK, but with an empty selected ID and row reset. The
				// caller tells "back" from "selected" by sSelectedGoodsID.
				this.sSelectedGoodsID = "";
				// Reset so that a later opening in selection mode does not jump back to the old
				// row.
				this.iLastSelectedRow = -1;
				// Setting DialogResult on a form shown with ShowDialog closes it.
				this.DialogResult = DialogResult.OK; 
			}
			catch (Exception exc)
			{
				// The exception is shown before the Cancel result is set.
				GUIUtils.ShowExceptionMessage(exc);
				// Cancel is returned only when something fails while closing.
				this.DialogResult = DialogResult.Cancel; 
			}
        }

		/// <summary>
		/// Obsluha tlačítka Další > 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonNext_Click(object sender, System.EventArgs e)
		{
			// Needs selection mode and a current row. Otherwise only a message is shown and the
			// form stays open.
			try
			{
                // Null when the grid has no current row, and that case leads to the "no item"
                // dialog.
                DataRow drGoods = GUIUtils.DataGridActiveDataRow(this.dataGridGoods);
				// In the info modes this fails even when a row is selected, so Next shows the "no
				// item" message there.
				if ((this.ftFormType == eFormType.ftSelectGoods) && (drGoods != null))
				{
					// Without a caller request there is no response to fill, and only the row
					// index and ID are recorded.
					if (this.GetGoodsRequest != null)	// Command Get Goods
					{
                        // The chosen stock item's barcode, expiry, batch, serial number and
                        // quantity are handed back through the request's response for the calling
                        // task.
                        this.GetGoodsRequest.Response.SetParam("BarCode", DataUtils.GetRowColumnValue(drGoods, "BarCode") );
                        // All values are read by column name from the selected StockItem row and
                        // stored under the same names.
                        this.GetGoodsRequest.Response.SetParam("ExpireDate", DataUtils.GetRowColumnValue(drGoods, "ExpireDate"));
                        this.GetGoodsRequest.Response.SetParam("ExpireRatio", DataUtils.GetRowColumnValue(drGoods, "ExpireRatio"));				
                        this.GetGoodsRequest.Response.SetParam("ExpireRatioState", DataUtils.GetRowColumnValue(drGoods, "ExpireRatioState"));
                        this.GetGoodsRequest.Response.SetParam("Charge", DataUtils.GetRowColumnValue(drGoods, "Charge"));				
                        this.GetGoodsRequest.Response.SetParam("SerialNumber", DataUtils.GetRowColumnValue(drGoods, "SerialNumber"));
                        // The quantity handed back is the stock row's own Quantity, not
                        // sLeftQuantity.
                        this.GetGoodsRequest.Response.SetParam("Quantity", DataUtils.GetRowColumnValue(drGoods, "Quantity") );
					
                    }

                    // The row index is remembered so that reopening the form in selection mode
                    // returns to the same stock item.
                    this.iLastSelectedRow = this.dataGridGoods.CurrentRowIndex;
                    // Read after the response parameters are set, so the caller gets the ID only
                    // on the success path.
                    this.sSelectedGoodsID = DataUtils.GetRowColumnValue(drGoods, "ID");

                    // Closing with OK here is the success path. Any exception above skips it and
                    // closes with Cancel.
                    this.DialogResult = DialogResult.OK;
				}
				else
				{
					// The message says no item is selected, and the form stays open.
					GUIUtils.ShowInfoDialog("Není vybrána žádná položka.", this);
				}
			}
			catch (Exception exc)
			{
				// Shows the failure to the worker first.
				GUIUtils.ShowExceptionMessage(exc);
				// A failure while handing back the selection closes the form with Cancel.
				this.DialogResult = DialogResult.Cancel; 
			}
		}

		/// <summary>
		/// "Ukončit" ends the whole application, not just this dialog.
		/// </summary>
		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			// The connection is closed and the form disposed before the application exits.
			Comm.comQI.Disconnect();
			// Disposed before Application.Exit, after the connection has been closed.
			this.Dispose();
			// Exits the application instead of returning a result to the caller.
			Application.Exit();
		}

		/// <summary>
		/// Shared by the Reload button, F5, Enter in the barcode box, Load and the user-functions
		/// dialog.
		/// </summary>
		private void buttonReload_Click(object sender, System.EventArgs e)
		{
			// První načtení
			if ((this.GetGoodsRequest == null) && this.textBoxBarcode.Enabled && ( this.textBoxBarcode.Text == ""))
			{
                // Only the internal GetGoods path needs a code. With a caller request, an empty
                // barcode is still sent.
                GUIUtils.ShowInfoDialog("Naskenujte nebo zadejte čárový kód.", this);
                // Focus goes back to the box so the worker can scan at once.
                GUIUtils.TextBoxSetFocus(this.textBoxBarcode);
                return;
			}

			// Always runs with the stored request, which may be null.
			this.DisplayData(this.GetGoodsRequest);
		}

        /// <summary>
        /// Filtr položky stockItemRows v Místech (Goods_StockItem) 
        /// na základě selekce v dataGridGoods
        /// </summary>
        private void FilterDetailTable()
        {
            // CurrentRowIndex is -1 when the goods grid has no rows.
            if (this.dataGridGoods.CurrentRowIndex >= 0)
			{
				// Clone copies only the StockItem schema. ImportRow then copies the child rows, so
				// the detail grid shows a separate table holding only the current goods' items.
				DataTable dataDetailFilter = this.dataSetGoods.Tables["StockItem"].Clone();

				// The grid's current row index is used as the index into the Goods view, which
				// the grid lists.
				DataRow [] stockItemRows = this.dataSetGoods.Tables["Goods"].DefaultView[this.dataGridGoods.CurrentRowIndex].Row.GetChildRows("Goods_StockItem");
				// Each child row of the current goods row is copied, and an empty relation gives
				// an empty but styled table.
				foreach (DataRow childRow in stockItemRows)
				{
					// ImportRow copies the child row's values into the separate table.
					dataDetailFilter.ImportRow(childRow);
				}

				// The copy is bound through the read-only wrapper, so the grid cannot edit the
				// rows.
				this.dataGridDetail.DataSource = GUIUtils.DataSourceSetReadOnly( dataDetailFilter );
				
                // The first stock item of the newly chosen goods becomes current.
                GUIUtils.DataGridGoToRow(this.dataGridDetail, 0); 
			}
			else
			{
                // With no goods row selected, the detail grid is unbound instead of showing stale
                // items.
				this.dataGridDetail.DataSource = null;
				// Row -1 clears the detail grid's position along with its data.
				GUIUtils.DataGridGoToRow(this.dataGridDetail, -1); 
			}
        }

        /// <summary>
        /// Loads data for the current barcode, chooses the info layout, fills the labels and binds
        /// the grids. The inner catch turns any failure into the "not found" state, and the outer
        /// finally enables input again in every case.
        /// </summary>
        private void DisplayData(CommandRequest getGoodsRequest)
        {
            // Input is disabled first so a second scan or key press cannot start a request while
            // one is running.
            this.GUISettings(false);

            // The outer try exists only for its finally block. All errors are handled by the inner
            // catch.
            try
            {
				// Any exception from the request, a missing table or a missing row 0 lands in the
				// catch below.
				try
				{
	                if (getGoodsRequest != null)    // Specifikováno externí
	                {
	                    // The form ID and the scanned text are written into the shared request
	                    // before Execute, so the server sees the current screen and code.
	                    getGoodsRequest.FormID = this.sFormID;
	                    // The barcode parameter is overwritten on each load, so the reused request
	                    // always carries the current text.
	                    getGoodsRequest.SetParam("BarCode", this.textBoxBarcode.Text);
	                    
					    // Execute sends the request, and the result's data is placed in
					    // dataSetGoods.
					    getGoodsRequest.Execute().SetDataSet(this.dataSetGoods);
	                    
	                    // Only the caller-supplied request path updates bPlaceBarCode. The
	                    // internal GetGoods path leaves it as it was, so the Next condition keeps
	                    // the previous scan's result.
	                    this.bPlaceBarCode = getGoodsRequest.Response.GetParam("BarCode.Entity") == "Place";
	                }
	                else
	                {
	                    // A new request is built for each load and not kept. Its third argument is
	                    // null.
	                    CommandRequest getGoodsReq = Comm.comQI.CreateCommandRequest("GetGoods", this.sFormID, null);
	                    getGoodsReq.SetParam("BarCode", this.textBoxBarcode.Text);

	                    // Same handling of the result as the caller path, but bPlaceBarCode is
	                    // left untouched.
	                    getGoodsReq.Execute().SetDataSet(this.dataSetGoods);
	                }

					// In info modes the screen type is chosen from the answer. Exactly one Goods
					// row means goods detail. Zero rows, several rows or a missing Goods table all
					// mean place view.
					if (( this.ftFormType == eFormType.ftInfoGoods ) ||		// Info není znám, je třeba určit podle počtu "Goods" záznamů 
						( this.ftFormType == eFormType.ftInfoPlace)		)
					{
						// Typ formuláře
				        if (	  (this.dataSetGoods.Tables.Contains( "Goods" ))
								&&(this.dataSetGoods.Tables["Goods"].Rows.Count == 1)
							   )
						{
							// For example, a product barcode matching one article gives one Goods
							// row and the goods view.
							this.ftFormType = eFormType.ftInfoGoods;
						}
						else
						{
							// For example, a place code holding three articles gives three Goods
							// rows and the place view, where they are listed.
							this.ftFormType = eFormType.ftInfoPlace;
						}

				        // The layout is rebuilt because the type may have switched between goods
				        // and place since the last scan.
				        this.RefreshScreenData(this.ftFormType);
                        

                        // For example, Quantity "12" and Unit "kg" in row 0 show as "12 kg".
                        if (this.ftFormType == eFormType.ftInfoGoods)
                        {
                            this.labelGoodsName.Text = this.dataSetGoods.Tables["Goods"].Rows[0]["Name"].ToString();						
                            this.labelGoodsCount.Text = this.dataSetGoods.Tables["Goods"].Rows[0]["Quantity"].ToString() + " " +
								this.dataSetGoods.Tables["Goods"].Rows[0]["Unit"].ToString();
                        }
                        else
                        {
							// Binding the Goods table makes the grid use the Goods style. Row 0 is
							// then selected, and its stock items fill the detail grid.
							this.dataGridGoods.DataSource = GUIUtils.DataSourceSetReadOnly(this.dataSetGoods.Tables["Goods"]);
							GUIUtils.DataGridGoToRow(this.dataGridGoods, 0); 
                            this.FilterDetailTable();
                        }
					}
					else
					{
						// Selection and stock-info modes read Goods row 0 directly. An empty or
						// missing Goods table throws here, and the catch below shows "not found".
						this.labelGoodsName.Text = this.dataSetGoods.Tables["Goods"].Rows[0]["Name"].ToString();		

						// sLeftQuantity is set by the caller. When it is empty, the count caption
						// is hidden, not shown blank.
						if (this.sLeftQuantity != "")
						{
							// For example, sLeftQuantity "5" with Goods unit "kg" shows "5 kg".
							this.labelGoodsCount.Text = this.sLeftQuantity + " " +
								this.dataSetGoods.Tables["Goods"].Rows[0]["Unit"].ToString();

						}
						else
						{
							// Both the value and its caption are hidden, so no empty caption
							// remains on screen.
							this.labelGoodsCount.Visible = false;
							this.labelStockCaption.Visible = false;
						}
					}

                    // Goods and selection views list stock items in the main grid. Passing
                    // iLastSelectedRow by ref lets the helper bring back and update the row the
                    // worker had chosen before.
                    if (this.ftFormType != eFormType.ftInfoPlace)
                    {
						// BarCodeQuantity is optional in the response. The pack line appears only
						// when the column exists and row 0 has a value.
						if (( this.dataSetGoods.Tables["Goods"].Columns.Contains( "BarCodeQuantity" ) )
							&&(this.dataSetGoods.Tables["Goods"].Rows[0]["BarCodeQuantity"].ToString() != "") )
						{
							// For example, BarCodeQuantity "6" with unit "kg" shows "Balení:" with
							// "6 kg".
							this.labelPack.Visible = true;
							this.labelGoodsPack.Text = this.dataSetGoods.Tables["Goods"].Rows[0]["BarCodeQuantity"].ToString()
								+ " "
								+ this.dataSetGoods.Tables["Goods"].Rows[0]["Unit"].ToString();
						}
						else
						{
							this.labelGoodsPack.Text = "";
							this.labelPack.Visible = false;
						}

						if (this.dataSetGoods.Tables.Contains( "StockItem" ))
						{
							// Binding the StockItem table makes the grid use the StockItem style.
							this.dataGridGoods.DataSource = GUIUtils.DataSourceSetReadOnly(this.dataSetGoods.Tables["StockItem"]);
							GUIUtils.DataGridGoToRow(this.dataGridGoods, ref this.iLastSelectedRow); 
						}
						else
						{
							// Without a StockItem table the grid is unbound and shows no rows.
							this.dataGridGoods.DataSource = null;
							GUIUtils.DataGridGoToRow(this.dataGridGoods, ref this.iLastSelectedRow); 
						}
					}
				}
				catch(System.Exception exc)
				{	// Zboží nenalezeno.
					// Any failure during loading ends here. The dataset and both grids are cleared
					// and the layout is rebuilt so that no rows from the previous scan stay
					// visible.
					this.dataSetGoods.Clear();
					this.dataGridGoods.DataSource = null;
                    this.dataGridDetail.DataSource = null;
                    
					// Rebuilding the layout puts the grids and boxes back for the current type
					// after a partial load.
					this.RefreshScreenData( this.ftFormType );

					// The name label carries the "not found" text, and the count and pack are
					// blanked.
					this.labelGoodsName.Text = "*** nenalezeno ***";
					this.labelGoodsCount.Text = "";		
					this.labelGoodsPack.Text = "";
					this.labelPack.Visible = false;
				
					// The exception is shown only after the screen has been reset.
					GUIUtils.ShowExceptionMessage( exc );
				}
            }
            finally
            {
                // Controls are re-enabled and focus returns to the barcode box even after a failed
                // load, so the worker can scan again.
                this.GUISettings(true);
            }
        }

		/// <summary>
		/// KeyPreview is set in InitializeComponent, so this runs before the focused control gets
		/// the key. Keys marked Handled here do not reach it.
		/// </summary>
		private void FormGoodsInfo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter
			if (	 (e.KeyCode == Keys.Enter ) 
					&&  this.textBoxBarcode.Focused && this.textBoxBarcode.Visible && this.textBoxBarcode.Enabled)
			{
				// Enter in the barcode box reloads first. When the helper then reports a row ready
				// for selection and Next is enabled, the same scan also confirms it.
				this.buttonReload_Click(sender, null);
				
				// Enter in the barcode box can reload and select in one step, but only when both
				// the helper and Next's enable rules allow it.
				if (GUIUtils.DataGridRowForSelect(this.dataGridGoods) && this.buttonNext.Enabled)
				{
					// Called only after the reload has finished, so the selection uses the new
					// data.
					this.buttonNext_Click(sender, e );
				}
				
				// Marked handled so the Enter does not also reach the text box.
				e.Handled = true;
			}
			else
			{
				// F10
				if (e.KeyCode == Keys.F10 || e.KeyCode == Keys.F14)
				{
					// F10 and F14 both act as Back.
					this.buttonBack_Click(sender, null);
				}
				else
				{
					// F11
					if (e.KeyCode == Keys.F11 || e.KeyCode == Keys.F15)
					{
						// F11 and F15 act as Next, but only when GUISettings left the button
						// enabled.
						if (this.buttonNext.Enabled)
						{
							this.buttonNext_Click(sender, null);
						}
					}
					else
					{
						// F5
						if (e.KeyCode == Keys.F5)
						{
							// F5 reloads with the same rules as the Reload button.
							this.buttonReload_Click(sender, null);
						}
						else
						{
							// Nahoru
							if (e.KeyCode == Keys.Up)
							{
								// Up and Down move the goods grid here and mark the key handled.
								// In place view the detail grid must follow the new goods row.
								GUIUtils.DataGridGoToRow(this.dataGridGoods, this.dataGridGoods.CurrentRowIndex - 1);
							
								// Pokud jde o Info místo je třeba obnovit pohled vnitřní Tabulky
								if (this.ftFormType == eFormType.ftInfoPlace)
								{
									// Runs after the row move, so the detail grid shows the new
									// row's items.
									this.FilterDetailTable();
								}
								
								e.Handled = true;
							}
							else
							{
								// Dolů
								if (e.KeyCode == Keys.Down)
								{
									// The same as Up, one row down.
									GUIUtils.DataGridGoToRow(this.dataGridGoods, this.dataGridGoods.CurrentRowIndex + 1);
								
									// Pokud jde o Info místo je třeba obnovit pohled vnitřní Tabulky
									if (this.ftFormType == eFormType.ftInfoPlace)
									{
										// The detail grid must follow the new goods row in place
										// view.
										this.FilterDetailTable();
									}
									
									
									// Marked handled so the grid does not move a second row
									// itself.
									e.Handled = true;						
								}
								else
								{
									// Mimo šipky vlevo/vpravo se focus přesune na čárový kód.
                                    if ((e.KeyCode != Keys.Left) && (e.KeyCode != Keys.Right) &&
										!this.textBoxBarcode.Focused)
										GUIUtils.TextBoxSetFocus(this.textBoxBarcode);
								}
							}
						}
					}
				}
			}
		}

		private void FormGoodsInfo_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Arrow keys pressed while the grid itself has focus are synced on key up, when the
			// grid has already moved.
			if (this.dataGridGoods.Focused)
			{
				// When the grid itself has focus, arrow keys move it natively. Left and Right are
				// included so a horizontal move also refreshes the row info.
				if (    (e.KeyCode == Keys.Up) 
					 || (e.KeyCode == Keys.Down)
					 || (e.KeyCode == Keys.Left)
					 || (e.KeyCode == Keys.Right)
					)
					{
						// zobrazí info o řádku.
						GUIUtils.DataGridGoToRow(this.dataGridGoods);
	
						// Pokud jde o Info místo je třeba obnovit pohled vnitřní Tabulky
						if (this.ftFormType == eFormType.ftInfoPlace)
						{
							this.FilterDetailTable();
						}
					}
			}
		}

		/// <summary>
		/// A click can change the current row, so the row info and, in place view, the detail grid
		/// are refreshed.
		/// </summary>
		private void dataGridGoods_Click(object sender, System.EventArgs e)
		{
			GUIUtils.DataGridGoToRow(this.dataGridGoods); 
		
			// Pokud jde o Info místo je třeba obnovit pohled vnitřní Tabulky
			if (this.ftFormType == eFormType.ftInfoPlace)
			{
				this.FilterDetailTable();
			}
		}

		/// <summary>
		/// A double click uses the same handler as the Next button.
		/// </summary>
		private void dataGridGoods_DoubleClick(object sender, System.EventArgs e)
		{
			// A double click selects only when Next is enabled, so it follows the same rules as
			// the button.
			if (this.buttonNext.Enabled)
			{
				this.buttonNext_Click(sender, e);
			}
		}

		/// <summary>
		/// Runs on each key typed into the goods grid.
		/// </summary>
		private void dataGridGoods_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Pokud jde o Info místo je třeba obnovit pohled vnitřní Tabulky
			if (this.ftFormType == eFormType.ftInfoPlace)
			{
				// In place view, typing in the goods grid can move its row, so the detail grid is
				// refreshed.
				this.FilterDetailTable();
			}
		}

        
        /// <summary>
        /// Opens the user-functions dialog with the context it can find. If that dialog reports
        /// changed data, the form reloads.
        /// </summary>
        private void buttonUserFunctions_Click(object sender, System.EventArgs e)
        {
            // Created before the try block so the finally block can always dispose it.
            FormUserFunctions fUserFunctions = new FormUserFunctions();

            try
            {
                // Tells the functions dialog which screen opened it, "GoodsInfo" or
                // "StockItemSelect".
                fUserFunctions.sFormID = this.sFormID;
                if (this.GetGoodsRequest != null)
                {
                    // Batch IDs are passed only when the form was opened by a task with its own
                    // request.
                    fUserFunctions.sBatchID = this.GetGoodsRequest.GetParam("BatchID");
                    fUserFunctions.sBatchItemID = this.GetGoodsRequest.GetParam("BatchItemID");
                }

                // Goods and stock item IDs are sent only when a StockItem table was loaded and a
                // grid row is current.
                if (this.dataSetGoods.Tables.Contains("StockItem") && (this.dataGridGoods.CurrentRowIndex >= 0))
                {
                    // Place view keeps the goods in the main grid and the stock items in the
                    // detail grid.
                    if (this.ftFormType == eFormType.ftInfoPlace)
                    {
                        // In place view the grid lists the goods, and the detail grid the current
                        // goods' stock items.
                        fUserFunctions.sGoodsID = DataUtils.GetRowColumnValue(GUIUtils.DataGridActiveDataRow(this.dataGridGoods), "ID");
                        fUserFunctions.sStockItemID = DataUtils.GetRowColumnValue(GUIUtils.DataGridActiveDataRow(this.dataGridDetail), "ID");
                    }
                    else
                    {
                        // The goods ID comes from Goods row 0, while the stock item comes from the
                        // grid's current row in the StockItem view.
                        fUserFunctions.sGoodsID = this.dataSetGoods.Tables["Goods"].Rows[0]["ID"].ToString();
                        // The StockItem view is indexed by the grid's current row, because in
                        // these modes the main grid is bound to that table.
                        fUserFunctions.sStockItemID = this.dataSetGoods.Tables["StockItem"].DefaultView[this.dataGridGoods.CurrentRowIndex].Row["ID"].ToString();
                    }
                }

                // The form is hidden on desktop only.
                if (Comm.IsDesktopPC)
                {
                    // On desktop this form is hidden while the functions dialog is open, and is
                    // shown again in finally even if the dialog fails.
                    this.Hide();
                }

                // Modal, so nothing below runs until the functions dialog closes.
                fUserFunctions.ShowDialog();
                // A reload runs only when the functions dialog reports that data changed.
                if (fUserFunctions.bDataRefresh)
                    this.buttonReload_Click(this, null);
            }
            catch (Exception exc)
            {
                GUIUtils.ShowExceptionMessage(exc);
            }
            finally
            {
                // Disposed whether or not an error occurred.
                fUserFunctions.Dispose();		// Dispose vrací event handlery.

                if (Comm.IsDesktopPC)
                {
                    // Shown again here, after the dialog is disposed, on the same desktop check as
                    // the Hide.
                    this.Show();
                }
            }
        }
		#endregion


        #region Windows Form Designer generated code

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only when disposing is true, not during finalization.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base form then releases its own controls and handle.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGoodsInfo));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.textBoxBarcode = new System.Windows.Forms.TextBox();
			this.labelBarcode = new System.Windows.Forms.Label();
			this.buttonBack = new System.Windows.Forms.Button();
			this.buttonNext = new System.Windows.Forms.Button();
			this.buttonReload = new System.Windows.Forms.Button();
			this.panelInfo = new System.Windows.Forms.Panel();
			this.labelGoodsPack = new System.Windows.Forms.Label();
			this.labelPack = new System.Windows.Forms.Label();
			this.labelGoodsCount = new System.Windows.Forms.Label();
			this.labelStockCaption = new System.Windows.Forms.Label();
			this.labelGoodsName = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.dataGridGoods = new System.Windows.Forms.DataGrid();
			this.dataTable1 = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.dataColumn7 = new System.Data.DataColumn();
			this.dataGridTableStyleGoods = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridGoodsColumnName = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridGoodsColumnQuantity = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridGoodsColumnUnit = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridGoodsColumnCode = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridGoodsColumnUserDescription = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTableStyleStockItem = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridStockItemColumnQuantity1 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridStockItemColumnPlaceCode1 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridStockItemColumnSerialNumber = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridStockItemColumnExpireDate1 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridStockItemColumnPercent = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridStockItemColumnCharge = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridStockItemColumnBarcode = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridStockItemColumnExpire = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridStockItemColumnStock = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridStockItemColumnUserDescription = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataSetGoods = new System.Data.DataSet();
			this.dataTable2 = new System.Data.DataTable();
			this.dataColumn8 = new System.Data.DataColumn();
			this.dataColumn9 = new System.Data.DataColumn();
			this.dataColumn10 = new System.Data.DataColumn();
			this.dataColumn11 = new System.Data.DataColumn();
			this.dataColumn12 = new System.Data.DataColumn();
			this.dataColumn13 = new System.Data.DataColumn();
			this.dataColumn14 = new System.Data.DataColumn();
			this.dataSetDetail = new System.Data.DataSet();
			this.dataGridDetail = new System.Windows.Forms.DataGrid();
			this.dataGridTableStyleDetail = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumnQuantity2 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumnPlaceCode2 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumnExpireDate2 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumnPercent2 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumnCharge2 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumnBarcode = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumnExpireState2 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumnStockCode2 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumnSerialNumber2 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumnUserDescription2 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.buttonUserFunctions = new System.Windows.Forms.Button();
			this.panelInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetGoods)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetDetail)).BeginInit();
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
			// textBoxBarcode
			// 
			this.textBoxBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxBarcode.Location = new System.Drawing.Point(89, 387);
			this.textBoxBarcode.Name = "textBoxBarcode";
			this.textBoxBarcode.Size = new System.Drawing.Size(460, 23);
			this.textBoxBarcode.TabIndex = 0;
			// 
			// labelBarcode
			// 
			this.labelBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom)));
			this.labelBarcode.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.labelBarcode.Location = new System.Drawing.Point(4, 390);
			this.labelBarcode.Name = "labelBarcode";
			this.labelBarcode.Size = new System.Drawing.Size(88, 17);
			this.labelBarcode.Text = "Čárový kód:";
			// 
			// buttonBack
			// 
			this.buttonBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom)));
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
			this.buttonNext.Enabled = false;
			this.buttonNext.Location = new System.Drawing.Point(555, 415);
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.Size = new System.Drawing.Size(80, 36);
			this.buttonNext.TabIndex = 6;
			this.buttonNext.Text = "Další  >";
			this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
			// 
			// buttonReload
			// 
			this.buttonReload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.buttonReload.BackColor = System.Drawing.Color.FromArgb(128, 192, 255);
			this.buttonReload.Location = new System.Drawing.Point(134, 415);
			this.buttonReload.Name = "buttonReload";
			this.buttonReload.Size = new System.Drawing.Size(415, 36);
			this.buttonReload.TabIndex = 9;
			this.buttonReload.Text = "Obnovit";
			this.buttonReload.Click += new System.EventHandler(this.buttonReload_Click);
			// 
			// panelInfo
			// 
			this.panelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panelInfo.BackColor = System.Drawing.Color.FromArgb(0, 64, 192);
			this.panelInfo.Controls.Add(this.labelGoodsPack);
			this.panelInfo.Controls.Add(this.labelPack);
			this.panelInfo.Controls.Add(this.labelGoodsCount);
			this.panelInfo.Controls.Add(this.labelStockCaption);
			this.panelInfo.Controls.Add(this.labelGoodsName);
			this.panelInfo.Controls.Add(this.label9);
			this.panelInfo.Location = new System.Drawing.Point(3, 3);
			this.panelInfo.Name = "panelInfo";
			this.panelInfo.Size = new System.Drawing.Size(632, 45);
			// 
			// labelGoodsPack
			// 
			this.labelGoodsPack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.labelGoodsPack.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.labelGoodsPack.ForeColor = System.Drawing.Color.Yellow;
			this.labelGoodsPack.Location = new System.Drawing.Point(213, 29);
			this.labelGoodsPack.Name = "labelGoodsPack";
			this.labelGoodsPack.Size = new System.Drawing.Size(417, 20);
			// 
			// labelPack
			// 
			this.labelPack.ForeColor = System.Drawing.Color.White;
			this.labelPack.Location = new System.Drawing.Point(168, 29);
			this.labelPack.Name = "labelPack";
			this.labelPack.Size = new System.Drawing.Size(47, 15);
			this.labelPack.Text = "Balení:";
			this.labelPack.Visible = false;
			// 
			// labelGoodsCount
			// 
			this.labelGoodsCount.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.labelGoodsCount.ForeColor = System.Drawing.Color.Yellow;
			this.labelGoodsCount.Location = new System.Drawing.Point(71, 29);
			this.labelGoodsCount.Name = "labelGoodsCount";
			this.labelGoodsCount.Size = new System.Drawing.Size(96, 20);
			// 
			// labelStockCaption
			// 
			this.labelStockCaption.ForeColor = System.Drawing.Color.White;
			this.labelStockCaption.Location = new System.Drawing.Point(4, 29);
			this.labelStockCaption.Name = "labelStockCaption";
			this.labelStockCaption.Size = new System.Drawing.Size(70, 15);
			this.labelStockCaption.Text = "Na skladě:";
			// 
			// labelGoodsName
			// 
			this.labelGoodsName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.labelGoodsName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.labelGoodsName.ForeColor = System.Drawing.Color.Yellow;
			this.labelGoodsName.Location = new System.Drawing.Point(49, 0);
			this.labelGoodsName.Name = "labelGoodsName";
			this.labelGoodsName.Size = new System.Drawing.Size(581, 29);
			// 
			// label9
			// 
			this.label9.ForeColor = System.Drawing.Color.White;
			this.label9.Location = new System.Drawing.Point(4, 0);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(57, 16);
			this.label9.Text = "Název:";
			// 
			// dataGridGoods
			// 
			this.dataGridGoods.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridGoods.BackgroundColor = System.Drawing.Color.FromArgb(192, 224, 255);
			this.dataGridGoods.DataBindings.Add(new System.Windows.Forms.Binding("DataSource", this.dataTable1, "Name", true));
			this.dataGridGoods.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.dataGridGoods.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
			this.dataGridGoods.Location = new System.Drawing.Point(4, 50);
			this.dataGridGoods.Name = "dataGridGoods";
			this.dataGridGoods.RowHeadersVisible = false;
			this.dataGridGoods.Size = new System.Drawing.Size(631, 331);
			this.dataGridGoods.TabIndex = 11;
			this.dataGridGoods.TableStyles.Add(this.dataGridTableStyleGoods);
			this.dataGridGoods.TableStyles.Add(this.dataGridTableStyleStockItem);
			this.dataGridGoods.DoubleClick += new System.EventHandler(this.dataGridGoods_DoubleClick);
			this.dataGridGoods.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dataGridGoods_KeyPress);
			this.dataGridGoods.Click += new System.EventHandler(this.dataGridGoods_Click);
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
			// dataGridTableStyleGoods
			// 
			this.dataGridTableStyleGoods.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
                                                                                                                      this.dataGridGoodsColumnQuantity,
                                                                                                                      this.dataGridGoodsColumnUnit,
                                                                                                                      this.dataGridGoodsColumnUserDescription,
                                                                                                                      this.dataGridGoodsColumnCode,
                                                                                                                      this.dataGridGoodsColumnName});
			this.dataGridTableStyleGoods.MappingName = "Goods";
			// 
			// dataGridGoodsColumnName
			// 
			this.dataGridGoodsColumnName.Format = "";
			this.dataGridGoodsColumnName.FormatInfo = null;
			this.dataGridGoodsColumnName.HeaderText = "Název";
			this.dataGridGoodsColumnName.MappingName = "Name";
			this.dataGridGoodsColumnName.Width = 132;
			// 
			// dataGridGoodsColumnQuantity
			// 
			this.dataGridGoodsColumnQuantity.Format = "";
			this.dataGridGoodsColumnQuantity.FormatInfo = null;
			this.dataGridGoodsColumnQuantity.HeaderText = "Množ";
			this.dataGridGoodsColumnQuantity.MappingName = "Quantity";
			this.dataGridGoodsColumnQuantity.Width = 55;
			// 
			// dataGridGoodsColumnUnit
			// 
			this.dataGridGoodsColumnUnit.Format = "";
			this.dataGridGoodsColumnUnit.FormatInfo = null;
			this.dataGridGoodsColumnUnit.HeaderText = "Jedn";
			this.dataGridGoodsColumnUnit.MappingName = "Unit";
			this.dataGridGoodsColumnUnit.Width = 25;
			// 
			// dataGridGoodsColumnCode
			// 
			this.dataGridGoodsColumnCode.Format = "";
			this.dataGridGoodsColumnCode.FormatInfo = null;
			this.dataGridGoodsColumnCode.HeaderText = "Kód";
			this.dataGridGoodsColumnCode.MappingName = "Code";
			this.dataGridGoodsColumnCode.Width = 82;
			// 
			// dataGridGoodsColumnUserDescription
			// 
			this.dataGridGoodsColumnUserDescription.Format = "";
			this.dataGridGoodsColumnUserDescription.FormatInfo = null;
			this.dataGridGoodsColumnUserDescription.HeaderText = "Uživatelský popis";
			this.dataGridGoodsColumnUserDescription.MappingName = "UserDescription";
			this.dataGridGoodsColumnUserDescription.Width = 204;
			// 
			// dataGridTableStyleStockItem
			// 
			this.dataGridTableStyleStockItem.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
                                                                                                                          this.dataGridStockItemColumnQuantity1,
                                                                                                                          this.dataGridStockItemColumnPlaceCode1,
                                                                                                                          this.dataGridStockItemColumnUserDescription,
                                                                                                                          this.dataGridStockItemColumnSerialNumber,
                                                                                                                          this.dataGridStockItemColumnExpireDate1,
                                                                                                                          this.dataGridStockItemColumnPercent,
                                                                                                                          this.dataGridStockItemColumnExpire,
                                                                                                                          this.dataGridStockItemColumnCharge,
                                                                                                                          this.dataGridStockItemColumnBarcode,
                                                                                                                          this.dataGridStockItemColumnStock});
			this.dataGridTableStyleStockItem.MappingName = "StockItem";
			// 
			// dataGridStockItemColumnQuantity1
			// 
			this.dataGridStockItemColumnQuantity1.Format = "";
			this.dataGridStockItemColumnQuantity1.FormatInfo = null;
			this.dataGridStockItemColumnQuantity1.HeaderText = "Množství";
			this.dataGridStockItemColumnQuantity1.MappingName = "Quantity";
			this.dataGridStockItemColumnQuantity1.Width = 53;
			// 
			// dataGridStockItemColumnPlaceCode1
			// 
			this.dataGridStockItemColumnPlaceCode1.Format = "";
			this.dataGridStockItemColumnPlaceCode1.FormatInfo = null;
			this.dataGridStockItemColumnPlaceCode1.HeaderText = "Pozice";
			this.dataGridStockItemColumnPlaceCode1.MappingName = "PlaceCode";
			this.dataGridStockItemColumnPlaceCode1.NullText = "";
			this.dataGridStockItemColumnPlaceCode1.Width = 105;
			// 
			// dataGridStockItemColumnSerialNumber
			// 
			this.dataGridStockItemColumnSerialNumber.Format = "";
			this.dataGridStockItemColumnSerialNumber.FormatInfo = null;
			this.dataGridStockItemColumnSerialNumber.HeaderText = "Výrobní číslo";
			this.dataGridStockItemColumnSerialNumber.MappingName = "SerialNumber";
			this.dataGridStockItemColumnSerialNumber.NullText = "";
			this.dataGridStockItemColumnSerialNumber.Width = 120;
			// 
			// dataGridStockItemColumnExpireDate1
			// 
			this.dataGridStockItemColumnExpireDate1.Format = "";
			this.dataGridStockItemColumnExpireDate1.FormatInfo = null;
			this.dataGridStockItemColumnExpireDate1.HeaderText = "Trvanlivost";
			this.dataGridStockItemColumnExpireDate1.MappingName = "ExpireDate";
			this.dataGridStockItemColumnExpireDate1.NullText = "";
			this.dataGridStockItemColumnExpireDate1.Width = 72;
			// 
			// dataGridStockItemColumnPercent
			// 
			this.dataGridStockItemColumnPercent.Format = "";
			this.dataGridStockItemColumnPercent.FormatInfo = null;
			this.dataGridStockItemColumnPercent.HeaderText = "% trv";
			this.dataGridStockItemColumnPercent.MappingName = "ExpireRatio";
			this.dataGridStockItemColumnPercent.NullText = "";
			this.dataGridStockItemColumnPercent.Width = 42;
			// 
			// dataGridStockItemColumnCharge
			// 
			this.dataGridStockItemColumnCharge.Format = "";
			this.dataGridStockItemColumnCharge.FormatInfo = null;
			this.dataGridStockItemColumnCharge.HeaderText = "Šarže";
			this.dataGridStockItemColumnCharge.MappingName = "Charge";
			this.dataGridStockItemColumnCharge.NullText = "";
			// 
			// dataGridStockItemColumnBarcode
			// 
			this.dataGridStockItemColumnBarcode.Format = "";
			this.dataGridStockItemColumnBarcode.FormatInfo = null;
			this.dataGridStockItemColumnBarcode.HeaderText = "Čárový kód";
			this.dataGridStockItemColumnBarcode.MappingName = "BarCode";
			this.dataGridStockItemColumnBarcode.NullText = "";
			this.dataGridStockItemColumnBarcode.Width = 49;
			// 
			// dataGridStockItemColumnExpire
			// 
			this.dataGridStockItemColumnExpire.Format = "";
			this.dataGridStockItemColumnExpire.FormatInfo = null;
			this.dataGridStockItemColumnExpire.HeaderText = "PT";
			this.dataGridStockItemColumnExpire.MappingName = "ExpireRatioState";
			this.dataGridStockItemColumnExpire.NullText = "";
			this.dataGridStockItemColumnExpire.Width = 25;
			// 
			// dataGridStockItemColumnStock
			// 
			this.dataGridStockItemColumnStock.Format = "";
			this.dataGridStockItemColumnStock.FormatInfo = null;
			this.dataGridStockItemColumnStock.HeaderText = "Sklad";
			this.dataGridStockItemColumnStock.MappingName = "StockCode";
			this.dataGridStockItemColumnStock.Width = 40;
			// 
			// dataGridStockItemColumnUserDescription
			// 
			this.dataGridStockItemColumnUserDescription.Format = "";
			this.dataGridStockItemColumnUserDescription.FormatInfo = null;
			this.dataGridStockItemColumnUserDescription.HeaderText = "Uživatelský popis";
			this.dataGridStockItemColumnUserDescription.MappingName = "UserDescription";
			this.dataGridStockItemColumnUserDescription.NullText = "";
			this.dataGridStockItemColumnUserDescription.Width = 204;
			// 
			// dataSetGoods
			// 
			this.dataSetGoods.DataSetName = "Goods";
			this.dataSetGoods.Namespace = "";
			this.dataSetGoods.Prefix = "";
			this.dataSetGoods.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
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
			// dataSetDetail
			// 
			this.dataSetDetail.DataSetName = "StockInfo";
			this.dataSetDetail.Namespace = "";
			this.dataSetDetail.Prefix = "";
			this.dataSetDetail.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// dataGridDetail
			// 
			this.dataGridDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridDetail.BackgroundColor = System.Drawing.Color.FromArgb(192, 224, 255);
			this.dataGridDetail.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.dataGridDetail.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
			this.dataGridDetail.Location = new System.Drawing.Point(4, 124);
			this.dataGridDetail.Name = "dataGridDetail";
			this.dataGridDetail.RowHeadersVisible = false;
			this.dataGridDetail.Size = new System.Drawing.Size(631, 257);
			this.dataGridDetail.TabIndex = 16;
			this.dataGridDetail.TableStyles.Add(this.dataGridTableStyleDetail);
			this.dataGridDetail.Visible = false;
			// 
			// dataGridTableStyleDetail
			// 
			this.dataGridTableStyleDetail.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
                                                                                                                       this.dataGridTextBoxColumnQuantity2,
                                                                                                                       this.dataGridTextBoxColumnPlaceCode2,
                                                                                                                       this.dataGridTextBoxColumnUserDescription2,
                                                                                                                       this.dataGridTextBoxColumnExpireDate2,
                                                                                                                       this.dataGridTextBoxColumnPercent2,
                                                                                                                       this.dataGridTextBoxColumnCharge2,
                                                                                                                       this.dataGridTextBoxColumnBarcode,
                                                                                                                       this.dataGridTextBoxColumnExpireState2,
                                                                                                                       this.dataGridTextBoxColumnStockCode2,
                                                                                                                       this.dataGridTextBoxColumnSerialNumber2});
			this.dataGridTableStyleDetail.MappingName = "StockItem";
			// 
			// dataGridTextBoxColumnQuantity2
			// 
			this.dataGridTextBoxColumnQuantity2.Format = "";
			this.dataGridTextBoxColumnQuantity2.FormatInfo = null;
			this.dataGridTextBoxColumnQuantity2.HeaderText = "Množství";
			this.dataGridTextBoxColumnQuantity2.MappingName = "Quantity";
			this.dataGridTextBoxColumnQuantity2.Width = 53;
			// 
			// dataGridTextBoxColumnPlaceCode2
			// 
			this.dataGridTextBoxColumnPlaceCode2.Format = "";
			this.dataGridTextBoxColumnPlaceCode2.FormatInfo = null;
			this.dataGridTextBoxColumnPlaceCode2.HeaderText = "Pozice";
			this.dataGridTextBoxColumnPlaceCode2.MappingName = "PlaceCode";
			this.dataGridTextBoxColumnPlaceCode2.Width = 105;
			// 
			// dataGridTextBoxColumnExpireDate2
			// 
			this.dataGridTextBoxColumnExpireDate2.Format = "";
			this.dataGridTextBoxColumnExpireDate2.FormatInfo = null;
			this.dataGridTextBoxColumnExpireDate2.HeaderText = "Trvanlivost";
			this.dataGridTextBoxColumnExpireDate2.MappingName = "ExpireDate";
			this.dataGridTextBoxColumnExpireDate2.Width = 72;
			// 
			// dataGridTextBoxColumnPercent2
			// 
			this.dataGridTextBoxColumnPercent2.Format = "";
			this.dataGridTextBoxColumnPercent2.FormatInfo = null;
			this.dataGridTextBoxColumnPercent2.HeaderText = "% trv";
			this.dataGridTextBoxColumnPercent2.MappingName = "ExpireRatio";
			this.dataGridTextBoxColumnPercent2.Width = 42;
			// 
			// dataGridTextBoxColumnCharge2
			// 
			this.dataGridTextBoxColumnCharge2.Format = "";
			this.dataGridTextBoxColumnCharge2.FormatInfo = null;
			this.dataGridTextBoxColumnCharge2.HeaderText = "Šarže";
			this.dataGridTextBoxColumnCharge2.MappingName = "Charge";
			// 
			// dataGridTextBoxColumnBarcode
			// 
			this.dataGridTextBoxColumnBarcode.Format = "";
			this.dataGridTextBoxColumnBarcode.FormatInfo = null;
			this.dataGridTextBoxColumnBarcode.HeaderText = "Čárový kód";
			this.dataGridTextBoxColumnBarcode.MappingName = "BarCode";
			this.dataGridTextBoxColumnBarcode.Width = 100;
			// 
			// dataGridTextBoxColumnExpireState2
			// 
			this.dataGridTextBoxColumnExpireState2.Format = "";
			this.dataGridTextBoxColumnExpireState2.FormatInfo = null;
			this.dataGridTextBoxColumnExpireState2.HeaderText = "PT";
			this.dataGridTextBoxColumnExpireState2.MappingName = "ExpireRatioState";
			this.dataGridTextBoxColumnExpireState2.Width = 25;
			// 
			// dataGridTextBoxColumnStockCode2
			// 
			this.dataGridTextBoxColumnStockCode2.Format = "";
			this.dataGridTextBoxColumnStockCode2.FormatInfo = null;
			this.dataGridTextBoxColumnStockCode2.HeaderText = "Sklad";
			this.dataGridTextBoxColumnStockCode2.MappingName = "StockCode";
			this.dataGridTextBoxColumnStockCode2.Width = 40;
			// 
			// dataGridTextBoxColumnSerialNumber2
			// 
			this.dataGridTextBoxColumnSerialNumber2.Format = "";
			this.dataGridTextBoxColumnSerialNumber2.FormatInfo = null;
			this.dataGridTextBoxColumnSerialNumber2.HeaderText = "Výrobní číslo";
			this.dataGridTextBoxColumnSerialNumber2.MappingName = "SerialNumber";
			this.dataGridTextBoxColumnSerialNumber2.Width = 120;
			// 
			// dataGridTextBoxColumnUserDescription2
			// 
			this.dataGridTextBoxColumnUserDescription2.Format = "";
			this.dataGridTextBoxColumnUserDescription2.FormatInfo = null;
			this.dataGridTextBoxColumnUserDescription2.HeaderText = "Uživatelský popis";
			this.dataGridTextBoxColumnUserDescription2.MappingName = "UserDescription";
			// 
			// buttonUserFunctions
			// 
			this.buttonUserFunctions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonUserFunctions.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.buttonUserFunctions.Location = new System.Drawing.Point(90, 415);
			this.buttonUserFunctions.Name = "buttonUserFunctions";
			this.buttonUserFunctions.Size = new System.Drawing.Size(38, 36);
			this.buttonUserFunctions.TabIndex = 19;
			this.buttonUserFunctions.Text = "FN";
			this.buttonUserFunctions.Click += new System.EventHandler(this.buttonUserFunctions_Click);
			// 
			// FormGoodsInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(224)), ((System.Byte)(255)));
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Controls.Add(this.buttonUserFunctions);
			this.Controls.Add(this.dataGridDetail);
			this.Controls.Add(this.dataGridGoods);
			this.Controls.Add(this.panelInfo);
			this.Controls.Add(this.buttonReload);
			this.Controls.Add(this.buttonNext);
			this.Controls.Add(this.buttonBack);
			this.Controls.Add(this.textBoxBarcode);
			this.Controls.Add(this.labelBarcode);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Menu = this.mainMenu1;
			this.Name = "FormGoodsInfo";
			this.Text = "FENDANIA - Informace o skladové zásobě";
			this.Load += new System.EventHandler(this.FormGoodsInfo_Load);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormGoodsInfo_KeyUp);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormGoodsInfo_KeyDown);
			this.panelInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetGoods)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetDetail)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#endregion
	}
}
