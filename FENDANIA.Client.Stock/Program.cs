/*
 * Starts a Windows Forms client around one shared ClientCore built from the executing assembly's
 * name and version. Main fills the core's UI text table with culture-dependent defaults, hooks its
 * communication-change event to drive the cursor, and then runs the login form. A send shows the
 * wait cursor, and the next non-send event restores the default cursor.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

using FENDANIA.Client.Core;
using FENDANIA.Communication;

namespace FENDANIA.Client.Stock
{
	static class Program
    {
        /// <summary>
        /// Public and static so that every form reaches the same core instance; it is initialized
        /// before Main first reads it.
        /// </summary>
        public static ClientCore Core = new ClientCore(Assembly.GetExecutingAssembly().GetName().Name, 
                                                       Assembly.GetExecutingAssembly().GetName().Version.ToString());

		[MTAThread]
		static void Main()
        {
            // Texts are filled before any form exists, so the login form can already read its
            // captions and messages.
            SetDefaultUITexts(Core.UITexts);
            // Subscribing before Application.Run means that exchanges started from the login form
            // already toggle the cursor.
            Core.ChangeCommunicate += new ChangeCommunicationHandler(OnChangeCommunication);
            // Blocks until the login form closes, and the process ends when Main returns.
            Application.Run(new FormLogin());
		}

        static void OnChangeCommunication(object source, CommEventArgs e)
        {
            // Any event type other than ctSend restores the default cursor, so a failed exchange,
            // which raises ctError, also clears the wait cursor.
            if (e.commType == eCommType.ctSend) Cursor.Current = Cursors.WaitCursor;
                                         else Cursor.Current = Cursors.Default;
        }

        static void SetDefaultUITexts(ParamList uiTexts)
        {
            // Set once outside the switch, so the caption is the same for every culture.
            uiTexts["AppCaption"] = "FENDANIA WMS";
            // Only the "cs" code selects the Czech strings; any other code, for example "de",
            // falls through to the English defaults.
            switch (CultureInfo.CurrentCulture.TwoLetterISOLanguageName)
            {
                case "cs":
                    uiTexts["InformationDialogCaption"] = "Informace";
                    uiTexts["ConfirmationDialogCaption"] = "Potvrzení";
                    uiTexts["ErrorDialogCaption"] = "Chyba";
                    uiTexts["MainMenu"] = "Menu";
                    uiTexts["AboutApp"] = "O aplikaci";
                    uiTexts["ExitApp"] = "Ukončit";
                    uiTexts["Login"] = "Přihlašovací jméno";
                    uiTexts["Password"] = "Heslo";
                    uiTexts["LoginButton"] = "Přihlásit";
                    uiTexts["LoginProgressText"] = "Probíhá přihlášení";
                    uiTexts["LogoutProgressText"] = "Probíhá odhlášení";
                    // The {0} placeholder means a caller must format this text with one argument
                    // before showing it.
                    uiTexts["ConfigParamNotFound"] = "V konfiguračním souboru není definován parametr \"{0}\"";
                    uiTexts["LoginNotFound"] = "Nejdříve zadejte přihlašovací údaje";
                    uiTexts["ExitDialog"] = "Opravdu chcete ukončit aplikaci?";
                    break;

                default:
                    uiTexts["InformationDialogCaption"] = "Information";
                    uiTexts["ConfirmationDialogCaption"] = "Confirmation";
                    uiTexts["ErrorDialogCaption"] = "Error";
                    uiTexts["MainMenu"] = "Menu";
                    uiTexts["AboutApp"] = "About application";
                    uiTexts["ExitApp"] = "Exit";
                    uiTexts["Login"] = "Login name";
                    uiTexts["Password"] = "Password";
                    uiTexts["LoginButton"] = "Login";
                    uiTexts["LoginProgressText"] = "Login progress";
                    uiTexts["LogoutProgressText"] = "Logout progress";
                    uiTexts["ConfigParamNotFound"] = "No parameter in configuration file \"{0}\"";
                    uiTexts["LoginNotFound"] = "Please input login parameters first";
                    uiTexts["ExitDialog"] = "Really want to exit application?";
                    break;
            }
        }
    }
}
