/*
 * Shows the items of one batch, loaded from a server through Comm.comQI command requests, in one
 * of two modes. In info mode the list is read-only. In processing mode the user can receive goods
 * into the batch by scanning a barcode, picking a grid row or choosing from a catalog. The
 * constructor stores the batch ID and the mode, and Load styles the form for that mode before
 * doing the first load through the filter handler. ProcessBarcode chains server commands and modal
 * dialogs for stock, quantity and place, sends SetBatchItem and then reloads. Most server-calling
 * handlers disable the controls through GUISettings(false) and re-enable them in a finally block.
 * The fields for the batch row, the filter IDs and sStockItemID are shared between these methods.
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
    /// Formulář s informacemi o dávce.
    /// </summary>
    public class FormBatchesInfo : System.Windows.Forms.Form
    {
        /// <summary>
        /// Dokument, do kterého se zboží přijímá.
        /// </summary>
        private DataRow batch = null;
        /// <summary>
        /// Řádek, který byl vybrán v gridu.
        /// </summary>
        private int iCurrentRowIndex = 0;
        private System.ComponentModel.IContainer components;
        private MainMenu mainMenu1;
        private MenuItem menuItem1;
        private Button buttonBack;
        private Button buttonFinish;
        private Button buttonReload;
        private DataGrid dataGridBatchesInfo;
        private DataSet dataSetBatchesInfo;
        private DataGridTableStyle dataGridTableStyle1;
        private DataGridTextBoxColumn dataGridTextBoxColumnCode;
        private DataGridTextBoxColumn dataGridTextBoxColumnLeftQuantity;
        private DataGridTextBoxColumn dataGridTextBoxColumnQuantity;
        private DataGridTextBoxColumn dataGridTextBoxColumnName;
        private Label labelCode;
        private Label labelGoodsExpire;
        private Panel panelInfo;
        private Label label1;
        private Label labelDate;
        private Label labelPartner;
        private DataGridTextBoxColumn dataGridTextBoxColumnUnit;
        private Label label2;
        /// <summary>
        /// Recomputed from bit 1 of the batch's RequireBarCode value on each successful reload.
        /// While it is true, the Next button stays disabled and buttonNext_Click does nothing, so
        /// goods can only be entered by barcode or from the catalog.
        /// </summary>
        private bool bRequireGoodsBarCode;
        private TextBox textBoxBarcode;
        private Label labelBarcode;
        /// <summary>
        /// Filled from the PrepareBatchItem response in ProcessBarcode. The first row of its Goods
        /// table supplies the name, ID, unit, barcode quantity, place flag and series count of the
        /// goods being received.
        /// </summary>
        private DataSet dataSetGoods;
        private Button buttonNext;
        private Button buttonCatalog;
        private DataGridTextBoxColumn dataGridTextBoxColumnPlace;
        private Button buttonStock;
        private Button buttonFilter;
        private DataGridTextBoxColumn dataGridTextBoxRequiredQuantity;
        private Button buttonUserFunctions;
        private DataGridTextBoxColumn dataGridTextBoxColumnUserDescription;




        /// <summary>
        /// Identifikátor dávky, která
        /// se má zobrazit.
        /// </summary>
        private string sBatchID = "";

        /// <summary>
        /// Zda-li je tento formulář jenom
        /// informační nebo přímo pro zpracování
        /// dávky.
        /// </summary>
        private bool bFormInfoOnly = true;

        /// <summary>
        /// Zda-li zboží používá pozice.
        /// </summary>
        private bool bIsPlace = true;

        /// <summary>
        /// Poslední vybraný řádek.
        /// </summary>
        private int iLastSelectedRow = -1;
        /// <summary>
        /// Identifikátor filtru.
        /// </summary>
        private string sFilterID = "";

        /// <summary>
        /// Název filtru.
        /// </summary>
        private string sFilterName = "";

        /// <summary>
        /// Identifikátor dalšího filtru.
        /// </summary>
        private string sNextFilterID = "";

        /// <summary>
        /// Název dalšího filtru.
        /// </summary>
        private string sNextFilterName = "";

        /// <summary>
        /// Identifikátor aktuálního formuláře. 
        /// </summary>
        private string sFormID = "";
        /// <summary>
        /// Identifikátor aktuální zásoby. Nastavuje se
        /// po vybrání šarže.
        /// </summary>
        private string sStockItemID = "";
        /// <summary>
        /// Zda je povoleno přijímat nové zboží.
        /// </summary>
        private string sAllowedNewItem = "";
        /// <summary>
        /// Zda je povoleno přijímat větší množství.
        /// </summary>
        private string sAllowedBiggerQuantity = "";
        /// <summary>
        /// Prijímané množství.
        /// </summary>
        private string sDefaultQuantity = "";

        /// <summary>
        /// Maximální hodnota množství.
        /// </summary>
        private string sMaximumQuantity = "";
        /// <summary>
        /// Výběr zásoby.
        /// </summary>
        private string sStockItemSelection = "";
        /// <summary>
        /// Výběr pozice.
        /// </summary>
        private string sTargetPlaceSelection = "";

        /// <summary>
        /// Zobrazení informací o dávce.
        /// </summary>
        /// <param name="BatchID">Identifikátor dávky.</param>
        /// <param name="InfoOnly">Zda-li je formulář jenom informační nebo přímo
        /// pro zpracování.</param>
        public FormBatchesInfo(string BatchID, bool InfoOnly)
        {
            // identifikátor dávky
            sBatchID = BatchID;
            // The mode decides the colours and visible buttons in Load, the OnlyNotDelivered flag
            // sent on reload, the label shown for the document code, and whether Back simply
            // closes the form or first breaks the batch on the server.
            bFormInfoOnly = InfoOnly;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // nastavení roylelů datové mřížky
            GUIUtils.DataGridSettings(dataGridBatchesInfo);
        }


        /// <summary>
        /// Nastavení stavu tlačítek.
        /// </summary>
        /// <param name="Enable"></param>
        private void GUISettings(bool Enable)
        {
            // The same Enable value drives every control, so a running request leaves nothing
            // clickable and a second request cannot start on top of it. The Stock and Next buttons
            // add their own extra conditions.
            GUIUtils.ControlSetEnabled(buttonFilter, Enable);

            GUIUtils.ControlSetEnabled(buttonFinish, Enable);

            // Stock also needs at least one grid record, because its handler reads the IDs of the
            // current Item row.
            GUIUtils.ControlSetEnabled(buttonStock, Enable && GUIUtils.DataGridIsRecords(dataGridBatchesInfo));

            GUIUtils.ControlSetEnabled(buttonBack, Enable);
            GUIUtils.ControlSetEnabled(buttonUserFunctions, Enable);

            GUIUtils.ControlSetEnabled(buttonReload, Enable);

            // Next additionally needs records and must not be blocked by the barcode requirement.
            // bRequireGoodsBarCode holds the value from the last reload, so calling this after a
            // reload picks up the new requirement.
            GUIUtils.ControlSetEnabled(buttonNext, Enable &&
                GUIUtils.DataGridIsRecords(dataGridBatchesInfo) &&
                !bRequireGoodsBarCode);

            // The barcode box is enabled even in info mode, where Load has made it invisible.
            GUIUtils.ControlSetEnabled(textBoxBarcode, Enable);
            // Focus goes back to the barcode box each time the controls are re-enabled, so the
            // next scan or typed code lands there.
            if (Enable) GUIUtils.TextBoxSetFocus(textBoxBarcode);
        }

        /// <summary>
        /// Inicializace systému, nastavení a načtení
        /// seznamu dokladů.
        /// </summary>
        private void FormBatchesInfo_Load(object sender, System.EventArgs e)
        {
            // nastavení umístění formuláře
            GUIUtils.FormSetSize(this);


            // Processing mode is the else branch. The two branches differ in their colours, title,
            // sFormID, visible buttons and grid size.
            if (bFormInfoOnly)
            {
                // informační formulář
                BackColor = Color.FromArgb(192, 224, 255);
                Text = "QI - Informace o dávce";
                // sFormID is passed as the second argument to CreateCommandRequest by reload,
                // ProcessBarcode, Back and Finish, and to the user-functions form. The server
                // therefore receives "BatchInfo" here and "BatchProcessing" in the other branch.
                sFormID = "BatchInfo";
                panelInfo.BackColor = Color.FromArgb(0, 64,192);

                // datová mřížka
                dataGridBatchesInfo.BackgroundColor = Color.FromArgb(192, 224, 255);

                // tlačítka
                buttonFinish.Visible = false;
                // The barcode input, Next, Catalog and Finish are hidden because info mode never
                // processes items. Stock is shown in their place to display the stock of the
                // selected goods.
                labelBarcode.Visible = false;
                textBoxBarcode.Visible = false;
                buttonNext.Visible = false;
                buttonCatalog.Visible = false;
                buttonStock.Visible = true;

                // The grid takes over the strip freed by the hidden barcode row. With the designer
                // height of 330 starting at y 38, the new height is 374 and the bottom edge sits
                // at 412, just above the buttons at y 415.
                dataGridBatchesInfo.Height = dataGridBatchesInfo.Height + 44;

                // A width of 0 hides the position column in info mode while its mapping stays in
                // the table style.
                dataGridTextBoxColumnPlace.Width = 0;
            }
            else
            {
                // preparácní formulář
                BackColor = Color.FromArgb(255, 192, 192);
                Text = "QI - Zpracování dávky";
                sFormID = "BatchProcessing";
                // In processing mode the Next and Catalog buttons and the barcode box become
                // visible. Stock is hidden, so its GUISettings enabling has no visible effect.
                panelInfo.BackColor = System.Drawing.Color.IndianRed;

                // datová mřížka
                dataGridBatchesInfo.BackgroundColor = Color.FromArgb(255, 192, 192);

                // tlačítka
                buttonFinish.Visible = true;
                labelBarcode.Visible = true;
                textBoxBarcode.Visible = true;
                buttonNext.Visible = true;
                buttonStock.Visible = false;
                buttonCatalog.Visible = true;
            }

            // The first load goes through the filter handler. sNextFilterID is still empty at this
            // point, so sFilterID becomes "" and the server's response then supplies the current
            // and next filter.
            buttonFilter_Click(sender, null);
        }

        /// <summary>
        /// Načtení seznamu dávek.
        /// </summary>
        private void buttonReload_Click(object sender, System.EventArgs e)
        {
            // Controls stay disabled for the whole request. The outer finally turns them back on
            // after both success and a handled failure.
            GUISettings(false);
            try
            {

                try
                {
                    // vytvoří požadavek
                    CommandRequest request = Comm.comQI.CreateCommandRequest("GetBatchItems", sFormID);
                    // The filter ID is sent on every reload. It is only changed by the filter
                    // button or by the FilterID column of a response.
                    request.FilterID = sFilterID;
                    request.SetParam("BatchID", sBatchID);
                    // Processing mode asks only for items not yet fully delivered ("1"), while
                    // info mode asks for all items ("0").
                    request.SetParam("OnlyNotDelivered", bFormInfoOnly ? "0" : "1");

                    // vykonání
                    GUIUtils.DataGridSetDataSource(request.Execute(), dataGridBatchesInfo, dataSetBatchesInfo,
                        "Item");

                    // When the response carries no FilterID column, the previous filter IDs and
                    // button caption are kept unchanged. Only row 0 of Response is read.
                    if (dataSetBatchesInfo.Tables["Response"].Columns.Contains("FilterID"))
                    {
                        sFilterID = dataSetBatchesInfo.Tables["Response"].Rows[0]["FilterID"].ToString();
                        sFilterName = dataSetBatchesInfo.Tables["Response"].Rows[0]["FilterName"].ToString();
                        // Storing the next filter lets the filter button cycle. For example, a
                        // response with FilterID "A" and NextFilterID "B" makes the next click
                        // send "B", and that response names the following filter.
                        sNextFilterID = dataSetBatchesInfo.Tables["Response"].Rows[0]["NextFilterID"].ToString();
                        sNextFilterName = dataSetBatchesInfo.Tables["Response"].Rows[0]["NextFilterName"].ToString();

                        buttonFilter.Text = sFilterName;
                    }

                    // načtení dokladu
                    batch = DataUtils.GetTableDataRow(dataSetBatchesInfo, "Batch", 0);
                    // When no Batch row comes back, the labels and bRequireGoodsBarCode keep
                    // whatever they showed before.
                    if (batch != null)
                    {
                        // vyplnění údajů
                        if (bFormInfoOnly)
                            labelCode.Text = DataUtils.GetRowColumnValue(batch, "Code");
                        else
                            labelCode.Text = DataUtils.GetRowColumnValue(batch, "TargetDocumentCode");

                        labelPartner.Text = DataUtils.GetRowColumnValue(batch, "SubjectName");

                        labelDate.Text = DataUtils.GetRowColumnValue(batch, "DateRealize");

                        // The expire ratio label shows the batch's ExpireRatio. ProcessBarcode
                        // sends the same value with GetGoods.
                        labelGoodsExpire.Text = DataUtils.GetRowColumnValue(batch, "ExpireRatio");

                        // zda-li je vyžadován čárový kód zboží
                        bRequireGoodsBarCode = (DataUtils.GetRowColumnValueToInt(batch, "RequireBarCode") & 1) == 1;
                    }
                }
                catch (Exception x)
                {
                    // vyprázdnění datasetu
                    batch = null;
                    // After a failed load the batch row, the labels and the whole dataset are
                    // cleared, so no items from an earlier batch or filter remain on screen.
                    labelCode.Text = "*** nenalezeno ***";
                    labelPartner.Text = "";
                    labelDate.Text = "";
                    labelGoodsExpire.Text = "";
                    dataSetBatchesInfo.Clear();

                    GUIUtils.ShowExceptionMessage(x);
                }
            }
            finally
            {
                // Re-enabling also re-evaluates Next and Stock against the freshly loaded grid and
                // barcode flag.
                GUISettings(true);
            }
        }
        /// <summary>
        /// Zpracování čárového kódu.
        /// </summary>
        /// <param name="ReadBarCode">Načtený čárový kód.</param>
        /// <param name="ReadGoodsID">Identifikátor zboží v dávce.</param>
        private void ProcessBarcode(string ReadBarCode, string ReadGoodsID, string ReadBatchItemID)
        {
            // There are three entry points. A scanned barcode comes with null IDs, Next passes a
            // goods ID and batch item ID, and Catalog passes only a goods ID. Every early return
            // still passes through the finally block below.
            GUISettings(false);
            try
            {
                try
                {
                    // uložení indexu aktuálního řádku
                    iCurrentRowIndex = dataGridBatchesInfo.CurrentRowIndex;

                    // When the connection is down, nothing is sent and the method only toggles the
                    // controls off and back on.
                    if (Comm.comQI.Connected)
                    {
                        // nastavení práv uživatele
                        sAllowedNewItem = DataUtils.GetRowColumnValue(batch, "AllowedNewItem");
                        sAllowedBiggerQuantity = DataUtils.GetRowColumnValue(batch, "AllowedBiggerQuantity");
                        sDefaultQuantity = DataUtils.GetRowColumnValue(batch, "DefaultQuantity");
                        sMaximumQuantity = DataUtils.GetRowColumnValue(batch, "MaximumQuantity");
                        sStockItemSelection = DataUtils.GetRowColumnValue(batch, "StockItemSelection");
                        sTargetPlaceSelection = DataUtils.GetRowColumnValue(batch, "TargetPlaceSelection");

                        // aktuální zásoba je prozatím prázdná
                        sStockItemID = "";

                        string sUnit = "";
                        string sBatchItemID = "";
                        string sLeftQuantity = "";
                        string sTargetPlaceID = "";

                        string sGoodsName = "";

                        string sGoodsID = "";

                        string sBarCode = "";

                        string sExpireDate = "";
                        string sExpireRatio = "";
                        string sExpireRatioState = "";

                        string sCharge = "";

                        string sSerialNumber = "";
                        string sBarCodeQuantity = "";

                        string sSeriesID = "";

                        int iSeries = 0;

                        string sQuantity = "";

                        DialogResult dResult = DialogResult.Cancel;

                        CommandResponse prepareResponse = null;
                        // A barcode is first sent to the server as ProcessBarCode. The NextStep
                        // parameter of the response decides whether preparation, the user
                        // functions or an error follows.
                        if (!string.IsNullOrEmpty(ReadBarCode))
                        {
                            CommandRequest processBarCode = Comm.comQI.CreateCommandRequest("ProcessBarCode", sFormID);
                            processBarCode.SetParam("BatchID", sBatchID);
                            processBarCode.SetParam("BarCode", ReadBarCode);
                            processBarCode.Execute();

                            switch (processBarCode.Response.GetParam("NextStep"))
                            {
                                // The response is reused only when its own Command is
                                // PrepareBatchItem. Otherwise prepareResponse stays null and a
                                // separate PrepareBatchItem request carrying the barcode is sent
                                // below.
                                case "PrepareBatchItem":
                                    if (processBarCode.Response.Command == "PrepareBatchItem")
                                    {
                                        prepareResponse = processBarCode.Response;
                                    }
                                    break;
                                case "UserFunctions":
                                    // The response is passed as the sender so the user-functions
                                    // form can take EntityID, ObjectID and AllowFunctionID from
                                    // it. Returning here skips item processing, but the controls
                                    // are still re-enabled.
                                    buttonUserFunctions_Click(processBarCode.Response, null);
                                    return;
                                // Any other NextStep, including an empty one, is raised as an
                                // error and reported by the catch block below.
                                default: throw new Exception("Čárový kód nebylo možné zpracovat!");
                            }
                        }

                        // The Next and Catalog paths arrive with a null barcode and always take
                        // this branch. The barcode path takes it only when ProcessBarCode did not
                        // already return a prepared item.
                        if (prepareResponse == null || prepareResponse.Command != "PrepareBatchItem")
                        {
                            // vytvoření požadavku
                            CommandRequest prepareRequest = Comm.comQI.CreateCommandRequest("PrepareBatchItem", sFormID);

                            // přípravné parametry
                            prepareRequest.SetParam("BatchID", System.Convert.ToString(batch["ID"]));
                            prepareRequest.SetParam("BatchItemID", ReadBatchItemID);
                            prepareRequest.SetParam("BarCode", ReadBarCode);
                            prepareRequest.SetParam("GoodsID", ReadGoodsID);

                            // vykonání požadavku
                            prepareResponse = prepareRequest.Execute();
                        }

                        // The goods data of the response is loaded into dataSetGoods. The code
                        // reads row 0 of its Goods table as the goods being received.
                        prepareResponse.SetDataSet(dataSetGoods);

                        // načtení položky zboží
                        DataRow goods = dataSetGoods.Tables["Goods"].Rows[0];

                        // získání potřebných parametrů
                        sGoodsName = DataUtils.GetRowColumnValue(goods, "Name");

                        sGoodsID = DataUtils.GetRowColumnValue(goods, "ID");

                        sUnit = DataUtils.GetRowColumnValue(goods, "Unit");
                        sBarCodeQuantity = DataUtils.GetRowColumnValue(goods, "BarCodeQuantity");
                        // Only the exact string "1" counts as using positions. The flag is
                        // forwarded to the stock selection form.
                        bIsPlace = DataUtils.GetRowColumnValue(goods, "IsPlace") == "1";

                        sBatchItemID = prepareResponse.GetParam("BatchItemID");
                        sLeftQuantity = prepareResponse.GetParam("LeftQuantity");

                        // An empty BatchItemID means the goods are not in the batch. An
                        // AllowedNewItem of "0" refuses them and "1" asks for confirmation, while
                        // any other value lets them through without asking.
                        if (sBatchItemID == "")
                        {
                            // zdali je povoleno přijímat nové zboží
                            if (sAllowedNewItem == "0")
                            {
                                GUIUtils.ShowErrorDialog("Zboží se v této dávce nevyskytuje");
                                return;
                            }
                            else if (sAllowedNewItem == "1")
                            {
                                if (!GUIUtils.ShowConfirmDialog(string.Concat("Zboží \"", sGoodsName, "\" ", "není v dávce obsaženo.\nChcete přesto zboží přidat do dávky?"), this))
                                    return;
                            }
                        }

                        // Selection mode "1" makes the user choose an existing stock item. The
                        // series, source place and barcode quantity come from the prepare
                        // response, and the expire ratio comes from the batch.
                        if (sStockItemSelection == "1")
                        {
                            // nutno vybrat zásobu
                            CommandRequest goodsRequest = Comm.comQI.CreateCommandRequest("GetGoods");
                            goodsRequest.SetParam("BatchID", sBatchID);
                            goodsRequest.SetParam("BatchItemID", sBatchItemID);
                            goodsRequest.SetParam("GoodsID", sGoodsID);
                            goodsRequest.SetParam("SeriesID", prepareResponse.GetParam("SeriesID"));
                            goodsRequest.SetParam("PlaceID", prepareResponse.GetParam("SourcePlaceID"));
                            goodsRequest.SetParam("BarCodeQuantity", prepareResponse.GetParam("BarCodeQuantity"));
                            goodsRequest.SetParam("ExpireRatio", DataUtils.GetRowColumnValue(batch, "ExpireRatio"));

                            // vybrání zásoby
                            sStockItemID = GetSeriesGoodsID(goodsRequest,
                                (DataUtils.GetRowColumnValueToInt(batch, "RequireBarCode") & 4) == 4, sLeftQuantity);
                            if (sStockItemID == "") return;

                            // načtení řady a nastavení potřebných parametrů
                            sBarCode = goodsRequest.Response.GetParam("BarCode");
                            sExpireDate = goodsRequest.Response.GetParam("ExpireDate");
                            sExpireRatio = goodsRequest.Response.GetParam("ExpireRatio");
                            sExpireRatioState = goodsRequest.Response.GetParam("ExpireRatioState");

                            sCharge = goodsRequest.Response.GetParam("Charge");

                            sSerialNumber = goodsRequest.Response.GetParam("SerialNumber");

                            sQuantity = goodsRequest.Response.GetParam("Quantity");
                        }

                        // Selection mode "2" is for receiving new stock of series-tracked goods.
                        // Its details come either from the server or from FormCreateStock.
                        if (sStockItemSelection == "2")
                        {
                            try
                            {
                                if (dataSetGoods.Tables["Goods"].Columns.Contains("Series"))
                                    iSeries = System.Convert.ToInt16(dataSetGoods.Tables["Goods"].Rows[0]["Series"].ToString());
                                else iSeries = 0;
                            }
                            catch { iSeries = 0; }

                            if (iSeries > 0)
                            {
                                // vyzkouší jestli klient dodal ID šarže
                                // pokud ano, pokračuje se dál
                                sSeriesID = prepareResponse.GetParam("SeriesID");
                                // When the prepare response already names a series, its stock
                                // details are fetched from the server with CheckRequired "0".
                                // Otherwise the user fills them in through FormCreateStock.
                                if (!string.IsNullOrEmpty(sSeriesID))
                                {
                                    // načtení údajů o zásobě šarže
                                    DataSet stockItemData = new DataSet();
                                    CommandRequest stockItemRequest = Comm.comQI.CreateCommandRequest("GetStockItemNew", "StockItemCreate");
                                    stockItemRequest.SetParam("BatchID", sBatchID);
                                    stockItemRequest.SetParam("GoodsID", sGoodsID);
                                    stockItemRequest.SetParam("SeriesID", sSeriesID);
                                    stockItemRequest.SetParam("CheckRequired", "0");
                                    stockItemRequest.Execute().SetDataSet(stockItemData);

                                    // načtení potřebných parametrů
                                    DataRow stockItem = DataUtils.GetTableDataRow(stockItemData, "StockItem", 0);
                                    sBarCode = DataUtils.GetRowColumnValue(stockItem, "BarCode");
                                    sSerialNumber = DataUtils.GetRowColumnValue(stockItem, "SerialNumber");
                                    sExpireDate = DataUtils.GetRowColumnValue(stockItem, "ExpireDate");
                                    sExpireRatio = DataUtils.GetRowColumnValue(stockItem, "ExpireRatio");
                                    sExpireRatioState = DataUtils.GetRowColumnValue(stockItem, "ExpireRatioState");
                                    sCharge = DataUtils.GetRowColumnValue(stockItem, "Charge");
                                }
                                else
                                {
                                    // zobrazí se formulář
                                    FormCreateStock xForm = new FormCreateStock();
                                    try
                                    {
                                        xForm.iSeries = iSeries;
                                        xForm.sName = sGoodsName;
                                        xForm.sBatchID = sBatchID;
                                        xForm.sBatchItemID = sBatchItemID;
                                        xForm.sGoodsID = sGoodsID;

                                        // On a desktop PC this form is hidden while the dialog is
                                        // open and shown again in the finally block. Each dialog
                                        // helper in this class uses the same pattern.
                                        if (Comm.IsDesktopPC)
                                            Hide();

                                        // On OK the dialog's values and its series ID are copied
                                        // out. Any other result ends processing, and the finally
                                        // block still disposes the dialog and shows the form
                                        // again.
                                        dResult = xForm.ShowDialog();
                                        if (dResult == DialogResult.OK)
                                        {
                                            sBarCode = xForm.sBarCode;
                                            sExpireDate = xForm.sExpireDate;
                                            sExpireRatio = xForm.sExpireRatio;
                                            sExpireRatioState = xForm.sExpireRatioState;
                                            sSerialNumber = xForm.sSerialNumber;
                                            sCharge = xForm.sCharge;
                                            sSeriesID = xForm.sSeriesID;
                                        }
                                        else
                                        {
                                            // nebude se pokračovat...
                                            return;
                                        }
                                    }
                                    finally
                                    {
                                        xForm.Dispose();

                                        if (Comm.IsDesktopPC)
                                            Show();
                                    }
                                }
                            }
                        }

                        // získání množství
                        string sSelectedQuantity = GetGoodsQuantity(sGoodsID, sBatchItemID, sGoodsName, sUnit, sBarCodeQuantity, sLeftQuantity, sAllowedBiggerQuantity,
                            sDefaultQuantity, sMaximumQuantity, sBarCode, sExpireDate, sExpireRatio, sExpireRatioState, sCharge, sQuantity, sSerialNumber, FormSelection.eSelectionType.stIn);
                        // An empty result means the quantity dialog was cancelled, so nothing is
                        // sent to the server.
                        if (sSelectedQuantity == "") return;

                        // zda-li se má vybírat pozice
                        if (sTargetPlaceSelection == "1")
                        {
                            // A target place is asked for only when TargetPlaceSelection is "1".
                            // Otherwise sTargetPlaceID stays "" and is sent empty.
                            sTargetPlaceID = GetTargetPlaceID(sGoodsName, sGoodsID, sBatchID, sBatchItemID,
                                (DataUtils.GetRowColumnValueToInt(batch, "RequireBarCode") & 4) == 4);
                            // "-1" is the cancel marker returned by GetTargetPlaceID, which keeps
                            // a cancel distinct from an empty place ID.
                            if (sTargetPlaceID == "-1") return;
                        }

                        // provedení procedury
                        CommandRequest request = Comm.comQI.CreateCommandRequest("SetBatchItem", sFormID);

                        // přípravné parametry
                        request.SetParam("BatchID", sBatchID);
                        // Values from steps that were skipped are still sent as empty strings,
                        // because every local variable starts as "".
                        request.SetParam("BatchItemID", sBatchItemID);
                        request.SetParam("GoodsID", sGoodsID);
                        request.SetParam("StockItemID", sStockItemID);
                        request.SetParam("Quantity", sSelectedQuantity);
                        request.SetParam("TargetPlaceID", sTargetPlaceID);
                        request.SetParam("BarCode", sBarCode);
                        request.SetParam("SerialNumber", sSerialNumber);
                        request.SetParam("ExpireDate", sExpireDate);
                        request.SetParam("Charge", sCharge);
                        request.SetParam("SeriesID", sSeriesID);

                        // vykonání požadavku
                        request.Execute();

                        // znovunačtení seznamu
                        buttonReload_Click(this, null);
                    }
                }
                catch (Exception x)
                {
                    // Any failure in the request chain, including an unhandled NextStep, is shown
                    // to the user and the method ends without reloading.
                    GUIUtils.ShowExceptionMessage(x);
                }
            }
            finally
            {
                // This runs on every exit, including the early returns. A successful run has
                // already called GUISettings(true) once through the reload.
                GUISettings(true);
            }
        }

        /// <summary>
        /// Vrací identifikátor zboží ze šarží.
        /// </summary>
        /// <param name="getGoodsRequest">Příprava požadavku z metody GetGoods.</param>
        private string GetSeriesGoodsID(CommandRequest getGoodsRequest, bool RequirePlaceBarCode, string sBatchLeftQuantity)
        {
            // Returns the ID of the chosen stock item, or "" when the dialog is not confirmed with
            // OK. The GetGoods request is built by the caller and handed to the form unexecuted.
            FormGoodsInfo xForm = new FormGoodsInfo(getGoodsRequest, RequirePlaceBarCode);
            try
            {
                xForm.ftFormType = FormGoodsInfo.eFormType.ftSelectGoods;
                xForm.sLeftQuantity = sBatchLeftQuantity;
                // The last selected row is passed in and read back after OK, so the next selection
                // in this form's lifetime starts at the same row.
                xForm.iLastSelectedRow = this.iLastSelectedRow;
                xForm.bIsPlace = this.bIsPlace;

                // nastavení umístění formuláře
                if (Comm.IsDesktopPC)
                    Hide();

                if (xForm.ShowDialog() == DialogResult.OK)
                {
                    iLastSelectedRow = xForm.iLastSelectedRow;
                    return xForm.sSelectedGoodsID;
                }
                else return "";
            }
            finally
            {
                xForm.Dispose();

                if (Comm.IsDesktopPC)
                    Show();
            }
        }

        /// <summary>
        /// Vrací identifikátor pozice.
        /// </summary>
        /// <param name="sName"></param>
        /// <param name="sGoodsID"></param>
        /// <param name="sBatchID"></param>
        /// <param name="sBatchItemID"></param>
        private string GetTargetPlaceID(string sName, string sGoodsID, string sBatchID, string sBatchItemID, bool bRequirePlaceBarCode)
        {
            // Returns the chosen place ID, or "-1" when the dialog is not confirmed with OK.
            FormGetPlaces xForm = new FormGetPlaces(bRequirePlaceBarCode);
            try
            {
                // parametry pro formulář
                xForm.sOriginPlaceSelect = "TargetPlaceSelect";
                xForm.sGoodsID = sGoodsID;
                xForm.sBatchID = sBatchID;
                xForm.sBatchItemID = sBatchItemID;
                // The batch kind is always sent empty from this form.
                xForm.sBatchKindID = "";
                xForm.sGoodsName = sName;
                // Passes the stock item chosen earlier in the same ProcessBarcode run. It is empty
                // unless stock selection mode "1" picked one.
                xForm.sStockItemID = this.sStockItemID;

                // nastavení umístění formuláře
                if (Comm.IsDesktopPC)
                    Hide();

                // zobrazí se formulář pro výběr pozice
                if (xForm.ShowDialog() == DialogResult.OK)
                {
                    return xForm.sPlaceID;
                }
                else return "-1";
            }
            finally
            {
                xForm.Dispose();

                if (Comm.IsDesktopPC)
                    Show();
            }
        }

        /// <summary>
        /// Vrací množství.
        /// </summary>
        /// <param name="sGoodsID"></param>
        /// <param name="sBatchItemID"></param>
        /// <param name="sName"></param>
        /// <param name="sUnit"></param>
        /// <param name="sBarCodeQuantity"></param>
        /// <param name="sBatchLeftQuantity"></param>
        /// <param name="sAllowedBiggerQuantity"></param>
        /// <param name="sDefaultQuantity"></param>
        /// <param name="sMaximumQuantity"></param>
        /// <param name="sBarCode"></param>
        /// <param name="sExpireDate"></param>
        /// <param name="sExpireRatio"></param>
        /// <param name="sExpireRatioState"></param>
        /// <param name="sCharge"></param>
        /// <param name="sQuantity"></param>
        /// <param name="sSerialNumber"></param>
        /// <param name="stSelectionType">Typ výběru.</param>
        private string GetGoodsQuantity(string sGoodsID, string sBatchItemID, string sName, string sUnit, string sBarCodeQuantity, string sBatchLeftQuantity, string sAllowedBiggerQuantity, 
            string sDefaultQuantity, string sMaximumQuantity, string sBarCode, string sExpireDate, string sExpireRatio, string sExpireRatioState, string sCharge,
            string sQuantity, string sSerialNumber, FormSelection.eSelectionType stSelectionType)
        {
            // Hands all known item and stock values to FormSelection. It returns the entered
            // quantity as text, or "" when the dialog is not confirmed with OK.
            FormSelection xForm = new FormSelection();
            try
            {
                // parametry pro formulář
                xForm.sName = sName;
                xForm.sUnit = sUnit;
                xForm.sBatchLeftQuantity = sBatchLeftQuantity;
                xForm.sBarcodeQuantity = sBarCodeQuantity;
                // ProcessBarcode always calls this with the incoming selection type stIn.
                xForm.stSelectionType = stSelectionType;
                xForm.sAllowedBiggerQuantity = sAllowedBiggerQuantity;
                xForm.sDefaultQuantity = sDefaultQuantity;
                xForm.sMaximumQuantity = sMaximumQuantity;
                xForm.sBarCode = sBarCode;

                xForm.sExpireDate = sExpireDate;
                xForm.sExpireRatio = sExpireRatio;
                xForm.sExpireRatioState = sExpireRatioState;

                xForm.sCharge = sCharge;
                xForm.sQuantity = sQuantity;

                xForm.sSerialNumber = sSerialNumber;
                xForm.sGoodsID = sGoodsID;
                // sStockItemID and sBatchID come from the form's fields, while the other values
                // come from the parameters.
                xForm.sStockItemID = this.sStockItemID;

                xForm.sBatchID = this.sBatchID;
                xForm.sBatchItemID = sBatchItemID;

                // nastavení umístění
                if (Comm.IsDesktopPC)
                    Hide();

                if (xForm.ShowDialog() == DialogResult.OK)
                {
                    return xForm.sSelectedQuantity;
                }
                else return "";
            }
            finally
            {
                xForm.Dispose();
                if (Comm.IsDesktopPC)
                    Show();
            }
        }

        /// <summary>
        /// Stisknutí klávsecy Zpět, Back - zavře formulář.
        /// </summary>
        private void buttonBack_Click(object sender, System.EventArgs e)
        {
            // Info mode closes with Abort right away. Processing mode asks first, sends
            // BreakBatch, and closes with OK only after that request succeeds. A failed request
            // leaves the form open.
            if (bFormInfoOnly)
            {
                // ukončí formulář
                DialogResult = DialogResult.Abort;
            }
            else
            {
                // zeptá se, zda-li chce přerušit zpracování dávky
                if (GUIUtils.ShowConfirmDialog("Opravdu chcete přerušit zpracování dávky?", this))
                {
                    // Controls are disabled only after the confirmation, so a refused confirmation
                    // leaves the form untouched.
                    GUISettings(false);
                    try
                    {
                        try
                        {
                            // nastaví dávku jako nezpracovanou
                            CommandRequest request = Comm.comQI.CreateCommandRequest("BreakBatch", sFormID);
                            request.SetParam("BatchID", sBatchID);
                            request.Execute();

                            // ukončí formulář
                            DialogResult = DialogResult.OK;
                        }
                        catch (Exception x)
                        {
                            GUIUtils.ShowExceptionMessage(x);
                        }
                    }
                    finally
                    {
                        GUISettings(true);
                    }
                }
            }
        }

        /// <summary>
        /// Ukončení zpracování dokladu.
        /// </summary>
        private void buttonFinish_Click(object sender, System.EventArgs e)
        {
            // The confirmation comes before any request. The form closes with OK only when the
            // FinishBatch request succeeds, and otherwise the error is shown and the form stays
            // open.
            if (GUIUtils.ShowConfirmDialog("Opravdu chcete uzavřít dávku?", this))
            {
                GUISettings(false);
                try
                {
                    try
                    {
                        // uzavře dávku
                        CommandRequest request = Comm.comQI.CreateCommandRequest("FinishBatch", sFormID);
                        request.SetParam("BatchID", sBatchID);
                        request.Execute();

                        // ukončí formulář
                        DialogResult = DialogResult.OK;
                    }
                    catch (Exception x)
                    {
                        GUIUtils.ShowExceptionMessage(x);
                    }
                }
                finally
                {
                    GUISettings(true);
                }
            }
        }


        /// <summary>
        /// Vyřeší se zde ukončování formuláře.
        /// </summary>
        private void FormBatchesInfo_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A Cancel result is reset to None and handled by the Back logic, so processing mode
            // asks and breaks the batch. OK and Abort, set by Back and Finish, let the close go
            // on. Any other result resets the value and cancels the close.
            switch (DialogResult)
            {
                case DialogResult.Cancel:
                    DialogResult = DialogResult.None;
                    buttonBack_Click(sender, null);
                    break;
                case DialogResult.OK: break;
                case DialogResult.Abort: break;
                default:
                    // cancel
                    DialogResult = DialogResult.None;
                    e.Cancel = true;
                    break;
            }
        }

        /// <summary>
        /// Podrsobně zobrazí poznámku k dokladu.
        /// </summary>
        private void panelInfo_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The note is shown only when the connection is up, the Batch table has both Note
                // and Code columns, and row 0 holds a non-empty note. Errors while reading are
                // shown instead of being thrown.
                if (Comm.comQI.Connected &&
                    dataSetBatchesInfo.Tables["Batch"].Columns.Contains("Note") &&
                    dataSetBatchesInfo.Tables["Batch"].Columns.Contains("Code") &&
                    System.Convert.ToString(dataSetBatchesInfo.Tables["Batch"].Rows[0]["Note"]) != "")
                {
                    GUIUtils.ShowInfoDialog("Poznámka pro doklad číslo " + System.Convert.ToString(dataSetBatchesInfo.Tables["Batch"].Rows[0]["Code"]) + ":" +
                        "\n\n" + System.Convert.ToString(dataSetBatchesInfo.Tables["Batch"].Rows[0]["Note"]), this);
                }
            }
            catch (Exception x)
            {
                GUIUtils.ShowExceptionMessage(x);
            }
        }


        /// <summary>
        /// Výběr na klávesnici.
        /// </summary>
        private void FormBatchesInfo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The branches are tried in order. Enter in a non-empty barcode box in processing mode
            // is checked first. KeyPreview is set in the designer, so the form receives these keys
            // before the focused control does.
            if (!bFormInfoOnly && textBoxBarcode.Focused && e.KeyCode == Keys.Enter && textBoxBarcode.Text != "")
            {
                // Only the barcode is passed. The goods and batch item are worked out by the
                // server from the barcode.
                ProcessBarcode(textBoxBarcode.Text, null, null);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.F10 || e.KeyCode == Keys.F14)
            {
                buttonBack_Click(sender, null);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.F11 || e.KeyCode == Keys.F15)
            {
                // F11 and F15 act only when Next is enabled. The key is marked handled either way.
                if (buttonNext.Enabled)
                    buttonNext_Click(sender, e);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.F5)
            {
                buttonReload_Click(sender, null);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Up)
            {
                // Up and Down move the grid's current row by one, wherever the focus is.
                GUIUtils.DataGridGoToRow(dataGridBatchesInfo, dataGridBatchesInfo.CurrentRowIndex - 1);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Down)
            {
                GUIUtils.DataGridGoToRow(dataGridBatchesInfo, dataGridBatchesInfo.CurrentRowIndex + 1);
                e.Handled = true;
            }
            else if (e.KeyCode != Keys.Left && e.KeyCode != Keys.Right && !textBoxBarcode.Focused)
            {
                    // Any other key except Left and Right moves focus to the barcode box, so
                    // typing or a scan that starts elsewhere ends up there.
                    GUIUtils.TextBoxSetFocus(textBoxBarcode);
            }
        }

        /// <summary>
        /// Stisknutí tlačítka Další - na zpracování nové dávky.
        /// </summary>
        private void buttonNext_Click(object sender, System.EventArgs e)
        {
            // Next works only in processing mode, and only after a reload has produced an Item
            // table.
            if (!bFormInfoOnly && dataSetBatchesInfo.Tables.Contains("Item"))
            {
                DataGridCell cell = dataGridBatchesInfo.CurrentCell;
                // Row -1 means no current row. The required-barcode check repeats the GUISettings
                // rule, because this handler is also reached by double-click and by the function
                // keys.
                if (cell.RowNumber >= 0 && !bRequireGoodsBarCode)
                {
                    // The row's GoodsID and ID are read from the Item table at the grid's current
                    // row number and passed as the goods and batch item IDs.
                    ProcessBarcode(null,
                       System.Convert.ToString(dataSetBatchesInfo.Tables["Item"].Rows[dataGridBatchesInfo.CurrentCell.RowNumber]["GoodsID"]),
                       System.Convert.ToString(dataSetBatchesInfo.Tables["Item"].Rows[dataGridBatchesInfo.CurrentCell.RowNumber]["ID"]));
                }
            }
        }

        /// <summary>
        /// Onclick tabulky.
        /// </summary>
        private void dataGridBatchesInfo_Click(object sender, System.EventArgs e)
        {
            // A click in the grid selects the row under the current cell.
            GUIUtils.DataGridGoToRow(dataGridBatchesInfo);
        }

        /// <summary>
        /// Dobuleclick v dataGridu.
        /// </summary>
        private void dataGridBatchesInfo_DoubleClick(object sender, System.EventArgs e)
        {
            // A double-click acts as Next only when Next is enabled.
            if (buttonNext.Enabled)
                buttonNext_Click(sender, e);
        }

        /// <summary>
        /// Pro obsluhu klávesnice.
        /// </summary>
        private void FormBatchesInfo_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // After an arrow key is released while the grid has focus, the current row is
            // selected.
            if (dataGridBatchesInfo.Focused)
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down ||
                    e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                    GUIUtils.DataGridGoToRow(dataGridBatchesInfo);
        }

        /// <summary>
        /// Tlačítko Katalog.
        /// </summary>
        private void buttonCatalog_Click(object sender, EventArgs e)
        {
            // An empty goods ID means nothing was chosen. ProcessBarcode runs only after the
            // catalog dialog is disposed and this form is shown again.
            string sGoodsID = "";
            FormGoodsList xForm = new FormGoodsList();
            try
            {
                // nastavení umístění formuláře
                if (Comm.IsDesktopPC)
                    Hide();

                // parametry pro formulář
                xForm.sBatchID = sBatchID;

                // zobrazí se formulář pro výběr zboží
                DialogResult dResult = xForm.ShowDialog();
                // Both OK and Abort from the catalog count as a selection and yield its goods ID.
                if (dResult == DialogResult.OK ||
                    dResult == DialogResult.Abort)
                {
                    sGoodsID = xForm.sSelectedGoodsID;
                }
            }
            catch (Exception x)
            {
                GUIUtils.ShowExceptionMessage(x);
            }
            finally
            {
                xForm.Dispose();

                if (Comm.IsDesktopPC)
                    Show();

                // Re-enables the controls and returns focus to the barcode box, even when the
                // catalog failed.
                GUISettings(true);
            }

            // zpracování vybrané položky
            if (sGoodsID != "")
            {
                // Only the goods ID is passed, so the server decides which batch item the goods
                // belong to, or reports that they are new.
                ProcessBarcode(null, sGoodsID, null);
            }
        }

        /// <summary>
        /// Stav zboží.
        /// </summary>
        private void buttonStock_Click(object sender, EventArgs e)
        {
            // Stock works only with a current row. It sends that row's item ID and goods ID to
            // FormGoodsInfo, which opens in stock-info mode.
            if (dataGridBatchesInfo.CurrentRowIndex >= 0)
            {
                // vytvoří požadavek
                CommandRequest request = Comm.comQI.CreateCommandRequest("GetGoods");
                request.SetParam("BatchID", sBatchID);
                request.SetParam("BatchItemID", DataUtils.GetRowColumnValue(dataSetBatchesInfo, "Item",
                    "ID", dataGridBatchesInfo.CurrentRowIndex));
                request.SetParam("GoodsID", DataUtils.GetRowColumnValue(dataSetBatchesInfo, "Item",
                    "GoodsID", dataGridBatchesInfo.CurrentRowIndex));

                FormGoodsInfo xForm = new FormGoodsInfo(request);
                try
                {
                    xForm.ftFormType = FormGoodsInfo.eFormType.ftStockInfoGoods;

                    // skrytí aplikace
                    if (Comm.IsDesktopPC)
                        Hide();

                    xForm.ShowDialog();
                }
                catch (Exception x)
                {
                    GUIUtils.ShowExceptionMessage(x);
                }
                finally
                {
                    xForm.Dispose();

                    if (Comm.IsDesktopPC)
                        Show();
                }
            }
        }

        /// <summary>
        /// Přepnutí na další filtr.
        /// </summary>
        private void buttonFilter_Click(object sender, EventArgs e)
        {
            // The next filter from the last response becomes the current one, and then the list is
            // reloaded. On the first call from Load, sNextFilterID is still "".
            sFilterID = sNextFilterID;
            buttonReload_Click(sender, e);
        }

        /// <summary>
        /// Uživatelské funkce.
        /// </summary>
        private void buttonUserFunctions_Click(object sender, EventArgs e)
        {
            // The form ID and batch ID are always passed. The goods and batch item of the current
            // row are passed only when an Item table is loaded and a row is selected.
            FormUserFunctions xForm = new FormUserFunctions();
            try
            {
                xForm.sFormID = this.sFormID;
                xForm.sBatchID = this.sBatchID;
                if (dataSetBatchesInfo.Tables.Contains("Item") &&
                    dataGridBatchesInfo.CurrentRowIndex >= 0)
                {
                    // This row is read through the table's DefaultView at the grid's current
                    // index.
                    xForm.sGoodsID = System.Convert.ToString(dataSetBatchesInfo.Tables["Item"].DefaultView[dataGridBatchesInfo.CurrentRowIndex].Row["GoodsID"]);
                    // The batch item ID is passed only when the Item table has an ID column.
                    if (dataSetBatchesInfo.Tables["Item"].Columns.Contains("ID"))
                        xForm.sBatchItemID = System.Convert.ToString(dataSetBatchesInfo.Tables["Item"].DefaultView[dataGridBatchesInfo.CurrentRowIndex].Row["ID"]);
                }

                // pouze pokud je sender CommandResponse, tak se do formuláře přeberou informace z funkce
                // jinak se zobrazí standardní funkce UF přes stisknutí button
                if (sender is CommandResponse)
                {
                    // These values are present only when ProcessBarcode was routed here by a
                    // UserFunctions NextStep. A button click opens the standard function list.
                    xForm.sEntityID = ((CommandResponse)sender).GetParam("EntityID");
                    xForm.sObjectID = ((CommandResponse)sender).GetParam("ObjectID");
                    xForm.sAllowFunctionID = ((CommandResponse)sender).GetParam("AllowFunctionID");
                }

                // nastavení umístění formuláře
                if (Comm.IsDesktopPC)
                    Hide();

                xForm.ShowDialog();

                // The list is reloaded only when the user-functions form reports that data
                // changed.
                if (xForm.bDataRefresh)
                {
                    buttonReload_Click(this, null);
                }
            }
            catch (Exception x)
            {
                GUIUtils.ShowExceptionMessage(x);
            }
            finally
            {
                xForm.Dispose();

                if (Comm.IsDesktopPC)
                    Show();

                // Re-enables the controls after the dialog. When called from ProcessBarcode, that
                // method's finally block enables them once more.
                GUISettings(true);
            }
        }

        #region kod vygenerovaný pomocí Windows Form Designeru

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only when called from Dispose, and never
            // from the finalizer, before the base class releases the form.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBatchesInfo));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.buttonBack = new System.Windows.Forms.Button();
            this.buttonFinish = new System.Windows.Forms.Button();
            this.buttonReload = new System.Windows.Forms.Button();
            this.dataGridBatchesInfo = new System.Windows.Forms.DataGrid();
            this.dataSetBatchesInfo = new System.Data.DataSet();
            this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumnPlace = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumnName = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumnQuantity = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumnLeftQuantity = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxRequiredQuantity = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumnUnit = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumnCode = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumnUserDescription = new System.Windows.Forms.DataGridTextBoxColumn();
            this.labelCode = new System.Windows.Forms.Label();
            this.labelGoodsExpire = new System.Windows.Forms.Label();
            this.panelInfo = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.labelDate = new System.Windows.Forms.Label();
            this.labelPartner = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxBarcode = new System.Windows.Forms.TextBox();
            this.labelBarcode = new System.Windows.Forms.Label();
            this.dataSetGoods = new System.Data.DataSet();
            this.buttonNext = new System.Windows.Forms.Button();
            this.buttonCatalog = new System.Windows.Forms.Button();
            this.buttonStock = new System.Windows.Forms.Button();
            this.buttonFilter = new System.Windows.Forms.Button();
            this.buttonUserFunctions = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetBatchesInfo)).BeginInit();
            this.panelInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetGoods)).BeginInit();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Ukončit";
            // 
            // buttonBack
            // 
            this.buttonBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonBack.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(255)), ((System.Byte)(128)));
            this.buttonBack.Location = new System.Drawing.Point(3, 415);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(80, 36);
            this.buttonBack.TabIndex = 7;
            this.buttonBack.Text = "<  Zpět";
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // buttonFinish
            // 
            this.buttonFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonFinish.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(128)));
            this.buttonFinish.Location = new System.Drawing.Point(3, 374);
            this.buttonFinish.Name = "buttonFinish";
            this.buttonFinish.Size = new System.Drawing.Size(80, 36);
            this.buttonFinish.TabIndex = 6;
            this.buttonFinish.Text = "<  Uzavřít";
            this.buttonFinish.Visible = false;
            this.buttonFinish.Click += new System.EventHandler(this.buttonFinish_Click);
            // 
            // buttonReload
            // 
            this.buttonReload.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonReload.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(192)), ((System.Byte)(255)));
            this.buttonReload.Location = new System.Drawing.Point(133, 415);
            this.buttonReload.Name = "buttonReload";
            this.buttonReload.Size = new System.Drawing.Size(416, 36);
            this.buttonReload.TabIndex = 2;
            this.buttonReload.Text = "Obnovit";
            this.buttonReload.Click += new System.EventHandler(this.buttonReload_Click);
            // 
            // dataGridBatchesInfo
            // 
            this.dataGridBatchesInfo.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.dataGridBatchesInfo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.dataGridBatchesInfo.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(224)), ((System.Byte)(255)));
            this.dataGridBatchesInfo.DataSource = this.dataSetBatchesInfo;
            this.dataGridBatchesInfo.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.dataGridBatchesInfo.Location = new System.Drawing.Point(4, 38);
            this.dataGridBatchesInfo.Name = "dataGridBatchesInfo";
            this.dataGridBatchesInfo.RowHeadersVisible = false;
            this.dataGridBatchesInfo.Size = new System.Drawing.Size(631, 330);
            this.dataGridBatchesInfo.TabIndex = 5;
            this.dataGridBatchesInfo.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
                        this.dataGridTableStyle1});
            this.dataGridBatchesInfo.DoubleClick += new System.EventHandler(this.dataGridBatchesInfo_DoubleClick);
            this.dataGridBatchesInfo.Click += new System.EventHandler(this.dataGridBatchesInfo_Click);
            // 
            // dataSetBatchesInfo
            // 
            this.dataSetBatchesInfo.DataSetName = "Item";
            this.dataSetBatchesInfo.Namespace = "";
            this.dataSetBatchesInfo.Prefix = "";
            this.dataSetBatchesInfo.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dataGridTableStyle1
            // 
            this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
                        this.dataGridTextBoxColumnPlace,
                        this.dataGridTextBoxColumnQuantity,
                        this.dataGridTextBoxColumnLeftQuantity,
                        this.dataGridTextBoxRequiredQuantity,
                        this.dataGridTextBoxColumnUnit,
                        this.dataGridTextBoxColumnUserDescription,
                        this.dataGridTextBoxColumnCode,
                        this.dataGridTextBoxColumnName});
            this.dataGridTableStyle1.MappingName = "Item";
            // 
            // dataGridTextBoxColumnPlace
            // 
            this.dataGridTextBoxColumnPlace.Format = "";
            this.dataGridTextBoxColumnPlace.FormatInfo = null;
            this.dataGridTextBoxColumnPlace.HeaderText = "Pozice";
            this.dataGridTextBoxColumnPlace.MappingName = "PlaceCode";
            this.dataGridTextBoxColumnPlace.NullText = "není";
            this.dataGridTextBoxColumnPlace.Width = 105;
            // 
            // dataGridTextBoxColumnName
            // 
            this.dataGridTextBoxColumnName.Format = "";
            this.dataGridTextBoxColumnName.FormatInfo = null;
            this.dataGridTextBoxColumnName.HeaderText = "Název";
            this.dataGridTextBoxColumnName.MappingName = "GoodsName";
            this.dataGridTextBoxColumnName.NullText = "";
            this.dataGridTextBoxColumnName.Width = 200;
            // 
            // dataGridTextBoxColumnQuantity
            // 
            this.dataGridTextBoxColumnQuantity.Format = "";
            this.dataGridTextBoxColumnQuantity.FormatInfo = null;
            this.dataGridTextBoxColumnQuantity.HeaderText = "Množ";
            this.dataGridTextBoxColumnQuantity.MappingName = "Quantity";
            this.dataGridTextBoxColumnQuantity.NullText = "";
            this.dataGridTextBoxColumnQuantity.Width = 40;
            // 
            // dataGridTextBoxColumnLeftQuantity
            // 
            this.dataGridTextBoxColumnLeftQuantity.Format = "";
            this.dataGridTextBoxColumnLeftQuantity.FormatInfo = null;
            this.dataGridTextBoxColumnLeftQuantity.HeaderText = "Zbývá";
            this.dataGridTextBoxColumnLeftQuantity.MappingName = "LeftQuantity";
            this.dataGridTextBoxColumnLeftQuantity.NullText = "";
            this.dataGridTextBoxColumnLeftQuantity.Width = 40;
            // 
            // dataGridTextBoxRequiredQuantity
            // 
            this.dataGridTextBoxRequiredQuantity.Format = "";
            this.dataGridTextBoxRequiredQuantity.FormatInfo = null;
            this.dataGridTextBoxRequiredQuantity.HeaderText = "Požad";
            this.dataGridTextBoxRequiredQuantity.MappingName = "RequiredQuantity";
            this.dataGridTextBoxRequiredQuantity.Width = 40;
            // 
            // dataGridTextBoxColumnUnit
            // 
            this.dataGridTextBoxColumnUnit.Format = "";
            this.dataGridTextBoxColumnUnit.FormatInfo = null;
            this.dataGridTextBoxColumnUnit.HeaderText = "MJ";
            this.dataGridTextBoxColumnUnit.MappingName = "Unit";
            this.dataGridTextBoxColumnUnit.NullText = "";
            this.dataGridTextBoxColumnUnit.Width = 23;
            // 
            // dataGridTextBoxColumnCode
            // 
            this.dataGridTextBoxColumnCode.Format = "";
            this.dataGridTextBoxColumnCode.FormatInfo = null;
            this.dataGridTextBoxColumnCode.HeaderText = "Kód";
            this.dataGridTextBoxColumnCode.MappingName = "GoodsCode";
            this.dataGridTextBoxColumnCode.NullText = "";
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
            // labelCode
            // 
            this.labelCode.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelCode.ForeColor = System.Drawing.Color.Yellow;
            this.labelCode.Location = new System.Drawing.Point(4, 0);
            this.labelCode.Name = "labelCode";
            this.labelCode.Size = new System.Drawing.Size(137, 16);
            // 
            // labelGoodsExpire
            // 
            this.labelGoodsExpire.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelGoodsExpire.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelGoodsExpire.ForeColor = System.Drawing.Color.Yellow;
            this.labelGoodsExpire.Location = new System.Drawing.Point(178, 16);
            this.labelGoodsExpire.Name = "labelGoodsExpire";
            this.labelGoodsExpire.Size = new System.Drawing.Size(367, 18);
            this.labelGoodsExpire.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panelInfo
            // 
            this.panelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelInfo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(64)), ((System.Byte)(192)));
            this.panelInfo.Controls.AddRange(new System.Windows.Forms.Control[] {
                        this.label2,
                        this.labelDate,
                        this.labelPartner,
                        this.label1,
                        this.labelGoodsExpire,
                        this.labelCode});
            this.panelInfo.Location = new System.Drawing.Point(3, 3);
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Size = new System.Drawing.Size(549, 34);
            this.panelInfo.Click += new System.EventHandler(this.panelInfo_Click);
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(154, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(18, 18);
            this.label2.Text = "Pt:";
            // 
            // labelDate
            // 
            this.labelDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDate.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelDate.ForeColor = System.Drawing.Color.Yellow;
            this.labelDate.Location = new System.Drawing.Point(140, 0);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(406, 16);
            this.labelDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelPartner
            // 
            this.labelPartner.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelPartner.ForeColor = System.Drawing.Color.Yellow;
            this.labelPartner.Location = new System.Drawing.Point(4, 16);
            this.labelPartner.Name = "labelPartner";
            this.labelPartner.Size = new System.Drawing.Size(149, 18);
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(4, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 16);
            // 
            // textBoxBarcode
            // 
            this.textBoxBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxBarcode.Location = new System.Drawing.Point(89, 387);
            this.textBoxBarcode.Name = "textBoxBarcode";
            this.textBoxBarcode.Size = new System.Drawing.Size(460, 23);
            this.textBoxBarcode.TabIndex = 1;
            this.textBoxBarcode.Visible = false;
            // 
            // labelBarcode
            // 
            this.labelBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelBarcode.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelBarcode.Location = new System.Drawing.Point(89, 371);
            this.labelBarcode.Name = "labelBarcode";
            this.labelBarcode.Size = new System.Drawing.Size(88, 17);
            this.labelBarcode.Text = "Čárový kód:";
            this.labelBarcode.Visible = false;
            // 
            // dataSetGoods
            // 
            this.dataSetGoods.DataSetName = "Item";
            this.dataSetGoods.Namespace = "";
            this.dataSetGoods.Prefix = "";
            this.dataSetGoods.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // buttonNext
            // 
            this.buttonNext.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.buttonNext.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(128)));
            this.buttonNext.Location = new System.Drawing.Point(555, 415);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(80, 36);
            this.buttonNext.TabIndex = 4;
            this.buttonNext.Text = "Další  >";
            this.buttonNext.Visible = false;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonCatalog
            // 
            this.buttonCatalog.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.buttonCatalog.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.buttonCatalog.Location = new System.Drawing.Point(555, 374);
            this.buttonCatalog.Name = "buttonCatalog";
            this.buttonCatalog.Size = new System.Drawing.Size(80, 36);
            this.buttonCatalog.TabIndex = 3;
            this.buttonCatalog.Text = "Katalog  >";
            this.buttonCatalog.Click += new System.EventHandler(this.buttonCatalog_Click);
            // 
            // buttonStock
            // 
            this.buttonStock.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.buttonStock.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.buttonStock.Location = new System.Drawing.Point(555, 415);
            this.buttonStock.Name = "buttonStock";
            this.buttonStock.Size = new System.Drawing.Size(80, 36);
            this.buttonStock.TabIndex = 8;
            this.buttonStock.Text = "Zásoba  >";
            this.buttonStock.Visible = false;
            this.buttonStock.Click += new System.EventHandler(this.buttonStock_Click);
            // 
            // buttonFilter
            // 
            this.buttonFilter.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.buttonFilter.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.buttonFilter.Location = new System.Drawing.Point(555, 3);
            this.buttonFilter.Name = "buttonFilter";
            this.buttonFilter.Size = new System.Drawing.Size(80, 34);
            this.buttonFilter.TabIndex = 21;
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
            this.buttonUserFunctions.TabIndex = 24;
            this.buttonUserFunctions.Text = "FN";
            this.buttonUserFunctions.Click += new System.EventHandler(this.buttonUserFunctions_Click);
            // 
            // FormBatchesInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(224)), ((System.Byte)(255)));
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.buttonUserFunctions);
            this.Controls.Add(this.buttonFilter);
            this.Controls.Add(this.buttonCatalog);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.textBoxBarcode);
            this.Controls.Add(this.labelBarcode);
            this.Controls.Add(this.dataGridBatchesInfo);
            this.Controls.Add(this.panelInfo);
            this.Controls.Add(this.buttonReload);
            this.Controls.Add(this.buttonFinish);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.buttonStock);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Menu = this.mainMenu1;
            this.Name = "FormBatchesInfo";
            this.Text = "QI - Informace o dávce";
            this.Load += new System.EventHandler(this.FormBatchesInfo_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormBatchesInfo_Closing);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormBatchesInfo_KeyUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormBatchesInfo_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetBatchesInfo)).EndInit();
            this.panelInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetGoods)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
