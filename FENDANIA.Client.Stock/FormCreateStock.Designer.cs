using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace FENDANIA.Client.Stock{
	partial class FormCreateStock : Form{
		private System.ComponentModel.IContainer components;
		private Label  labelBarCode;
		private TextBox textBoxBarcode;
		private DateTimePicker datePickerExpire;
		private Label labelExpire;
		private TextBox textBoxCharge;
		private Panel panel1;
		private Label labelCharge;
		private Button buttonBack;
		private Button buttonNext;
		private TextBox textBoxSerialNumber;
		private Label labelSerialNumber;
		private Panel panel2;
		private Label labelName;
		private Label label1;
		private System.Data.DataSet dataSetGoods;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}
		private Button buttonUserFunctions;
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCreateStock));
			this.buttonNext = new System.Windows.Forms.Button();
			this.buttonBack = new System.Windows.Forms.Button();
			this.labelCharge = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.textBoxSerialNumber = new System.Windows.Forms.TextBox();
			this.labelSerialNumber = new System.Windows.Forms.Label();
			this.labelExpire = new System.Windows.Forms.Label();
			this.datePickerExpire = new System.Windows.Forms.DateTimePicker();
			this.textBoxCharge = new System.Windows.Forms.TextBox();
			this.textBoxBarcode = new System.Windows.Forms.TextBox();
			this.labelBarCode = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.labelName = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.dataSetGoods = new System.Data.DataSet();
			this.buttonUserFunctions = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataSetGoods)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonNext
			// 
			this.buttonNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.buttonNext.Location = new System.Drawing.Point(531, 415);
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.Size = new System.Drawing.Size(104, 36);
			this.buttonNext.TabIndex = 4;
			this.buttonNext.Text = "Další  >";
			this.buttonNext.Click += new System.EventHandler(this.ButtonNextClick);
			// 
			// buttonBack
			// 
			this.buttonBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
			this.buttonBack.Location = new System.Drawing.Point(3, 415);
			this.buttonBack.Name = "buttonBack";
			this.buttonBack.Size = new System.Drawing.Size(104, 36);
			this.buttonBack.TabIndex = 6;
			this.buttonBack.Text = "<  Zpět";
			this.buttonBack.Click += new System.EventHandler(this.ButtonBackClick);
			// 
			// labelCharge
			// 
			this.labelCharge.ForeColor = System.Drawing.Color.White;
			this.labelCharge.Location = new System.Drawing.Point(124, 159);
			this.labelCharge.Name = "labelCharge";
			this.labelCharge.Size = new System.Drawing.Size(87, 20);
			this.labelCharge.Text = "Šarže:";
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BackColor = System.Drawing.Color.IndianRed;
			this.panel1.Controls.Add(this.textBoxSerialNumber);
			this.panel1.Controls.Add(this.labelSerialNumber);
			this.panel1.Controls.Add(this.labelExpire);
			this.panel1.Controls.Add(this.datePickerExpire);
			this.panel1.Controls.Add(this.textBoxCharge);
			this.panel1.Controls.Add(this.textBoxBarcode);
			this.panel1.Controls.Add(this.labelBarCode);
			this.panel1.Controls.Add(this.labelCharge);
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
			// 
			// labelSerialNumber
			// 
			this.labelSerialNumber.ForeColor = System.Drawing.Color.White;
			this.labelSerialNumber.Location = new System.Drawing.Point(6, 107);
			this.labelSerialNumber.Name = "labelSerialNumber";
			this.labelSerialNumber.Size = new System.Drawing.Size(230, 20);
			this.labelSerialNumber.Text = "Výrobní číslo:";
			// 
			// labelExpire
			// 
			this.labelExpire.ForeColor = System.Drawing.Color.White;
			this.labelExpire.Location = new System.Drawing.Point(6, 158);
			this.labelExpire.Name = "labelExpire";
			this.labelExpire.Size = new System.Drawing.Size(87, 20);
			this.labelExpire.Text = "Expirace:";
			// 
			// datePickerExpire
			// 
			this.datePickerExpire.CustomFormat = "d. M. yyyy";
			this.datePickerExpire.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.datePickerExpire.Location = new System.Drawing.Point(6, 177);
			this.datePickerExpire.Name = "datePickerExpire";
			this.datePickerExpire.Size = new System.Drawing.Size(112, 24);
			this.datePickerExpire.TabIndex = 2;
			this.datePickerExpire.Value = new System.DateTime(2015, 12, 7, 21, 21, 28, 0);
			// 
			// textBoxCharge
			// 
			this.textBoxCharge.Location = new System.Drawing.Point(124, 177);
			this.textBoxCharge.Name = "textBoxCharge";
			this.textBoxCharge.Size = new System.Drawing.Size(112, 23);
			this.textBoxCharge.TabIndex = 3;
			// 
			// textBoxBarcode
			// 
			this.textBoxBarcode.Location = new System.Drawing.Point(6, 75);
			this.textBoxBarcode.Name = "textBoxBarcode";
			this.textBoxBarcode.Size = new System.Drawing.Size(230, 23);
			this.textBoxBarcode.TabIndex = 0;
			this.textBoxBarcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxBarcode_KeyDown);
			// 
			// labelBarCode
			// 
			this.labelBarCode.ForeColor = System.Drawing.Color.White;
			this.labelBarCode.Location = new System.Drawing.Point(6, 57);
			this.labelBarCode.Name = "labelBarCode";
			this.labelBarCode.Size = new System.Drawing.Size(230, 20);
			this.labelBarCode.Text = "Čárový kód:";
			// 
			// panel2
			// 
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.panel2.BackColor = System.Drawing.Color.Firebrick;
			this.panel2.Controls.Add(this.labelName);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Location = new System.Drawing.Point(3, 3);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(632, 51);
			// 
			// labelName
			// 
			this.labelName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.labelName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.labelName.ForeColor = System.Drawing.Color.Yellow;
			this.labelName.Location = new System.Drawing.Point(72, 6);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(562, 39);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(5, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(61, 20);
			this.label1.Text = "Název:";
			// 
			// dataSetGoods
			// 
			this.dataSetGoods.DataSetName = "Item";
			this.dataSetGoods.Namespace = "";
			this.dataSetGoods.Prefix = "";
			this.dataSetGoods.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// buttonUserFunctions
			// 
			this.buttonUserFunctions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonUserFunctions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.buttonUserFunctions.Location = new System.Drawing.Point(113, 415);
			this.buttonUserFunctions.Name = "buttonUserFunctions";
			this.buttonUserFunctions.Size = new System.Drawing.Size(38, 36);
			this.buttonUserFunctions.TabIndex = 28;
			this.buttonUserFunctions.Text = "FN";
			this.buttonUserFunctions.Click += new System.EventHandler(this.buttonUserFunctions_Click);
			// 
			// FormCreateStock
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Controls.Add(this.buttonUserFunctions);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.buttonNext);
			this.Controls.Add(this.buttonBack);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "FormCreateStock";
			this.Text = "FENDANIA - Tvorba skladové zásoby";
			this.Load += new System.EventHandler(this.FormCreateStockLoad);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormCreateStockKeyDown);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataSetGoods)).EndInit();
			this.ResumeLayout(false);
		}
		
	}
}
