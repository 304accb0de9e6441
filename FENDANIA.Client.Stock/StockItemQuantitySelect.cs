/*
 * A quantity-entry step for a stock item: the user confirms or edits how much of one item is being
 * handled. Every property reads or writes a string entry in Data, so LoadData must first call
 * Program.Core.LoadFunctionData, which fills those entries. LoadData then fills the item labels
 * and sets the limits and default on the NumberTextBox. GUISettings enables the edit box, the +/-
 * buttons and Next from GUIEnabled, FixedQuantity and the current box value. NextButtonClick may
 * ask for confirmation of an oversized amount, then writes Quantity back to Data before handing
 * over to the base handler.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using FENDANIA.Client.Core;

namespace FENDANIA.Client.Stock
{
    /// <summary>
    /// Zadavani mnozstvi zbozi k prijmu.
    /// </summary>
    public class StockItemQuantitySelect: FormBase
    {
        // Panely
        private Panel panel1;
        private Label labelQuantityCaption;
        private Label labelGoodsMU;
        /// <summary>
        /// This box holds the entered value. GUISettings, NextButtonClick and both +/- handlers
        /// read its Quantity, and InitializeComponent wires its TextChanged to ControlChanged.
        /// </summary>
        private NumberTextBox quantityTextBox;
        /// <summary>
        /// GUISettings gives this button and incButton the same enabled condition.
        /// </summary>
        private Button decButton;
        private Button incButton;
        private Panel panelNote;
        /// <summary>
        /// InitializeComponent gives this label an IndianRed background, and LoadData may change it
        /// to Red.
        /// </summary>
        private Label labelExpire;
        private Label labelExpireCaption;
        private Label labelCharge;
        private Label labelChargeCaption;
        private Label labelBarCode;
        private Label labelBarCodeCaption;
        private Panel panel2;
        private Label labelGoodsName;
        private Label labelGoodsNameCaption;

        private Label labelSerialNumber;
        private Label labelSerialNumberCaption;
        private Button nextButton;
        private Button backButton;
        private Button userFunctionButton;
        /// <summary>
        /// Je povoleno zadat vyssi mnozstvi nez je v internim dokladu?
        /// </summary>
        public bool AllowedBiggerQuantity { get { return Data.GetParam("AllowedBiggerQuantity").StringToBoolean(); } }
        /// <summary>
        /// Je povoleno zadat vyssi mnozstvi nez je v internim dokladu ma nutne take podtverdit dialog?
        /// </summary>
        public bool ConfirmBiggerQuantity { get { return Data.GetParam("ConfirmBiggerQuantity").StringToBoolean(); } }
        /// <summary>
        /// Maximalni povolene mnozstvi
        /// </summary>
        public decimal MaximumQuantity { get { return Data.GetParam("MaximumQuantity").StringToDecimal(); } }
        /// <summary>
        /// Zadane mnozstvi doporucene z interniho dokladu
        /// </summary>
        public decimal InputQuantity { get { return Data.GetParam("InputQuantity").StringToDecimal(); } }
        /// <summary>
        /// Defaultni mnozstvi
        /// </summary>
        public decimal DefaultQuantity { get { return Data.GetParam("DefaultQuantity").StringToDecimal(); } }
        /// <summary>
        /// Mnozstvi je zadane - editace neni povolena
        /// </summary>
        public bool FixedQuantity { get { return Data.GetParam("FixedQuantity").StringToBoolean(); } }
        /// <summary>
        /// Zadane mnozstvi
        /// </summary>
        public decimal Quantity
        {
            // Quantity is write-only here. It is set only in NextButtonClick, just before the base
            // handler runs, so the next step reads the confirmed value.
            set { Data.SetParam("Quantity", value.DecimalToString()); }
        }
        /// <summary>
        /// Nazev zbozi
        /// </summary>
        public string GoodsName { get { return Data.GetParam("GoodsName"); } }
        /// <summary>
        /// Merna jednotka zbozi
        /// </summary>
        public string GoodsMU { get { return Data.GetParam("GoodsMU"); } }
        /// <summary>
        /// Datum trvanlivosti
        /// </summary>
        public string SeriesExpireDate { get { return Data.GetParam("SeriesExpireDate"); } }
        /// <summary>
        /// The raw string is compared in LoadData with "1" and "2" and is not converted first.
        /// </summary>
        public string SeriesExpireState { get { return Data.GetParam("SeriesExpireState"); } }
        /// <summary>
        /// Sarze
        /// </summary>
        public string SeriesCharge { get { return Data.GetParam("SeriesCharge"); } }
        /// <summary>
        /// Bar kod
        /// </summary>
        public string SeriesBarCode { get { return Data.GetParam("SeriesBarCode"); } }
        /// <summary>
        /// An empty value hides labelSerialNumberCaption in LoadData.
        /// </summary>
        public string SeriesSerialNumber { get { return Data.GetParam("SeriesSerialNumber"); } }
        /// <summary>
        /// Konstruktor
        /// </summary>
        public StockItemQuantitySelect()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Vlastnosti obrazovky
            Name = "StockItemQuantitySelect";
            // Popis obrazovky
            Text = String.Format("{0} - {1}", Program.Core.UITexts["AppCaption"], Program.Core.UITexts["StockItemQuantitySelectCap"]);
            // StockItemSelect and TargetPlaceSelect use the same pink, so the stock screens look
            // alike.
            BackColor = Color.FromArgb(255, 192, 192);
            // Popisky
            labelGoodsNameCaption.Text = String.Format("{0}:", Program.Core.UITexts["GoodsNameLabel"]);
            // The constructor runs after InitializeComponent, so these UITexts values replace the
            // caption texts set by the designer code.
            labelExpireCaption.Text = String.Format("{0}:", Program.Core.UITexts["ExpireDateLabel"]);
            labelBarCodeCaption.Text = String.Format("{0}:", Program.Core.UITexts["BarCodeLabel"]);
            labelChargeCaption.Text = String.Format("{0}:", Program.Core.UITexts["ChargeLabel"]);
            labelSerialNumberCaption.Text = String.Format("{0}:", Program.Core.UITexts["SerialNumberLabel"]);
            labelQuantityCaption.Text = String.Format("{0}:", Program.Core.UITexts["QuantityLabel"]);
            // The arrow sits before the Back text and after the Next text, pointing the way each
            // button moves.
            backButton.Text = String.Format("< {0}", Program.Core.UITexts["BackButton"]);
            nextButton.Text = String.Format("{0} >", Program.Core.UITexts["NextButton"]);
            userFunctionButton.Text = String.Format("{0}", Program.Core.UITexts["FunctionButton"]);
            // Nastaveni odesilacich tlacitek
            BackButton = backButton;
            // This hands both buttons to the base form's properties. Their Click handlers are
            // wired separately in InitializeComponent.
            NextButton = nextButton;
        }
        /// <summary>
        /// Nastaveni vlastnosti komponent behem uvolneni/znepristupneni jednotlivych komponent
        /// </summary>
        protected override void GUISettings()
        {
            // The edit box and the +/- buttons are locked when FixedQuantity is set, as well as
            // while the GUI is disabled.
            ControlSetEnabled(quantityTextBox, GUIEnabled && !FixedQuantity);
            // The condition is the same as for the edit box, so the box and both buttons are
            // always enabled or disabled together.
            ControlSetEnabled(decButton, GUIEnabled && !FixedQuantity);
            ControlSetEnabled(incButton, GUIEnabled && !FixedQuantity);
            // Next stays disabled until the entered quantity is above zero, so an empty or zero
            // entry cannot be submitted.
            ControlSetEnabled(nextButton, GUIEnabled && (quantityTextBox.Quantity > 0));
        }
        /// <summary>
        /// Prenos dat.
        /// </summary>
        /// <returns>Vraci 'true' pokud bylo vse v poradku, jinak 'false'</returns>
        public override bool LoadData(LoadDataMode mode)
        {
            // Controls stay disabled while data loads. The finally block turns them back on on
            // both success and failure.
            GUIEnabled = false;
            try
            {
                // This call must come first, because every property read below takes its value
                // from the params it loads.
                Program.Core.LoadFunctionData(this, mode);
                // Each property getter calls Data.GetParam again, so these values come from the
                // params that LoadFunctionData has just loaded.
                labelGoodsName.Text = GoodsName;
                labelGoodsMU.Text = GoodsMU;
                labelExpire.Text = SeriesExpireDate;
                // Each caption is hidden when its value is empty, so items without a batch,
                // barcode, serial number or expiry show no bare labels.
                labelExpireCaption.Visible = !String.IsNullOrEmpty(labelExpire.Text);
                // Only expire states "1" and "2" turn the date red. Any other value leaves the
                // label colour as it already is.
                if ((SeriesExpireState == "1") || (SeriesExpireState == "2"))
                    labelExpire.BackColor = Color.Red;
                labelCharge.Text = SeriesCharge;
                // The same empty-text rule is used for the expiry date, barcode and serial number
                // captions.
                labelChargeCaption.Visible = !String.IsNullOrEmpty(labelCharge.Text);
                labelBarCode.Text = SeriesBarCode;
                labelBarCodeCaption.Visible = !String.IsNullOrEmpty(labelBarCode.Text);
                labelSerialNumber.Text = SeriesSerialNumber;
                labelSerialNumberCaption.Visible = !String.IsNullOrEmpty(labelSerialNumber.Text);
                // The limits are set before any default is written, so the default is applied
                // under the current bounds.
                quantityTextBox.MinimumQuantity = 0;
                // InputQuantity is also used in NextButtonClick. For example, with
                // ConfirmBiggerQuantity set and InputQuantity 10, an entry of 12 brings up the
                // dialog, while an entry of 10 does not.
                quantityTextBox.InputQuantity = InputQuantity;
                quantityTextBox.MaximumQuantity = MaximumQuantity;
                // A fixed quantity may exceed the maximum, because the user cannot edit it anyway.
                quantityTextBox.AllowedBiggerQuantity = (AllowedBiggerQuantity || FixedQuantity);
                // The default fills the box only when it is still empty and the default is
                // positive. A value already in the box is kept across reloads.
                if (String.IsNullOrEmpty(quantityTextBox.Text) && DefaultQuantity > 0)
                {
                    // For example, with an empty box and DefaultQuantity 5, the box shows 5 and
                    // Next can be enabled. With DefaultQuantity 0, the box stays empty and
                    // GUISettings keeps Next disabled.
                    quantityTextBox.Quantity = DefaultQuantity;
                    // Selecting the text lets the first typed digit replace the default instead of
                    // appending to it.
                    quantityTextBox.SelectAll();
                }
                // The finally block still runs after this return, so the GUI is re-enabled on
                // success too.
                return true;
            }
            catch(Exception exc)
            {
                // Any failure in LoadFunctionData or a property read ends up here, and the labels
                // set before the failure keep their new text.
                GUIUtils.ShowExceptionMessage(exc);
                // The exception is already shown to the user here, so callers only get false.
                return false;
            }
            finally
            {
                // This runs after the return value of either branch has been chosen.
                GUIEnabled = true;
            }
        }

        /// <summary>
        /// Tlacitko "Dalsi"
        /// </summary>
        protected override void NextButtonClick(Object sender, EventArgs e)
        {
            // Kontrola zda nebylo zadano vic nez je v internim dokladu
            if (ConfirmBiggerQuantity && (quantityTextBox.Quantity > InputQuantity))
                if (!ShowConfirmation(String.Format("{0}", Program.Core.UITexts["BiggerQuantityDialog"]))) return;
            // Pretypovani vystupnich dat
            Quantity = quantityTextBox.Quantity;
            // The quantity is stored before the base handler runs. If the user declines the
            // confirmation, the method returns earlier and nothing is stored.
            base.NextButtonClick(sender, e);
        }
        /// <summary>
        /// Zvetseni pocet
        /// </summary>
        private void IncButtonClick(Object sender, EventArgs e)
        {
            // The click only changes the quantity while the button is enabled, which keeps
            // FixedQuantity and the disabled-GUI state in force.
            if (decButton.Enabled)
                quantityTextBox.IncQuantity(1);
        }
        /// <summary>
        /// Zmenseni poctu
        /// </summary>
        private void DecButtonClick(Object sender, EventArgs e)
        {
            // This checks decButton, like IncButtonClick does. GUISettings gives both buttons the
            // same enabled state, so either check has the same result. For example, with
            // FixedQuantity set, a click does nothing.
            if (decButton.Enabled)
                quantityTextBox.IncQuantity(-1);
        }
        /// <summary>
        /// Builds the layout: panelNote at the top with the goods-name panel2 inside it, panel1
        /// with the quantity box below it, and the Back, FN and Next buttons anchored to the
        /// bottom. Several control Name strings differ from their field names, such as
        /// "textBoxQuantity" and "buttonPlus", so any lookup by Name must use these strings.
        /// </summary>
        private void InitializeComponent()
        {
            this.backButton = new System.Windows.Forms.Button();
            this.nextButton = new System.Windows.Forms.Button();
            this.panelNote = new System.Windows.Forms.Panel();
            this.labelSerialNumber = new System.Windows.Forms.Label();
            this.labelSerialNumberCaption = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelGoodsName = new System.Windows.Forms.Label();
            this.labelGoodsNameCaption = new System.Windows.Forms.Label();
            this.labelBarCode = new System.Windows.Forms.Label();
            this.labelBarCodeCaption = new System.Windows.Forms.Label();
            this.labelCharge = new System.Windows.Forms.Label();
            this.labelChargeCaption = new System.Windows.Forms.Label();
            this.labelExpire = new System.Windows.Forms.Label();
            this.labelExpireCaption = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelGoodsMU = new System.Windows.Forms.Label();
            this.quantityTextBox = new NumberTextBox();
            this.decButton = new System.Windows.Forms.Button();
            this.incButton = new System.Windows.Forms.Button();
            this.labelQuantityCaption = new System.Windows.Forms.Label();
            this.userFunctionButton = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelNote.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.IndianRed;
            this.panel1.Controls.Add(this.quantityTextBox);
            this.panel1.Controls.Add(this.labelGoodsMU);
            this.panel1.Controls.Add(this.decButton);
            this.panel1.Controls.Add(this.incButton);
            this.panel1.Controls.Add(this.labelQuantityCaption);
            this.panel1.Location = new System.Drawing.Point(3, 138);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(632, 86);
            // 
            // quantityTextBox
            // 
            this.quantityTextBox.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.quantityTextBox.Location = new System.Drawing.Point(9, 39);
            this.quantityTextBox.Name = "textBoxQuantity";
            this.quantityTextBox.Size = new System.Drawing.Size(93, 29);
            this.quantityTextBox.TabIndex = 0;
            this.quantityTextBox.TextChanged += new System.EventHandler(this.ControlChanged);
            // 
            // labelUnit
            // 
            this.labelGoodsMU.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.labelGoodsMU.ForeColor = System.Drawing.Color.White;
            this.labelGoodsMU.Location = new System.Drawing.Point(108, 43);
            this.labelGoodsMU.Name = "labelUnit";
            this.labelGoodsMU.Size = new System.Drawing.Size(61, 20);
            // 
            // buttonPlus
            // 
            this.incButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.incButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
            this.incButton.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.incButton.Location = new System.Drawing.Point(170, 4);
            this.incButton.Name = "buttonPlus";
            this.incButton.Size = new System.Drawing.Size(86, 39);
            this.incButton.TabIndex = 1;
            this.incButton.Text = "+";
            this.incButton.Click += new System.EventHandler(IncButtonClick);
            // 
            // buttonMinus
            // 
            this.decButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.decButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
            this.decButton.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.decButton.Location = new System.Drawing.Point(170, 43);
            this.decButton.Name = "buttonMinus";
            this.decButton.Size = new System.Drawing.Size(86, 39);
            this.decButton.TabIndex = 2;
            this.decButton.Text = "-";
            this.decButton.Click += new System.EventHandler(DecButtonClick);
            // 
            // label2
            // 
            this.labelQuantityCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.labelQuantityCaption.ForeColor = System.Drawing.Color.White;
            this.labelQuantityCaption.Location = new System.Drawing.Point(9, 18);
            this.labelQuantityCaption.Name = "label2";
            this.labelQuantityCaption.Size = new System.Drawing.Size(87, 20);
            this.labelQuantityCaption.Text = "Množství:";
            // 
            // buttonNext
            // 
            this.nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.nextButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(128)));
            this.nextButton.Location = new System.Drawing.Point(555, 415);
            this.nextButton.Name = "Next";
            this.nextButton.Size = new System.Drawing.Size(80, 36);
            this.nextButton.TabIndex = 4;
            this.nextButton.Text = "Next  >";
            this.nextButton.Click += new System.EventHandler(this.NextButtonClick);
            // 
            // buttonBack
            // 
            this.backButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.backButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(255)), ((System.Byte)(128)));
            this.backButton.Location = new System.Drawing.Point(3, 415);
            this.backButton.Name = "Back";
            this.backButton.Size = new System.Drawing.Size(80, 36);
            this.backButton.TabIndex = 3;
            this.backButton.Text = "<  Back";
            this.backButton.Click += new System.EventHandler(this.BackButtonClick);
            // 
            // panelNote
            // 
            this.panelNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNote.BackColor = System.Drawing.Color.IndianRed;
            this.panelNote.Controls.Add(this.labelSerialNumber);
            this.panelNote.Controls.Add(this.labelSerialNumberCaption);
            this.panelNote.Controls.Add(this.panel2);
            this.panelNote.Controls.Add(this.labelBarCode);
            this.panelNote.Controls.Add(this.labelBarCodeCaption);
            this.panelNote.Controls.Add(this.labelCharge);
            this.panelNote.Controls.Add(this.labelChargeCaption);
            this.panelNote.Controls.Add(this.labelExpire);
            this.panelNote.Controls.Add(this.labelExpireCaption);
            this.panelNote.Location = new System.Drawing.Point(3, 3);
            this.panelNote.Name = "panelNote";
            this.panelNote.Size = new System.Drawing.Size(632, 133);
            // 
            // panelSerNoLabel
            // 
            this.labelSerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSerialNumber.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.labelSerialNumber.ForeColor = System.Drawing.Color.Yellow;
            this.labelSerialNumber.Location = new System.Drawing.Point(131, 112);
            this.labelSerialNumber.Name = "labelSerialNumber";
            this.labelSerialNumber.Size = new System.Drawing.Size(498, 20);
            // 
            // labelSerNoCaption
            // 
            this.labelSerialNumberCaption.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.labelSerialNumberCaption.ForeColor = System.Drawing.Color.White;
            this.labelSerialNumberCaption.Location = new System.Drawing.Point(5, 112);
            this.labelSerialNumberCaption.Name = "labelSerialNumberCaption";
            this.labelSerialNumberCaption.Size = new System.Drawing.Size(120, 20);
            this.labelSerialNumberCaption.Text = "Výrobní číslo:";   
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                    | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.Firebrick;
            this.panel2.Controls.Add(this.labelGoodsName);
            this.panel2.Controls.Add(this.labelGoodsNameCaption);
            this.panel2.Location = new System.Drawing.Point(1, 1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(631, 51);
            // 
            // labelName
            // 
            this.labelGoodsName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.labelGoodsName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.labelGoodsName.ForeColor = System.Drawing.Color.Yellow;
            this.labelGoodsName.Location = new System.Drawing.Point(71, 5);
            this.labelGoodsName.Name = "labelName";
            this.labelGoodsName.Size = new System.Drawing.Size(561, 39);
            // 
            // label1
            // 
            this.labelGoodsNameCaption.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.labelGoodsNameCaption.ForeColor = System.Drawing.Color.White;
            this.labelGoodsNameCaption.Location = new System.Drawing.Point(4, 5);
            this.labelGoodsNameCaption.Name = "label1";
            this.labelGoodsNameCaption.Size = new System.Drawing.Size(61, 20);
            this.labelGoodsNameCaption.Text = "Název:";
            // 
            // labelBarCode
            // 
            this.labelBarCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.labelBarCode.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.labelBarCode.ForeColor = System.Drawing.Color.Yellow;
            this.labelBarCode.Location = new System.Drawing.Point(131, 92);
            this.labelBarCode.Name = "labelBarCode";
            this.labelBarCode.Size = new System.Drawing.Size(498, 20);
            // 
            // labelBarCodeCaption
            // 
            this.labelBarCodeCaption.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.labelBarCodeCaption.ForeColor = System.Drawing.Color.White;
            this.labelBarCodeCaption.Location = new System.Drawing.Point(5, 92);
            this.labelBarCodeCaption.Name = "labelBarCodeCaption";
            this.labelBarCodeCaption.Size = new System.Drawing.Size(106, 20);
            this.labelBarCodeCaption.Text = "Čárový kód:";
            // 
            // labelCharge
            // 
            this.labelCharge.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCharge.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.labelCharge.ForeColor = System.Drawing.Color.Yellow;
            this.labelCharge.Location = new System.Drawing.Point(131, 72);
            this.labelCharge.Name = "labelCharge";
            this.labelCharge.Size = new System.Drawing.Size(498, 20);
            // 
            // labelChargeCaption
            // 
            this.labelChargeCaption.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.labelChargeCaption.ForeColor = System.Drawing.Color.White;
            this.labelChargeCaption.Location = new System.Drawing.Point(5, 72);
            this.labelChargeCaption.Name = "labelChargeCaption";
            this.labelChargeCaption.Size = new System.Drawing.Size(106, 20);
            this.labelChargeCaption.Text = "Šarže:";
            // 
            // labelExpire
            // 
            this.labelExpire.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelExpire.BackColor = System.Drawing.Color.IndianRed;
            this.labelExpire.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.labelExpire.ForeColor = System.Drawing.Color.Yellow;
            this.labelExpire.Location = new System.Drawing.Point(131, 53);
            this.labelExpire.Name = "labelExpire";
            this.labelExpire.Size = new System.Drawing.Size(498, 20);
            // 
            // labelExpireCaption
            // 
            this.labelExpireCaption.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.labelExpireCaption.ForeColor = System.Drawing.Color.White;
            this.labelExpireCaption.Location = new System.Drawing.Point(5, 53);
            this.labelExpireCaption.Name = "labelExp";
            this.labelExpireCaption.Size = new System.Drawing.Size(108, 21);
            this.labelExpireCaption.Text = "Trvanlivost:";
            // 
            // buttonUserFunction
            // 
            this.userFunctionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.userFunctionButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
            this.userFunctionButton.Location = new System.Drawing.Point(89, 415);
            this.userFunctionButton.Name = "UserFunctions";
            this.userFunctionButton.Size = new System.Drawing.Size(38, 36);
            this.userFunctionButton.TabIndex = 27;
            this.userFunctionButton.Text = "FN";
            this.userFunctionButton.Click += new System.EventHandler(this.UserFunctionClick);
            // 
            // StockItemQuantitySelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.KeyPreview = true;
            this.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelNote);
            this.Controls.Add(this.nextButton);
            this.Controls.Add(this.backButton);
            this.Controls.Add(this.userFunctionButton);
            this.Text = "FENDANIA - Výběr množství";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panelNote.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
