/*
 * A form step that collects series details for a goods item (barcode, expiry date, charge and
 * serial number) and keeps them as named workflow parameters in Data. Each property reads or
 * writes one parameter, and the Require flags decide which inputs are shown and must be filled.
 * LoadData and NextButtonClick move values in a fixed order: SetUIToData runs before the core load
 * or the base Next handler, and SetDataToUI runs after it. GUISettings works out visibility,
 * enabled state and the Next button from Data and the current control text.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using FENDANIA.Client.Core;

namespace FENDANIA.Client.Stock
{
	public class StockItemCreate : FormBase
	{
		/// <summary>
		/// GoodsName and SeriesID have getters only, so this form reads them but never writes them
		/// back into Data.
		/// </summary>
		public string GoodsName { get { return Data.GetParam("GoodsName"); } }
		public string SeriesID { get { return Data.GetParam("SeriesID"); } }
		/// <summary>
		/// In this class, only SetUIToData assigns SeriesExpireDate, and it writes a yyyy-MM-dd
		/// string or an empty string.
		/// </summary>
		public string SeriesExpireDate { get { return Data.GetParam("SeriesExpireDate"); } set { Data.SetParam("SeriesExpireDate", value); } }
		/// <summary>
		/// These flags are read from workflow parameters through StringToBoolean. They decide both
		/// which fields are visible and which are needed for Next.
		/// </summary>
		public bool SeriesExpireDateRequire { get { return Data.GetParam("SeriesExpireDateRequire").StringToBoolean(); } }
		public string SeriesCharge { get { return Data.GetParam("SeriesCharge"); } set { Data.SetParam("SeriesCharge", value); } }
		public bool SeriesChargeRequire { get { return Data.GetParam("SeriesChargeRequire").StringToBoolean(); } }
		public string SeriesBarCode { get { return Data.GetParam("SeriesBarCode"); } set { Data.SetParam("SeriesBarCode", value); } }
		public bool SeriesBarCodeRequire { get { return Data.GetParam("SeriesBarCodeRequire").StringToBoolean(); } }
		public string SeriesSerialNumber { get { return Data.GetParam("SeriesSerialNumber"); } set { Data.SetParam("SeriesSerialNumber", value); } }
		public bool SeriesSerialNumberRequire { get { return Data.GetParam("SeriesSerialNumberRequire").StringToBoolean(); } }

		/// <summary>
		/// Auto-continue is allowed only when a SeriesID is already known.
		/// </summary>
		protected override bool CanAutoContinue { get { return !String.IsNullOrEmpty(this.SeriesID); } }

		/// <summary>
		/// The captions below come from Program.Core.UITexts and are set after InitializeComponent,
		/// so they replace the designer's fixed texts. For example, Next becomes the looked-up text
		/// followed by " &gt;".
		/// </summary>
		public StockItemCreate()
		{
			this.Name = "StockItemCreate";

			InitializeComponent();

			this.Text =
				String.Format("{0} - {1}",
				Program.Core.UITexts["AppCaption"],
				Program.Core.UITexts["StockItemCreateCaption"]);

			this.BackColor = Color.FromArgb(255, 192, 192);

			this.labelGoodsName.Text = String.Format("{0}:", Program.Core.UITexts["GoodsNameLabel"]);
			this.labelExpireCaption.Text = String.Format("{0}:", Program.Core.UITexts["ExpireDateLabel"]);
			this.labelBarCodeCaption.Text = String.Format("{0}:", Program.Core.UITexts["BarCodeLabel"]);
			this.labelChargeCaption.Text = String.Format("{0}:", Program.Core.UITexts["ChargeLabel"]);
			this.labelSerialNumberCaption.Text = String.Format("{0}:", Program.Core.UITexts["SerialNumberLabel"]);
			this.backButton.Text = String.Format("< {0}", Program.Core.UITexts["BackButton"]);
			this.nextButton.Text = String.Format("{0} >", Program.Core.UITexts["NextButton"]);
			this.userFunctionButton.Text = String.Format("{0}", Program.Core.UITexts["FunctionButton"]);
			// These assignments register this form's buttons and barcode box with FormBase.
			this.BackButton = this.backButton;
			this.NextButton = this.nextButton;
			this.BarCodeTextBox = this.textBoxBarcode;
		}

		/// <summary>
		/// All four inputs are copied, hidden ones included. A field that is not required still
		/// writes whatever text its box holds, and that is usually the value SetDataToUI put there.
		/// </summary>
		private void SetUIToData()
		{
			this.SeriesBarCode = this.textBoxBarcode.Text;
			// The expiry date is stored as yyyy-MM-dd only when required. Otherwise it is cleared,
			// so a stale date never reaches the workflow.
			this.SeriesExpireDate = this.SeriesExpireDateRequire ? this.datePickerExpire.Value.ToString("yyyy-MM-dd") : String.Empty;
			this.SeriesCharge = this.textBoxCharge.Text;
			this.SeriesSerialNumber = this.textBoxSerialNumber.Text;
		}

		/// <summary>
		/// This reverses SetUIToData. Running SetUIToData and then SetDataToUI returns the same
		/// text values. The only exception is the date: an empty stored date shows as today, but
		/// SetUIToData writes it back only when a date is required.
		/// </summary>
		private void SetDataToUI()
		{
			// This overwrites the "GoodsNameLabel" text that the constructor set on this label
			// with the goods name.
			this.labelGoodsName.Text = this.GoodsName;
			this.textBoxCharge.Text = this.SeriesCharge;
			this.textBoxBarcode.Text = this.SeriesBarCode;
			this.textBoxSerialNumber.Text = this.SeriesSerialNumber;

			// An empty stored date shows today. A non-empty value is parsed with DateTime.Parse,
			// and text it cannot read throws.
			this.datePickerExpire.Value = !String.IsNullOrEmpty(this.SeriesExpireDate)
				? DateTime.Parse(this.SeriesExpireDate)
				: DateTime.Today;
		}

		/// <summary>
		/// A field's label and input are shown only when its Require flag is true, and the input is
		/// enabled only when GUIEnabled is also true. The barcode does not depend on SeriesID.
		/// Example: with SeriesChargeRequire true, SeriesID empty and an empty charge box, the box
		/// is enabled but Next stays disabled until text is typed.
		/// </summary>
		protected override void GUISettings()
		{
			ControlSetVisible(labelBarCodeCaption, this.SeriesBarCodeRequire);
			ControlSetVisible(textBoxBarcode, this.SeriesBarCodeRequire);
			ControlSetEnabled(textBoxBarcode, this.GUIEnabled && this.SeriesBarCodeRequire);

			ControlSetVisible(labelExpireCaption, this.SeriesExpireDateRequire);
			ControlSetVisible(datePickerExpire, this.SeriesExpireDateRequire);
			// Once SeriesID is set, the date, batch and serial fields stay read-only; only the
			// barcode remains editable.
			ControlSetEnabled(datePickerExpire, this.GUIEnabled && this.SeriesExpireDateRequire && String.IsNullOrEmpty(this.SeriesID));

			ControlSetVisible(labelChargeCaption, this.SeriesChargeRequire);
			ControlSetVisible(textBoxCharge, this.SeriesChargeRequire);
			ControlSetEnabled(textBoxCharge, this.GUIEnabled && this.SeriesChargeRequire && String.IsNullOrEmpty(this.SeriesID));

			ControlSetVisible(labelSerialNumberCaption, this.SeriesSerialNumberRequire);
			ControlSetVisible(textBoxSerialNumber, this.SeriesSerialNumberRequire);
			ControlSetEnabled(textBoxSerialNumber, this.GUIEnabled && this.SeriesSerialNumberRequire && String.IsNullOrEmpty(this.SeriesID));

			// Each required field must be non-empty before Next is enabled. Fields that are not
			// required never block it.
			ControlSetEnabled(nextButton,
				this.GUIEnabled
				&& (!this.SeriesExpireDateRequire || (this.SeriesExpireDateRequire && !String.IsNullOrEmpty(this.datePickerExpire.Text)))
				&& (!this.SeriesChargeRequire || (this.SeriesChargeRequire && !String.IsNullOrEmpty(this.textBoxCharge.Text)))
				&& (!this.SeriesBarCodeRequire || (this.SeriesBarCodeRequire && !String.IsNullOrEmpty(this.textBoxBarcode.Text)))
				&& (!this.SeriesSerialNumberRequire || (this.SeriesSerialNumberRequire && !String.IsNullOrEmpty(this.textBoxSerialNumber.Text))));
		}

		/// <summary>
		/// Errors are shown through GUIUtils.ShowExceptionMessage and reported as false, so the
		/// caller gets a result instead of an exception.
		/// </summary>
		public override bool LoadData(LoadDataMode mode)
		{
			// Input is disabled while loading. The finally block turns it back on even when the
			// load throws.
			this.GUIEnabled = false;
			try
			{
				// The current UI values are pushed into Data before a reload, so LoadFunctionData
				// sees the operator's edits, not older values. The first load keeps the values that
				// the workflow handed in, as the boxes are still empty then.
				if (mode != LoadDataMode.AfterInitialization)
					this.SetUIToData();

				Program.Core.LoadFunctionData(this, mode);

				// The UI is refreshed from Data after loading, because the load may overwrite the
				// parameters.
				this.SetDataToUI();

				return true;
			}
			catch (Exception exception)
			{
				GUIUtils.ShowExceptionMessage(exception);
				return false;
			}
			finally
			{
				this.GUIEnabled = true;
			}
		}

		/// <summary>
		/// This handler is attached to nextButton.Click in InitializeComponent.
		/// </summary>
		protected override void NextButtonClick(object sender, EventArgs e)
		{
			// Values are stored before the base Next handler runs, so the workflow receives what
			// was typed.
			this.SetUIToData();
			base.NextButtonClick(sender, e);
			// After Next, the UI is refreshed from the parameters, which the base handler may have
			// changed.
			this.SetDataToUI();
		}

			/// <summary>
			/// Both panels sit at (3,3). panel2 is added to Controls first, so it is drawn above
			/// panel1 and covers its top 51 pixels. That is why panel1's inputs start at y=57. The
			/// inputs' TextChanged events go to ControlChanged, and the tab order runs barcode,
			/// serial number, date, charge, then Next.
			/// </summary>
			private void InitializeComponent()
			{
				this.nextButton = new System.Windows.Forms.Button();
				this.backButton = new System.Windows.Forms.Button();
				this.labelChargeCaption = new System.Windows.Forms.Label();
				this.panel1 = new System.Windows.Forms.Panel();
				this.textBoxSerialNumber = new System.Windows.Forms.TextBox();
				this.labelSerialNumberCaption = new System.Windows.Forms.Label();
				this.labelExpireCaption = new System.Windows.Forms.Label();
				this.datePickerExpire = new System.Windows.Forms.DateTimePicker();
				this.textBoxCharge = new System.Windows.Forms.TextBox();
				this.textBoxBarcode = new System.Windows.Forms.TextBox();
				this.labelBarCodeCaption = new System.Windows.Forms.Label();
				this.panel2 = new System.Windows.Forms.Panel();
				this.labelGoodsName = new System.Windows.Forms.Label();
				this.labelGoodsNameCaption = new System.Windows.Forms.Label();
				this.userFunctionButton = new System.Windows.Forms.Button();
				this.panel1.SuspendLayout();
				this.panel2.SuspendLayout();
				this.SuspendLayout();
				// 
				// nextButton
				// 
				this.nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
				this.nextButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
				this.nextButton.Location = new System.Drawing.Point(555, 415);
				this.nextButton.Name = "Next";
				this.nextButton.Size = new System.Drawing.Size(80, 36);
				this.nextButton.TabIndex = 4;
				this.nextButton.Text = "Next  >";
				this.nextButton.Click += new System.EventHandler(this.NextButtonClick);
				// 
				// backButton
				// 
				this.backButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
				this.backButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
				this.backButton.Location = new System.Drawing.Point(3, 415);
				this.backButton.Name = "Back";
				this.backButton.Size = new System.Drawing.Size(80, 36);
				this.backButton.TabIndex = 5;
				this.backButton.Text = "<  Back";
				this.backButton.Click += new System.EventHandler(this.BackButtonClick);
				// 
				// labelChargeCaption
				// 
				this.labelChargeCaption.ForeColor = System.Drawing.Color.White;
				this.labelChargeCaption.Location = new System.Drawing.Point(124, 159);
				this.labelChargeCaption.Name = "labelCharge";
				this.labelChargeCaption.Size = new System.Drawing.Size(87, 20);
				this.labelChargeCaption.Text = "Šarže:";
				// 
				// panel1
				// 
				this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
				this.panel1.BackColor = System.Drawing.Color.IndianRed;
				this.panel1.Controls.Add(this.textBoxSerialNumber);
				this.panel1.Controls.Add(this.labelSerialNumberCaption);
				this.panel1.Controls.Add(this.labelExpireCaption);
				this.panel1.Controls.Add(this.datePickerExpire);
				this.panel1.Controls.Add(this.textBoxCharge);
				this.panel1.Controls.Add(this.textBoxBarcode);
				this.panel1.Controls.Add(this.labelBarCodeCaption);
				this.panel1.Controls.Add(this.labelChargeCaption);
				this.panel1.Location = new System.Drawing.Point(3, 3);
				this.panel1.Name = "panel1";
				this.panel1.Size = new System.Drawing.Size(632, 211);
				// 
				// textBoxSerialNumber
				// 
				this.textBoxSerialNumber.Location = new System.Drawing.Point(6, 125);
				this.textBoxSerialNumber.Name = "textBoxSerialNumber";
				this.textBoxSerialNumber.Size = new System.Drawing.Size(230, 23);
				this.textBoxSerialNumber.TabIndex = 1;
				this.textBoxSerialNumber.TextChanged += new System.EventHandler(this.ControlChanged);
				// 
				// labelSerialNumberCaption
				// 
				this.labelSerialNumberCaption.ForeColor = System.Drawing.Color.White;
				this.labelSerialNumberCaption.Location = new System.Drawing.Point(6, 107);
				this.labelSerialNumberCaption.Name = "labelSerialNumber";
				this.labelSerialNumberCaption.Size = new System.Drawing.Size(230, 20);
				this.labelSerialNumberCaption.Text = "Výrobní číslo:";
				// 
				// labelExpireCaption
				// 
				this.labelExpireCaption.ForeColor = System.Drawing.Color.White;
				this.labelExpireCaption.Location = new System.Drawing.Point(6, 158);
				this.labelExpireCaption.Name = "labelExpire";
				this.labelExpireCaption.Size = new System.Drawing.Size(87, 20);
				this.labelExpireCaption.Text = "Expirace:";
				// 
				// datePickerExpire
				// 
				this.datePickerExpire.CustomFormat = "d. M. yyyy";
				this.datePickerExpire.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
				this.datePickerExpire.Location = new System.Drawing.Point(6, 177);
				this.datePickerExpire.Name = "datePickerExpire";
				this.datePickerExpire.Size = new System.Drawing.Size(112, 24);
				this.datePickerExpire.TabIndex = 2;
				this.datePickerExpire.TextChanged += new System.EventHandler(this.ControlChanged);
				// 
				// textBoxCharge
				// 
				this.textBoxCharge.Location = new System.Drawing.Point(124, 177);
				this.textBoxCharge.Name = "textBoxCharge";
				this.textBoxCharge.Size = new System.Drawing.Size(112, 23);
				this.textBoxCharge.TabIndex = 3;
				this.textBoxCharge.TextChanged += new System.EventHandler(this.ControlChanged);
				// 
				// textBoxBarcode
				// 
				this.textBoxBarcode.Location = new System.Drawing.Point(6, 75);
				this.textBoxBarcode.Name = "textBoxBarcode";
				this.textBoxBarcode.Size = new System.Drawing.Size(230, 23);
				this.textBoxBarcode.TabIndex = 0;
				this.textBoxBarcode.TextChanged += new System.EventHandler(this.ControlChanged);
				// 
				// labelBarCodeCaption
				// 
				this.labelBarCodeCaption.ForeColor = System.Drawing.Color.White;
				this.labelBarCodeCaption.Location = new System.Drawing.Point(6, 57);
				this.labelBarCodeCaption.Name = "labelBarCode";
				this.labelBarCodeCaption.Size = new System.Drawing.Size(230, 20);
				this.labelBarCodeCaption.Text = "Čárový kód:";
				// 
				// panel2
				// 
				this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
				this.panel2.BackColor = System.Drawing.Color.Firebrick;
				this.panel2.Controls.Add(this.labelGoodsName);
				this.panel2.Controls.Add(this.labelGoodsNameCaption);
				this.panel2.Location = new System.Drawing.Point(3, 3);
				this.panel2.Name = "panel2";
				this.panel2.Size = new System.Drawing.Size(632, 51);
				// 
				// labelGoodsName
				// 
				this.labelGoodsName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
				this.labelGoodsName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
				this.labelGoodsName.ForeColor = System.Drawing.Color.Yellow;
				this.labelGoodsName.Location = new System.Drawing.Point(72, 6);
				this.labelGoodsName.Name = "labelName";
				this.labelGoodsName.Size = new System.Drawing.Size(562, 39);
				// 
				// labelGoodsNameCaption
				// 
				this.labelGoodsNameCaption.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
				this.labelGoodsNameCaption.ForeColor = System.Drawing.Color.White;
				this.labelGoodsNameCaption.Location = new System.Drawing.Point(5, 6);
				this.labelGoodsNameCaption.Name = "label1";
				this.labelGoodsNameCaption.Size = new System.Drawing.Size(61, 20);
				this.labelGoodsNameCaption.Text = "Název:";
				// 
				// userFunctionButton
				// 
				this.userFunctionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
				this.userFunctionButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
				this.userFunctionButton.Location = new System.Drawing.Point(89, 415);
				this.userFunctionButton.Name = "UserFunctions";
				this.userFunctionButton.Size = new System.Drawing.Size(38, 36);
				this.userFunctionButton.TabIndex = 6;
				this.userFunctionButton.Text = "FN";
				this.userFunctionButton.Click += new System.EventHandler(this.UserFunctionClick);
				// 
				// StockItemCreate
				// 
				this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
				this.AutoScroll = true;
				this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
				this.ClientSize = new System.Drawing.Size(638, 455);
				this.Controls.Add(this.panel2);
				this.Controls.Add(this.panel1);
				this.Controls.Add(this.nextButton);
				this.Controls.Add(this.backButton);
				this.Controls.Add(this.userFunctionButton);
				this.KeyPreview = true;
				this.Text = "FENDANIA - Tvorba skladové zásoby";
				this.panel1.ResumeLayout(false);
				this.panel2.ResumeLayout(false);
				this.ResumeLayout(false);
			}

		/// <summary>
		/// These controls are created in InitializeComponent. The constructor also hands
		/// backButton, nextButton and textBoxBarcode to FormBase properties.
		/// </summary>
		private Label labelBarCodeCaption;
		private TextBox textBoxBarcode;
		private DateTimePicker datePickerExpire;
		private Label labelExpireCaption;
		private TextBox textBoxCharge;
		private Panel panel1;
		private Label labelChargeCaption;
		private Button backButton;
		private Button nextButton;
		private TextBox textBoxSerialNumber;
		private Label labelSerialNumberCaption;
		private Panel panel2;
		private Label labelGoodsName;
		private Label labelGoodsNameCaption;
		private Button userFunctionButton;
	}
}
