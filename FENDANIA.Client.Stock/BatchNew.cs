/*
 * Sets up a new batch form on FormTemplate with a caption from two UITexts entries and a light
 * green background shared by the main grid.
 */
namespace FENDANIA.Client.Stock
{
    using System.Drawing;
    using FENDANIA.Client.Core;

    public class BatchNew : FormTemplate
    {
        public BatchNew()
        {
            Name = "BatchNew";
            Text = (string)Program.Core.UITexts["AppCaption"] + " - " + (string)Program.Core.UITexts["BatchNewFormCaption"];
            BackColor = Color.FromArgb(192, 255, 192);
            MainDataGrid.BackgroundColor = BackColor;
        }
    }
}
