using System;
using System.Drawing;

using FENDANIA.Client.Core;

namespace FENDANIA.Client.Stock
{
    /// <summary>
    /// Vyber cilove pozice
    /// </summary>
    public class TargetPlaceSelect: FormTemplate
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public TargetPlaceSelect()
        {
            // Vlastnosti obrazovky
            Name = "TargetPlaceSelect";
            // Popis obrazovky
            Text = String.Format("{0} - {1}", Program.Core.UITexts["AppCaption"], Program.Core.UITexts["TargetPlaceSelectCaption"]);
            // The target place list uses the shared stock screen colour.
            BackColor = Color.FromArgb(255, 192, 192);
            // Barva pozadi panelu tabulky
            MainDataGrid.BackgroundColor = BackColor;
            // Barcode entry is shown so a storage position can be scanned instead of chosen from
            // the grid.
            VisibleBarCode = true;
        }
    }
}
