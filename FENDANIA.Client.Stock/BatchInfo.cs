/*
 * Sets up a batch information form on FormTemplate with a caption from two UITexts entries and
 * light blue colors. It shows the info panel and filter and hides the next button.
 */
namespace FENDANIA.Client.Stock
{
    using System.Windows.Forms;
    using System.Drawing;
    using FENDANIA.Client.Core;

    public class BatchInfo : FormTemplate
    {
        public BatchInfo()
        {
            Name = @"BatchInfo";
            Text = (string)Program.Core.UITexts[@"AppCaption"] + @" - " + (string)Program.Core.UITexts[@"BatchInfoCaption"];
            BackColor = Color.FromArgb(192, 224, 255);
            MainDataGrid.BackgroundColor = BackColor;
            infoPanel.BackColor = Color.FromArgb(0, 64, 192);
            VisibleInfoPanel = true;
            VisibleFilter = true;
            VisibleNext = false;
        }
    }
}
