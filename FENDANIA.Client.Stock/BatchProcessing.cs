/*
 * Sets up a batch processing form on FormTemplate that shows the info panel, filter, finish button
 * and bar code. It asks for confirmation before both going back and finishing.
 */
namespace FENDANIA.Client.Stock
{
    using System;
    using System.Drawing;
    using FENDANIA.Client.Core;

    public class BatchProcessing : FormTemplate
    {
        public BatchProcessing()
        {
            Name = @"BatchProcessing";
            Text = (string)Program.Core.UITexts[@"AppCaption"] + @" - " + (string)Program.Core.UITexts[@"BatchProcessingCaption"];
            BackColor = Color.FromArgb(255, 192, 192);
            MainDataGrid.BackgroundColor = BackColor;
            infoPanel.BackColor = Color.IndianRed;
            VisibleInfoPanel = true;
            VisibleFilter = true;
            VisibleFinish = true;
            VisibleBarCode = true;
        }

        protected override void BackButtonClick(object sender, EventArgs e)
        {
            // The "{0}" format only turns the UITexts entry into a string. Confirming hands the
            // click to ControlClick, while declining skips it and sets FunctionResult to
            // NotCompleted.
            if (GUIUtils.ShowConfirmDialog(string.Format(@"{0}", Program.Core.UITexts[@"BreakBatchDialog"]), this))
            {
                ControlClick(sender, e);
            }
            else FunctionResult = FunctionResult.NotCompleted;
        }

        protected override void FinishButtonClick(object sender, EventArgs e)
        {
            // Declining the finish dialog skips the base handler, so nothing else happens.
            if (GUIUtils.ShowConfirmDialog(string.Format(@"{0}", Program.Core.UITexts[@"FinishBatchDialog"]), this)) base.FinishButtonClick(sender, e);
        }
    }
}
