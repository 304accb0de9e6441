using System;
using System.Drawing;

using FENDANIA.Client.Core;

namespace FENDANIA.Client.Stock
{
    /// <summary>
    /// Uzivatelske funkce.
    /// </summary>
    public class UserFunctions: FormTemplate
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public UserFunctions()
        {
            // Vlastnosti obrazovky
            Name = "UserFunctions";
            // Popis obrazovky
            Text = String.Format("{0} - {1}", Program.Core.UITexts["AppCaption"], Program.Core.UITexts["UserFunctionsCaption"]);
            // The blue background sets the user function list apart from the pink stock screens.
            BackColor = Color.FromArgb(192, 192, 255);
            // Barva pozadi panelu tabulky
            MainDataGrid.BackgroundColor = BackColor;
            // The user functions button is hidden on this screen, since the user is already in the
            // function list.
            VisibleUserFunctions = false;
        }
    }
}
