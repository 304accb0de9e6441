/*
 * Vytvorenie polozky skladovej zasoby
 */

using System;
using System.Data;
using System.Windows.Forms;
using FENDANIA.Communication;

namespace FENDANIA.Client.Stock
{
	/// <summary>
	/// Description of FormCreateStock.
	/// </summary>
	public partial class FormCreateStock : Form
	{
		/// <summary>
		/// Bit mask read in FormCreateStockLoad to choose the visible inputs: 0x02 barcode, 0x04
		/// serial number, 0x08 expiry, 0x10 charge. For example, 0x0A (0x02 + 0x08) shows only the
		/// barcode box and the expiry picker. Bit 0x01 is not read here.
		/// </summary>
		public int    iSeries = 0;

		// vlastnosti sledovane a meniace sa na formulari
		public string sName          = "";
		/// <summary>
		/// When set from the picker this holds yyyy-MM-dd text. After a scan it holds the server's
		/// value, which textBoxBarcode_KeyDown parses back with DateTime.Parse.
		/// </summary>
		public string sExpireDate    = "";
		public string sExpireRatio   = "";
		public string sExpireRatioState = "";
		public string sCharge        = "";
		public string sBarCode       = "";
		public string sUnit          = "";
		public string sSerialNumber  = "";
		/// <summary>
		/// A non-empty value after a scan is what makes ProcessBarcode report success.
		/// </summary>
		public string sSeriesID      = "";
		
		// tovar, dodavatelska zasoba
		public string sBatchType = "";
		/// <summary>
		/// The caller sets sBatchID and sGoodsID before showing the form. Both are sent with every
		/// StockItemCreate request, while sBatchItemID is only passed on to FormUserFunctions.
		/// </summary>
		public string sBatchID   = "";
		public string sBatchItemID   = "";
		public string sGoodsID       = "";

		public FormCreateStock()
		{
			InitializeComponent();
		}

		void FormCreateStockLoad(object sender, EventArgs e)
		{
			GUIUtils.FormSetSize(this);

			labelName.Text = sName;

			textBoxBarcode.Visible = (iSeries & 0x02) == 0x02;
			labelBarCode.Visible = (iSeries & 0x02) == 0x02;

			textBoxSerialNumber.Visible = (iSeries & 0x04) == 0x04;
			labelSerialNumber.Visible = (iSeries & 0x04) == 0x04;

			datePickerExpire.Visible = (iSeries & 0x08) == 0x08;
			// Replaces the designer's fixed date, so the expiry starts at the current date on
			// every load.
			datePickerExpire.Value = DateTime.Now;
			labelExpire.Visible = (iSeries & 0x08) == 0x08;

			textBoxCharge.Visible = (iSeries & 0x10) == 0x10;
			labelCharge.Visible = (iSeries & 0x10) == 0x10;
		}

		bool ProcessBarcode(string sReadBarCode)
		{
			try
			{
				DataSet DS = new DataSet();
				CommandRequest c;
				// This request uppercases the barcode and sends CheckRequired "0". ButtonNextClick
				// sends the typed barcode as it is, with CheckRequired "1".
				c = Comm.comQI.CreateCommandRequest("GetStockItemNew","StockItemCreate",null);
				c.SetParam("BatchID",    sBatchID);
				c.SetParam("GoodsID",    sGoodsID);
				c.SetParam("BarCode",    sReadBarCode.ToUpper());
				c.SetParam("SerialNumber",sSerialNumber); 
				c.SetParam("ExpireDate", sExpireDate);
				c.SetParam("Charge",     sCharge);
				c.SetParam("CheckRequired",  "0");
				c.Execute().SetDataSet(DS);

				// ocakava sa jeden riadok v tabulke StockItem
				DataRow dataRow = DataUtils.GetTableDataRow(DS,"StockItem",0);
				if (dataRow != null)
				{
					// Each field is overwritten from the answer row, and textBoxBarcode_KeyDown
					// then copies these values into the controls.
					sSeriesID     = DataUtils.GetRowColumnValue(dataRow,"SeriesID");
					sBarCode      = DataUtils.GetRowColumnValue(dataRow,"BarCode");
					sSerialNumber = DataUtils.GetRowColumnValue(dataRow,"SerialNumber");
					sExpireDate   = DataUtils.GetRowColumnValue(dataRow,"ExpireDate");
					sExpireRatio  = DataUtils.GetRowColumnValue(dataRow,"ExpireRatio");
					sExpireRatioState = DataUtils.GetRowColumnValue(dataRow,"ExpireRatioState");
					sCharge       = DataUtils.GetRowColumnValue(dataRow,"Charge");

					// A row with an empty SeriesID still counts as a failed scan.
					return sSeriesID != "";
				}
				else
					return false;
			}
			catch (Exception error)
			{
				// The error is shown and swallowed, so the caller gets false, the same as when no
				// row comes back.
				GUIUtils.ShowExceptionMessage(error);
				return false;
			}
		}


		void ButtonBackClick(object sender, EventArgs e)
		{
			try
			{
				// Clears every result field so a caller reading them after Cancel finds empty
				// strings. The batch, item and goods IDs are kept.
				sExpireDate   = "";
				sExpireRatio  = "";
				sExpireRatioState = "";
				sCharge       = "";
				sBarCode      = "";
				sSerialNumber = "";
				sSeriesID     = "";

				DialogResult = DialogResult.Cancel;
			}
			catch (Exception error)
			{
				GUIUtils.ShowExceptionMessage(error);
				DialogResult = DialogResult.Cancel;
			}
		}

		/// <summary>
		/// Checks the visible required inputs in order: barcode, serial number, charge. The first
		/// empty one gets a message and the focus, and the dialog stays open. Expiry is not checked
		/// because the picker always holds a value.
		/// </summary>
		void ButtonNextClick(object sender, EventArgs e)
		{
			try
			{
				// test zadania os. cisla alebo test zadania expiracie
				// ak su nastavene v rade, tak su povinne tieto udaje
				if (datePickerExpire.Visible)
				{
					// For example, 7 December 2015 becomes "2015-12-07".
					sExpireDate = datePickerExpire.Value.ToString("yyyy-MM-dd");	
				}
				else
				{
					sExpireDate = "";
				}

				sCharge = textBoxCharge.Text;
				sBarCode = textBoxBarcode.Text;
				sSerialNumber = textBoxSerialNumber.Text;

				if (textBoxBarcode.Visible && sBarCode == "")
				{
					MessageBox.Show("Nebyl zadán čárový kód","Chyba",MessageBoxButtons.OK,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
					textBoxBarcode.SelectAll();
					textBoxBarcode.Focus();
				}
				else if (textBoxSerialNumber.Visible && sSerialNumber == "")
				{
					MessageBox.Show("Nebylo zadáno výrobní číslo","Chyba",MessageBoxButtons.OK,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
					textBoxSerialNumber.SelectAll();
					textBoxSerialNumber.Focus();
				}
				else if (textBoxCharge.Visible && sCharge == "")
				{
					MessageBox.Show("Nebyla zadána šarže","Chyba",MessageBoxButtons.OK,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
					textBoxCharge.SelectAll();
					textBoxCharge.Focus();
				}
				else
				{
					CommandRequest c;
					c = Comm.comQI.CreateCommandRequest("GetStockItemNew","StockItemCreate",null);
					c.SetParam("BatchID",    sBatchID);
					c.SetParam("GoodsID",    sGoodsID);
					c.SetParam("BarCode",    sBarCode);
					c.SetParam("SerialNumber",sSerialNumber); 
					c.SetParam("ExpireDate", sExpireDate);
					c.SetParam("Charge",     sCharge);
					c.SetParam("CheckRequired",  "1");
					DataSet DS = new DataSet();
					c.Execute().SetDataSet(DS);

					// The series and its expiry ratio come from the StockItem row of the answer, as after a scan.
					DataRow dataRow = DataUtils.GetTableDataRow(DS,"StockItem",0);
					// Only the series and the expiry ratio are taken from the answer. The barcode,
					// serial number and charge keep what the user typed.
					sSeriesID     = DataUtils.GetRowColumnValue(dataRow,"SeriesID");
					sExpireRatio  = DataUtils.GetRowColumnValue(dataRow,"ExpireRatio");
					sExpireRatioState = DataUtils.GetRowColumnValue(dataRow,"ExpireRatioState");

					DialogResult = DialogResult.OK;
				}
			}
			catch (Exception error)
			{
				GUIUtils.ShowExceptionMessage(error);
				// Any exception, including one from the request, closes the form with Cancel.
				DialogResult = DialogResult.Cancel;
			}
		}

		void textBoxBarcode_KeyDown(object sender, KeyEventArgs e)
		{
			// Only Enter on non-empty text starts a lookup.
			if (e.KeyCode == Keys.Enter && textBoxBarcode.Text != "")
			{
				// The lookup runs synchronously in this handler. Disabling the box and refreshing
				// it at once shows the wait before the call blocks.
				textBoxBarcode.Enabled = false;
				textBoxBarcode.Refresh();

				// aplikuj udaje nezavisle od nacitaneho cod
				if (datePickerExpire.Visible)
				{
					sExpireDate = datePickerExpire.Value.ToString("yyyy-MM-dd");	
				}
				else
				{
					sExpireDate = "";
				}

				sCharge = textBoxCharge.Text;
				sBarCode = textBoxBarcode.Text;
				sSerialNumber = textBoxSerialNumber.Text;

				bool bBarCodeProcessed = ProcessBarcode(sBarCode);

				textBoxBarcode.Enabled = true;
				textBoxBarcode.Focus();
				textBoxBarcode.Refresh();

				// After a failed lookup with no row, the fields are unchanged, so the controls get
				// back what was typed.
				textBoxSerialNumber.Text = sSerialNumber;
				if (sExpireDate != "")
				{
					datePickerExpire.Value = DateTime.Parse(sExpireDate);	
				}
				textBoxCharge.Text = sCharge;

				// Focus moves to the first visible remaining input, in the order serial number,
				// expiry, charge.
				if (textBoxSerialNumber.Visible)
				{
					textBoxSerialNumber.Focus();	
				}
				else if (datePickerExpire.Visible)
				{
					datePickerExpire.Focus();
				}
				else if (textBoxCharge.Visible)
				{
					textBoxCharge.Focus();
				}

				// A successful scan closes the form with OK at once, without the empty-field
				// checks that ButtonNextClick makes.
				if (bBarCodeProcessed)
				{
					DialogResult = DialogResult.OK;
				}
			}

			e.Handled = true;
		}

		/// <summary>
		/// Spracovanie funkcnych klaves
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void FormCreateStockKeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview lets the form see keys first. Enter moves from serial number to expiry to
			// charge and calls ButtonNextClick on the last visible one. Enter inside the barcode
			// box is left to textBoxBarcode_KeyDown.
			if (e.KeyCode == Keys.Enter && !textBoxBarcode.Focused)
			{
				if (textBoxSerialNumber.Focused)
				{
					if (datePickerExpire.Visible)
					{
						datePickerExpire.Focus();
					}
					else if (textBoxCharge.Visible)
					{
						textBoxCharge.Focus();
					}
					else
					{
						// Passing null is possible because ButtonNextClick never reads its
						// EventArgs.
						ButtonNextClick(sender,null);						
					}
				}
				else if (datePickerExpire.Focused)
				{
					if (textBoxCharge.Visible)
					{
						textBoxCharge.Focus();
					}
					else
					{
						ButtonNextClick(sender,null);					
					}
				}
				else if (textBoxCharge.Focused)
				{
					ButtonNextClick(sender,null);
				}

				e.Handled = true;

				return;
			}

			// F14 and F15 are accepted beside F10 and F11 as back and next.
			if (e.KeyCode == Keys.F10 || e.KeyCode == Keys.F14)
			{
				ButtonBackClick(sender,null);
				return;
			}

			if (e.KeyCode == Keys.F11 || e.KeyCode == Keys.F15)
			{
				ButtonNextClick(sender,null);
				return;
			}
		}

		void buttonUserFunctions_Click(object sender, EventArgs e)
		{
			FormUserFunctions formUserFunctions = new FormUserFunctions();
			try 
			{
				// The form ID and the three IDs tell FormUserFunctions which context it is working
				// in.
				formUserFunctions.sFormID      = "StockItemCreate";
				formUserFunctions.sGoodsID     = sGoodsID;
				formUserFunctions.sBatchID     = sBatchID;
				formUserFunctions.sBatchItemID = sBatchItemID;

				// On a desktop PC this form is hidden while the dialog is open. The finally block
				// shows it again even when ShowDialog throws.
				if (Comm.IsDesktopPC)
				{
					this.Hide();
				}

				formUserFunctions.ShowDialog();
			}
			catch (Exception error) 
			{
				GUIUtils.ShowExceptionMessage(error);
			} 
			finally 
			{
				formUserFunctions.Dispose();

				if (Comm.IsDesktopPC)
				{
					this.Show();
				}
			}		
		}

	}
}
