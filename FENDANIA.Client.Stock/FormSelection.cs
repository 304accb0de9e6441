/*
 * A dialog for choosing a quantity. The caller sets stSelectionType and the public s* fields,
 * shows the form, and reads sSelectedQuantity once it closes. FormSelection_Load fills the labels,
 * parses the quantities, works out iMaxAllowedQuantity from sMaximumQuantity and
 * sAllowedBiggerQuantity, and pre-fills the box according to sDefaultQuantity.
 * textBoxQuantity_TextChanged and the Plus and Minus buttons keep the box within that limit.
 * buttonNext_Click checks the final value against iBatchLeftQuantity before closing with OK. A
 * quantity from a barcode keeps the editing controls disabled throughout.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Globalization;

namespace FENDANIA.Client.Stock {
	/// <summary>
	/// Dialog for choosing how much of one goods item to receive, issue or count. The caller fills
	/// the public s* fields before showing it and reads sSelectedQuantity after it closes.
	/// </summary>
	public class FormSelection : System.Windows.Forms.Form {
		/// <summary>
		/// Receipt (stIn) gets the over-amount check in buttonNext_Click and can step down to 0.
		/// The other two types skip that check and stay at 1 or more.
		/// </summary>
		public enum eSelectionType {
			stIn = 0,
			stOut = 1,
			stInventary = 2
		}

		/// <summary>
		/// Must be set before the form loads, because FormSelection_Load and every quantity handler
		/// branch on it.
		/// </summary>
		public eSelectionType stSelectionType;
		private System.ComponentModel.IContainer components;
		private MainMenu mainMenu1;
		private MenuItem menuItem1;
		private Panel panel1;
		private Label label2;
		private Label labelUnit;
		private TextBox textBoxQuantity;
		private Button buttonMinus;
		private Button buttonPlus;
		private DataSet dataSetSelection;
		private Panel panelNote;
		private Label labelExpire;
		private Label labelExp;
		private Label labelCharge;
		private Label labelChargeCaption;
		private Label labelBarCode;
		private Label labelBarCodeCaption;
		private Panel panel2;
		private Label labelName;
		private Label label1;
		private System.Windows.Forms.Timer timerBlink;
		private Label labelSerialNumber;
		private Label labelSerialNumberCaption;
		private Button buttonNext;
		private Button buttonBack;
		private Button buttonUserFunctions;
		/// <summary>
		/// Inputs are strings, and an empty string means the value is absent; FormSelection_Load
		/// tests most of them against "".
		/// </summary>
		public string sName = "";
		public string sExpireDate = "";
		public string sExpireRatio = "";
		public string sExpireRatioState = "";
		public string sQuantity = "";
		public string sBarcodeQuantity = "";
		public string sCharge = "";
		public string sBarCode = "";
		public string sUnit = "";
		public string sSerialNumber = "";
		public string sBatchLeftQuantity = "";
		/// <summary>
		/// After Next, this holds the formatted box text. After Back or an unparseable entry it is
		/// "".
		/// </summary>
		public string sSelectedQuantity = "";
		/// <summary>
		/// Computed in FormSelection_Load and used by the TextChanged and Plus handlers whenever
		/// sMaximumQuantity is not "0".
		/// </summary>
		public double iMaxAllowedQuantity = 1;
		/// <summary>
		/// Parsed from sBatchLeftQuantity, or from sBarcodeQuantity when one is given. Receipt
		/// quantities above it go through the sAllowedBiggerQuantity rules.
		/// </summary>
		public double iBatchLeftQuantity = 1;
		public double iQuantity = 1;
		public string sGoodsID = "";
		public string sStockItemID = "";
		public string sBatchID = "";
		public string sBatchItemID = "";
		/// <summary>
		/// Codes read here: "0" rejects an over-amount, "1" asks first, "2" accepts it.
		/// </summary>
		public string sAllowedBiggerQuantity = "";
		/// <summary>
		/// Codes read here: "0" shows 1 (or empty below 1), "1" the remaining amount, "2" the
		/// requested quantity. Any other value keeps the text set earlier in Load.
		/// </summary>
		public string sDefaultQuantity = "";
		/// <summary>
		/// Codes read here: "0" means no upper limit, "1" caps at the remaining amount, "2" caps at
		/// the requested quantity.
		/// </summary>
		public string sMaximumQuantity = "";

		public FormSelection() {
			InitializeComponent();
		}

		/// <summary>
		/// When the quantity came from a barcode, the quantity controls stay disabled even if
		/// Enable is true.
		/// </summary>
		private void GUISettings(bool Enable) {
			GUIUtils.ControlSetEnabled(textBoxQuantity, Enable && sBarcodeQuantity == "");
			GUIUtils.ControlSetEnabled(this.buttonPlus, Enable && sBarcodeQuantity == "");
			GUIUtils.ControlSetEnabled(this.buttonMinus, Enable && sBarcodeQuantity == "");
		}

		/// <summary>
		/// The order matters. Every Text assignment below re-runs textBoxQuantity_TextChanged,
		/// which clamps against iMaxAllowedQuantity as it stands at that moment, not as it ends up.
		/// </summary>
		private void FormSelection_Load(object sender, EventArgs e) {
			GUIUtils.FormSetSize(this);
			labelName.Text = sName;

			if (sExpireRatio != "") {
				labelExpire.Text = sExpireDate + ", " + sExpireRatio + "% trvanlivosti";
			}
			else {
				labelExpire.Text = sExpireDate;
			}
			// "X" starts the expiry label blinking through timerBlink_Tick.
			if (sExpireRatioState == "X") {
				timerBlink.Enabled = true;
			}
			// Captions are hidden for empty values, so the empty value labels show nothing beside
			// them.
			if (sExpireDate == "") {
				labelExp.Visible = false;
			}
			labelCharge.Text = sCharge;

			if (sCharge == "") {
				labelChargeCaption.Visible = false;
			}

			labelBarCode.Text = sBarCode;

			if (sBarCode == "") {
				labelBarCodeCaption.Visible = false;
			}

			labelSerialNumber.Text = sSerialNumber;

			if (sSerialNumber == "") {
				labelSerialNumberCaption.Visible = false;
			}

			// A barcode quantity is fixed. It is also taken as the batch's remaining amount, so
			// the over-amount check in buttonNext_Click compares against it.
			if (sBarcodeQuantity != "") {
				// The box is disabled before its text is set, so the TextChanged pass that follows
				// skips parsing and clamping.
				textBoxQuantity.Enabled = false;
				buttonPlus.Enabled = false;
				buttonMinus.Enabled = false;
				try {
					// A new NumberFormatInfo parses with '.' as the decimal separator whatever the
					// device culture. That is why TextChanged turns commas into dots.
					NumberFormatInfo format = new NumberFormatInfo();
					format.NumberDecimalDigits = 4;
					textBoxQuantity.Text = sBarcodeQuantity;
					// If this throws, iBatchLeftQuantity keeps its previous value, which is 1
					// unless the caller changed it.
					iBatchLeftQuantity = Convert.ToDouble(sBarcodeQuantity, format);
				}
				catch {
					MessageBox.Show("Zadejte prosím platné číslo.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					textBoxQuantity.Text = sQuantity;
				}
			}
			else {
				try {
					// Empty inputs count as zero, so an empty sQuantity gives a limit of 0.
					if (sQuantity == "") {
						sQuantity = "0";
					}
					if (sBatchLeftQuantity == "") {
						sBatchLeftQuantity = "0";
					}
					// A serial number stands for one piece, so quantity, remaining amount and the
					// limit mode are all forced to 1.
					if (sSerialNumber != "") {
						sQuantity = "1";
						sBatchLeftQuantity = "1";
						sMaximumQuantity = "1";
					}

					NumberFormatInfo format = new NumberFormatInfo();
					format.NumberDecimalDigits = 4;
					iQuantity = Convert.ToDouble(sQuantity, format);
					iBatchLeftQuantity = Convert.ToDouble(sBatchLeftQuantity, format);
					// The limit starts at the requested quantity. The sMaximumQuantity and
					// sAllowedBiggerQuantity rules below may replace it.
					iMaxAllowedQuantity = iQuantity;
				}
				catch {
					MessageBox.Show("Zadejte prosím platné číslo.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					textBoxQuantity.Text = sQuantity;
				}

				// The box is enabled here, so this text is clamped to iQuantity unless
				// sMaximumQuantity is "0". For example, a remaining amount of 8 with iQuantity 5
				// shows 5.
				if (stSelectionType == eSelectionType.stIn) {
					textBoxQuantity.Text = iBatchLeftQuantity.ToString();
				}
				else {
					if (iMaxAllowedQuantity == 0) {
						textBoxQuantity.Text = "0";
					}
					else {
						textBoxQuantity.Text = "1";
					}
				}
			}

			// "1" caps at the batch's remaining amount and "2" at the requested quantity. Any
			// other value keeps the limit set above.
			if (sMaximumQuantity == "1") {
				iMaxAllowedQuantity = iBatchLeftQuantity;
			}
			else {
				if (sMaximumQuantity == "2") {
					iMaxAllowedQuantity = iQuantity;
				}
			}

			// "0" forbids going over the batch: the limit becomes the smaller of itself and the
			// remaining amount, e.g. min(10, 4) = 4.
			if (sAllowedBiggerQuantity == "0") {
				if (iBatchLeftQuantity < iMaxAllowedQuantity) {
					iMaxAllowedQuantity = iBatchLeftQuantity;
				}
			}

			// This overrides the text set earlier. With "0", a limit below 1 (e.g. 0.5) leaves the
			// box empty instead of showing 1.
			if (sBarcodeQuantity == "") {
				if (sDefaultQuantity == "0") {
					if (iMaxAllowedQuantity >= 1) {
						textBoxQuantity.Text = "1";
					}
					else {
						textBoxQuantity.Text = "";
					}
				}
				else {
					if (sDefaultQuantity == "1") {
						textBoxQuantity.Text = iBatchLeftQuantity.ToString();
					}
					else {
						if (sDefaultQuantity == "2") {
							textBoxQuantity.Text = iQuantity.ToString();
						}
					}
				}
			}

			labelUnit.Text = sUnit;
			// With a barcode quantity, this still leaves the box and the Plus and Minus buttons
			// disabled.
			GUISettings(true);
		}

		/// <summary>
		/// Back also returns OK, with an empty sSelectedQuantity. The caller has to tell it apart
		/// by the empty string.
		/// </summary>
		private void buttonBack_Click(object sender, EventArgs e) {
			// Closes the dialog. No quantity is validated.
			try {
				sSelectedQuantity = "";
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex) {
				GUIUtils.ShowExceptionMessage(ex);
				DialogResult = DialogResult.Cancel;
			}
		}

		private void buttonNext_Click(object sender, EventArgs e) {
			try {
				NumberFormatInfo format = new NumberFormatInfo();
				format.NumberDecimalDigits = 4;
				// An empty or non-numeric box throws here and reaches the catch below, so Next on
				// an empty box cancels the dialog.
				double quantity = Convert.ToDouble(textBoxQuantity.Text, format);
				// Shows at most four decimals, e.g. 2.50000 becomes "2.5". Setting Text raises
				// TextChanged, which may clamp the value again.
				textBoxQuantity.Text = string.Format("{0:0.####}", quantity);
				if (quantity != 0) {
					// Only receipt is checked against the remaining amount. Issue and stock-taking
					// accept any non-zero quantity.
					if ((quantity <= this.iBatchLeftQuantity) || (stSelectionType != eSelectionType.stIn)) {
						this.sSelectedQuantity = this.textBoxQuantity.Text;
						this.DialogResult = DialogResult.OK;
					}
					else {
						// "0" rejects, "2" accepts silently and "1" asks with No as the default.
						// Any other value leaves the dialog open with no message.
						if (sAllowedBiggerQuantity == "0") {
							MessageBox.Show("Není povoleno vložit větší množství než " + this.iBatchLeftQuantity.ToString(), "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							// Re-enables the quantity controls so the user can correct the value.
							// They stay disabled for a barcode quantity.
							GUISettings(true);
						}
						else {
							if (sAllowedBiggerQuantity == "2") {
								this.sSelectedQuantity = this.textBoxQuantity.Text;
								this.DialogResult = DialogResult.OK;
							}
							else {
								if (sAllowedBiggerQuantity == "1") {
									if (MessageBox.Show("Zadané množství je větší než je požadováno (" + this.iBatchLeftQuantity.ToString() + ")\nChcete přesto pokračovat?", "Otázka", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
										this.sSelectedQuantity = this.textBoxQuantity.Text;
										this.DialogResult = DialogResult.OK;
									}
								}
							}
						}
					}
				}
				else {
					MessageBox.Show("Bylo zadáno nulové množství. Prosím, opravte!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					GUISettings(true);
				}
			}
			catch {
				// Unparseable text cancels the dialog and clears the result.
				MessageBox.Show("Zadané číslo je neplatné. Zboží nebude odečteno.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				sSelectedQuantity = "";
				DialogResult = DialogResult.Cancel;
			}
		}

		/// <summary>
		/// KeyPreview is set in InitializeComponent, so these keys reach the form before the
		/// focused control.
		/// </summary>
		private void FormSelection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Enter) {
				// Enter is swallowed so it does not trigger any button.
				e.Handled = true;
				return;
			}
			// F14 and F15 are handled as alternatives to F10 and F11.
			if (e.KeyCode == Keys.F10 || e.KeyCode == Keys.F14) {
				// Passes null EventArgs; neither click handler reads it.
				this.buttonBack_Click(sender, null);
				return;
			}
			if (e.KeyCode == Keys.F11 || e.KeyCode == Keys.F15) {
				// F11 is ignored while Next is disabled.
				if (this.buttonNext.Enabled) {
					this.buttonNext_Click(sender, null);
					return;
				}
			}
		}

		private void textBoxQuantity_TextChanged(object sender, System.EventArgs e) {
			// Converts a decimal comma to a dot. Assigning Text raises this handler again, and
			// that second pass parses the value, so this pass returns.
			if (textBoxQuantity.Text.Contains(",")) {
				textBoxQuantity.Text = textBoxQuantity.Text.Replace(",", ".");
				return;
			}
			// A disabled box (a barcode quantity) is not validated. An empty box is allowed while
			// the user is typing.
			if (textBoxQuantity.Enabled) {
				if (textBoxQuantity.Text != "") {
					try {
						NumberFormatInfo format = new NumberFormatInfo();
						format.NumberDecimalDigits = 4;
						double i = Convert.ToDouble(textBoxQuantity.Text, format);
						// For a negative entry, the last write decides: receipt ends at "0" and
						// the other types at "1". Each write re-enters this handler with a
						// non-negative value.
						if (i < 0) {
							textBoxQuantity.Text = "1";
						}
						if (stSelectionType == eSelectionType.stIn) {
							if (i < 0) {
								textBoxQuantity.Text = "0";
							}
						}
						else {
							if (i < 0) {
								textBoxQuantity.Text = "1";
							}
						}

						// "0" means no upper limit. Writing the clamped value re-enters this
						// handler once with a value already in range.
						if (sMaximumQuantity != "0") {
							if (i > iMaxAllowedQuantity) {
								textBoxQuantity.Text = iMaxAllowedQuantity.ToString();
							}
						}
						// Keeps the caret at the end after the text is rewritten.
						textBoxQuantity.SelectionStart = textBoxQuantity.Text.Length;
					}
					catch {
						MessageBox.Show("Zadejte prosím platné číslo.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						// On bad input the box falls back to the caller's sQuantity.
						textBoxQuantity.Text = sQuantity;
					}
				}
			}
		}

		/// <summary>
		/// An empty box counts as 0. Plus can pass the limit by a fraction, e.g. 2.5 with a limit
		/// of 3 becomes 3.5, and the TextChanged handler then clamps it back to 3.
		/// </summary>
		private void buttonPlus_Click(object sender, EventArgs e) {
			try {
				if (textBoxQuantity.Text == "") {
					textBoxQuantity.Text = "0";
				}

				NumberFormatInfo format = new NumberFormatInfo();
				format.NumberDecimalDigits = 4;
				double i = Convert.ToDouble(textBoxQuantity.Text, format);

				// Plus stops at the limit unless sMaximumQuantity is "0".
				if (sMaximumQuantity != "0") {
					if (i < iMaxAllowedQuantity) {
						i++;
					}
				}
				else {
					i++;
				}

				textBoxQuantity.Text = string.Format("{0:0.####}", i);

				// Issue and stock-taking never show 0 after Plus.
				if (stSelectionType != eSelectionType.stIn) {
					if (textBoxQuantity.Text == "0") {
						textBoxQuantity.Text = "1";
					}
				}
			} catch {
				MessageBox.Show("Zadejte prosím platné číslo.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Minus only lowers the value, so it needs no upper-limit check. The write below still
		/// goes through TextChanged.
		/// </summary>
		private void buttonMinus_Click(object sender, EventArgs e) {
			try {
				if (textBoxQuantity.Text == "") {
					textBoxQuantity.Text = "0";
				}

				NumberFormatInfo format = new NumberFormatInfo();
				format.NumberDecimalDigits = 4;
				double i = Convert.ToDouble(textBoxQuantity.Text, format);

				// Receipt can step down to 0, the other types only to 1. A value already below the
				// floor (e.g. 0.5) is left unchanged.
				if (stSelectionType == eSelectionType.stIn) {
					if (i >= 1) {
						i--;
					}
				}
				else {
					if (i > 1) {
						i--;
					}
				}

				textBoxQuantity.Text = string.Format("{0:0.####}", i);
			} catch {
				MessageBox.Show("Zadejte prosím platné číslo.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Runs only after FormSelection_Load enables the timer for sExpireRatioState "X". The
		/// label starts as IndianRed, so the first tick turns it Red.
		/// </summary>
		private void timerBlink_Tick(object sender, EventArgs e) {
			// The timer is stopped while the colour is switched and restarted after, so the label
			// alternates between two reds every 300 ms.
			timerBlink.Enabled = false;
			if (this.labelExpire.BackColor == Color.IndianRed) {
				this.labelExpire.BackColor = Color.Red;
			}
			else {
				this.labelExpire.BackColor = Color.IndianRed;
			}
			timerBlink.Enabled = true;
		}

		/// <summary>
		/// Never cancels closing. Every path lets the dialog close.
		/// </summary>
		private void FormSelection_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			// Stops the blinking so no tick runs on a closing form.
			timerBlink.Enabled = false;

			e.Cancel = false;
		}

		/// <summary>
		/// Passes this form's goods, stock item and batch IDs so the user functions dialog works on
		/// the same item. The dialog is created outside try so that finally can always dispose it.
		/// </summary>
		private void buttonUserFunctions_Click(object sender, EventArgs e) {
			FormUserFunctions formUserFunctions = new FormUserFunctions();

			try {
				formUserFunctions.sFormID = "StockItemQuantitySelect";
				formUserFunctions.sGoodsID = sGoodsID;
				formUserFunctions.sStockItemID = sStockItemID;
				formUserFunctions.sBatchID = sBatchID;
				formUserFunctions.sBatchItemID = sBatchItemID;

				// On a desktop PC this form is hidden while the user functions dialog is open. The
				// finally block shows it again even if that dialog throws.
				if (Comm.IsDesktopPC) {
					Hide();
				}

				formUserFunctions.ShowDialog();
			}
			catch (Exception ex) {
				GUIUtils.ShowExceptionMessage(ex);
			}
			finally {
				formUserFunctions.Dispose();

				if (Comm.IsDesktopPC) {
					Show();
				}

				// Re-applies the enabled state of the quantity controls after returning from the
				// other dialog.
				GUISettings(true);
			}
		}

		/// <summary>
		/// Disposes the component container when one exists, then the base form.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and places the controls and hooks up Load, Closing, KeyDown, TextChanged, the
		/// button clicks and the timer tick. The timer ticks every 300 ms but stays disabled until
		/// Load turns it on.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelection));
			this.mainMenu1 = new MainMenu();
			this.menuItem1 = new MenuItem();
			this.buttonBack = new Button();
			this.buttonNext = new Button();
			this.dataSetSelection = new DataSet();
			this.panelNote = new Panel();
			this.labelSerialNumber = new Label();
			this.labelSerialNumberCaption = new Label();
			this.panel2 = new Panel();
			this.labelName = new Label();
			this.label1 = new Label();
			this.labelBarCode = new Label();
			this.labelBarCodeCaption = new Label();
			this.labelCharge = new Label();
			this.labelChargeCaption = new Label();
			this.labelExpire = new Label();
			this.labelExp = new Label();
			this.panel1 = new Panel();
			this.labelUnit = new Label();
			this.textBoxQuantity = new TextBox();
			this.buttonMinus = new Button();
			this.buttonPlus = new Button();
			this.label2 = new Label();
			this.timerBlink = new System.Windows.Forms.Timer();
			this.buttonUserFunctions = new Button();
			((System.ComponentModel.ISupportInitialize)(this.dataSetSelection)).BeginInit();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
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
			// 
			// panel1
			// 
			this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.panel1.BackColor = Color.IndianRed;
			this.panel1.Controls.Add(this.textBoxQuantity);
			this.panel1.Controls.Add(this.labelUnit);
			this.panel1.Controls.Add(this.buttonMinus);
			this.panel1.Controls.Add(this.buttonPlus);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Location = new Point(3, 138);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(632, 86);
			// 
			// textBoxQuantity
			// 
			this.textBoxQuantity.Font = new Font("Tahoma", 14F, FontStyle.Bold);
			this.textBoxQuantity.Location = new Point(9, 39);
			this.textBoxQuantity.Name = "textBoxQuantity";
			this.textBoxQuantity.Size = new Size(93, 29);
			this.textBoxQuantity.TabIndex = 0;
			this.textBoxQuantity.TextChanged += new EventHandler(this.textBoxQuantity_TextChanged);
			// 
			// labelUnit
			// 
			this.labelUnit.Font = new Font("Tahoma", 12F, FontStyle.Bold);
			this.labelUnit.ForeColor = Color.White;
			this.labelUnit.Location = new Point(108, 43);
			this.labelUnit.Name = "labelUnit";
			this.labelUnit.Size = new Size(61, 20);
			// 
			// buttonPlus
			// 
			this.buttonPlus.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.buttonPlus.BackColor = Color.FromArgb(192, 255, 192);
			this.buttonPlus.Font = new Font("Tahoma", 16F, FontStyle.Bold);
			this.buttonPlus.Location = new Point(170, 4);
			this.buttonPlus.Name = "buttonPlus";
			this.buttonPlus.Size = new Size(86, 39);
			this.buttonPlus.TabIndex = 1;
			this.buttonPlus.Text = "+";
			this.buttonPlus.Click += new EventHandler(this.buttonPlus_Click);
			// 
			// buttonMinus
			// 
			this.buttonMinus.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.buttonMinus.BackColor = Color.FromArgb(255, 192, 192);
			this.buttonMinus.Font = new Font("Tahoma", 18F, FontStyle.Bold);
			this.buttonMinus.Location = new Point(170, 43);
			this.buttonMinus.Name = "buttonMinus";
			this.buttonMinus.Size = new Size(86, 39);
			this.buttonMinus.TabIndex = 2;
			this.buttonMinus.Text = "-";
			this.buttonMinus.Click += new EventHandler(this.buttonMinus_Click);
			// 
			// label2
			// 
			this.label2.Font = new Font("Tahoma", 12F, FontStyle.Bold);
			this.label2.ForeColor = Color.White;
			this.label2.Location = new Point(9, 18);
			this.label2.Name = "label2";
			this.label2.Size = new Size(87, 20);
			this.label2.Text = "Množství:";
			// 
			// timerBlink
			// 
			this.timerBlink.Interval = 300;
			this.timerBlink.Tick += new EventHandler(this.timerBlink_Tick);
			// 
			// buttonNext
			// 
			this.buttonNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonNext.BackColor = Color.FromArgb(255, 128, 128);
			this.buttonNext.Location = new Point(531, 415);
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.Size = new Size(104, 36);
			this.buttonNext.TabIndex = 3;
			this.buttonNext.Text = "Další  >";
			this.buttonNext.Click += new EventHandler(this.buttonNext_Click);
			// 
			// buttonBack
			// 
			this.buttonBack.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.buttonBack.BackColor = Color.FromArgb(128, 255, 128);
			this.buttonBack.Location = new Point(3, 415);
			this.buttonBack.Name = "buttonBack";
			this.buttonBack.Size = new Size(104, 36);
			this.buttonBack.TabIndex = 4;
			this.buttonBack.Text = "<  Zpět";
			this.buttonBack.Click += new EventHandler(this.buttonBack_Click);
			// 
			// dataSetSelection
			// 
			this.dataSetSelection.DataSetName = "Goods";
			this.dataSetSelection.Namespace = "";
			this.dataSetSelection.Prefix = "";
			this.dataSetSelection.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
			// 
			// panelNote
			// 
			this.panelNote.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.panelNote.BackColor = Color.IndianRed;
			this.panelNote.Controls.Add(this.labelSerialNumber);
			this.panelNote.Controls.Add(this.labelSerialNumberCaption);
			this.panelNote.Controls.Add(this.panel2);
			this.panelNote.Controls.Add(this.labelBarCode);
			this.panelNote.Controls.Add(this.labelBarCodeCaption);
			this.panelNote.Controls.Add(this.labelCharge);
			this.panelNote.Controls.Add(this.labelChargeCaption);
			this.panelNote.Controls.Add(this.labelExpire);
			this.panelNote.Controls.Add(this.labelExp);
			this.panelNote.Location = new Point(3, 3);
			this.panelNote.Name = "panelNote";
			this.panelNote.Size = new Size(632, 133);
			// 
			// labelSerialNumber
			// 
			this.labelSerialNumber.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.labelSerialNumber.Font = new Font("Tahoma", 11F, FontStyle.Bold);
			this.labelSerialNumber.ForeColor = Color.Yellow;
			this.labelSerialNumber.Location = new Point(131, 112);
			this.labelSerialNumber.Name = "labelSerialNumber";
			this.labelSerialNumber.Size = new Size(498, 20);
			// 
			// labelSerialNumberCaption
			// 
			this.labelSerialNumberCaption.Font = new Font("Tahoma", 11F, FontStyle.Bold);
			this.labelSerialNumberCaption.ForeColor = Color.White;
			this.labelSerialNumberCaption.Location = new Point(5, 112);
			this.labelSerialNumberCaption.Name = "labelSerialNumberCaption";
			this.labelSerialNumberCaption.Size = new Size(120, 20);
			this.labelSerialNumberCaption.Text = "Výrobní číslo:";
			// 
			// panel2
			// 
			this.panel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.panel2.BackColor = Color.Firebrick;
			this.panel2.Controls.Add(this.labelName);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Location = new Point(1, 1);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(631, 51);
			// 
			// labelName
			// 
			this.labelName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.labelName.Font = new Font("Tahoma", 11F, FontStyle.Bold);
			this.labelName.ForeColor = Color.Yellow;
			this.labelName.Location = new Point(71, 5);
			this.labelName.Name = "labelName";
			this.labelName.Size = new Size(561, 39);
			// 
			// label1
			// 
			this.label1.Font = new Font("Tahoma", 11F, FontStyle.Bold);
			this.label1.ForeColor = Color.White;
			this.label1.Location = new Point(4, 5);
			this.label1.Name = "label1";
			this.label1.Size = new Size(61, 20);
			this.label1.Text = "Název:";
			// 
			// labelBarCode
			// 
			this.labelBarCode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.labelBarCode.Font = new Font("Tahoma", 11F, FontStyle.Bold);
			this.labelBarCode.ForeColor = Color.Yellow;
			this.labelBarCode.Location = new Point(131, 92);
			this.labelBarCode.Name = "labelBarCode";
			this.labelBarCode.Size = new Size(498, 20);
			// 
			// labelBarCodeCaption
			// 
			this.labelBarCodeCaption.Font = new Font("Tahoma", 11F, FontStyle.Bold);
			this.labelBarCodeCaption.ForeColor = Color.White;
			this.labelBarCodeCaption.Location = new Point(5, 92);
			this.labelBarCodeCaption.Name = "labelBarCodeCaption";
			this.labelBarCodeCaption.Size = new Size(106, 20);
			this.labelBarCodeCaption.Text = "Čárový kód:";
			// 
			// labelCharge
			// 
			this.labelCharge.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.labelCharge.Font = new Font("Tahoma", 11F, FontStyle.Bold);
			this.labelCharge.ForeColor = Color.Yellow;
			this.labelCharge.Location = new Point(131, 72);
			this.labelCharge.Name = "labelCharge";
			this.labelCharge.Size = new Size(498, 20);
			// 
			// labelChargeCaption
			// 
			this.labelChargeCaption.Font = new Font("Tahoma", 11F, FontStyle.Bold);
			this.labelChargeCaption.ForeColor = Color.White;
			this.labelChargeCaption.Location = new Point(5, 72);
			this.labelChargeCaption.Name = "labelChargeCaption";
			this.labelChargeCaption.Size = new Size(106, 20);
			this.labelChargeCaption.Text = "Šarže:";
			// 
			// labelExpire
			// 
			this.labelExpire.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.labelExpire.BackColor = Color.IndianRed;
			this.labelExpire.Font = new Font("Tahoma", 11F, FontStyle.Bold);
			this.labelExpire.ForeColor = Color.Yellow;
			this.labelExpire.Location = new Point(131, 53);
			this.labelExpire.Name = "labelExpire";
			this.labelExpire.Size = new Size(498, 20);
			// 
			// labelExp
			// 
			this.labelExp.Font = new Font("Tahoma", 11F, FontStyle.Bold);
			this.labelExp.ForeColor = Color.White;
			this.labelExp.Location = new Point(5, 53);
			this.labelExp.Name = "labelExp";
			this.labelExp.Size = new Size(108, 21);
			this.labelExp.Text = "Trvanlivost:";
			// 
			// buttonUserFunctions
			// 
			this.buttonUserFunctions.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.buttonUserFunctions.BackColor = Color.FromArgb(192, 192, 255);
			this.buttonUserFunctions.Location = new Point(113, 415);
			this.buttonUserFunctions.Name = "buttonUserFunctions";
			this.buttonUserFunctions.Size = new Size(38, 36);
			this.buttonUserFunctions.TabIndex = 27;
			this.buttonUserFunctions.Text = "FN";
			this.buttonUserFunctions.Click += new EventHandler(this.buttonUserFunctions_Click);
			// 
			// FormSelection
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = Color.FromArgb(255, 192, 192);
			this.ClientSize = new Size(638, 455);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelNote);
			this.Controls.Add(this.buttonNext);
			this.Controls.Add(this.buttonBack);
			this.Controls.Add(this.buttonUserFunctions);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Menu = this.mainMenu1;
			this.Name = "FormSelection";
			this.Text = "FENDANIA - Výběr množství";
			this.Load += new EventHandler(this.FormSelection_Load);
			this.Closing += new CancelEventHandler(this.FormSelection_Closing);
			this.KeyDown += new KeyEventHandler(this.FormSelection_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.dataSetSelection)).EndInit();
			this.panelNote.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
