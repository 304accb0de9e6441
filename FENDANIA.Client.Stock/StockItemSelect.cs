using System;
using System.Drawing;

using FENDANIA.Client.Core;

namespace FENDANIA.Client.Stock
{
    /// <summary>
    /// Vyber zbozi
    /// </summary>
    public class StockItemSelect: FormTemplate
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public StockItemSelect()
        {
            // Vlastnosti obrazovky
            Name = "StockItemSelect";
            // Popis obrazovky
            Text = String.Format("{0} - {1}", Program.Core.UITexts["AppCaption"], Program.Core.UITexts["StockItemSelectCaption"]);
            // The item list uses the same pink background as the quantity screen, so every stock
            // screen looks alike.
            BackColor = Color.FromArgb(255, 192, 192);
            // Barva pozadi inf panelu a panelu tabulky
            MainDataGrid.BackgroundColor = BackColor;
            // The info panel matches the IndianRed panels of the quantity screen.
            infoPanel.BackColor = Color.IndianRed;
            // Both the info panel and barcode entry are shown, so an item can be picked by
            // scanning as well as from the grid.
            VisibleInfoPanel = true;
            VisibleBarCode = true;
        }
    }
}
