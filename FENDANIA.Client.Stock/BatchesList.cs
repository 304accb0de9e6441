/*
 * Lists batches on FormTemplate with the info panel, filter, bar code and an other button. It
 * confirms before moving on from the selected row.
 */
namespace FENDANIA.Client.Stock
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Data;
    using FENDANIA.Client.Core;

    public class BatchesList : FormTemplate
    {
        public BatchesList()
        {
            Name = @"BatchesList";
            Text = (string)Program.Core.UITexts[@"AppCaption"] + @" - " + (string)Program.Core.UITexts[@"BatchesListCaption"];
            BackColor = Color.FromArgb(255, 192, 192);
            MainDataGrid.BackgroundColor = BackColor;
            otherButton.Text = (string)Program.Core.UITexts[@"BatchesListOtherButton"] + @" >";
            infoPanel.BackColor = Color.IndianRed;
            VisibleInfoPanel = true;
            VisibleFilter = true;
            VisibleBarCode = true;
            VisibleOther = true;
        }

        protected override void NextButtonClick(object sender, EventArgs e)
        {
            // Without an active grid row the click does nothing. The StartBatchDialog text first
            // goes through a "{0}" format to become a string. It then serves as the format for
            // three column values of that row.
            DataRow dataRow = GUIUtils.DataGridActiveDataRow(MainDataGrid);
            if (dataRow != null)
                if (GUIUtils.ShowConfirmDialog(string.Format(string.Format(@"{0}", Program.Core.UITexts[@"StartBatchDialog"]), DataUtils.GetRowColumnValue(dataRow, @"F222903__11011"), DataUtils.GetRowColumnValue(dataRow, @"F222944__11011"), DataUtils.GetRowColumnValue(dataRow, @"F222947__11011")), this))
                {
                    base.NextButtonClick(sender, e);
                }
        }

        protected override void GUISettings()
        {
            base.GUISettings();
            // Runs after the base settings, so this rule decides the other button: it is enabled
            // only when the GUI is enabled, the button is visible and MainDataRow is set.
            ControlSetEnabled(otherButton, GUIEnabled && VisibleOther && MainDataRow != null);
        }
    }
}
