using System;
using System.Windows.Forms;
using FENDANIA.Communication;
using System.Xml;
using System.IO;
using System.Collections.Specialized;

namespace FENDANIA.Client.Stock
{
	/// <summary>
	/// Objekt pro komunikaci se serverem
	/// </summary>
	public class Comm
	{
		public static bool IsDesktopPC;
		public static NameValueCollection AppSettings;
		public static FENDANIA.Communication.Communication comQI;

		/// <summary>
		/// Runs once, before the first use of any static member, so comQI exists before any form
		/// sends a request.
		/// </summary>
		static Comm()
		{
			IsDesktopPC = SystemInfo.DesktopPC;

			AppSettings = new NameValueCollection();

			// The older screens talk through the program's one link to the server.
			comQI = Program.Core;

			comQI.ChangeCommunicate += new ChangeCommunicationHandler(OnChangeCommunication);
		}

		public static void LoadConfiguration(string sConfigFile)
		{
			try 
			{
				if (File.Exists(sConfigFile))
				{
					XmlDocument doc = new XmlDocument();
					// With no resolver, external DTDs and entities are not fetched while loading.
					doc.XmlResolver = null;

					doc.Load(sConfigFile);

					XmlNodeList list = doc.GetElementsByTagName("appSettings");

					// Each element inside every appSettings element must carry key and value
					// attributes; a missing one throws and skips the remaining entries. Comments
					// are not entries.
					foreach (XmlNode node in list)
					{
						foreach (XmlNode childnode in node.SelectNodes("*")) 
						{
							// Add appends rather than replaces, so a repeated key keeps all
							// values, joined with commas when read by name.
							AppSettings.Add(childnode.Attributes["key"].Value, childnode.Attributes["value"].Value);
						}
					}
				}
			}
			catch (Exception Ex)
			{
				System.Windows.Forms.MessageBox.Show("Chyba při čtení konfiguračního souboru!\n"
					+ "\nChybové hlášení: " + Ex.Message.ToString(),
					"Chyba", 
					MessageBoxButtons.OK, 
					MessageBoxIcon.Exclamation,
					MessageBoxDefaultButton.Button1);
			}
		}

		private static void OnChangeCommunication(object source, CommEventArgs e)
		{

			// Shows the wait cursor while a request is in progress and restores the default cursor
			// on every other event type.
			if (e.commType == eCommType.ctSend)
			{
				Cursor.Current = Cursors.WaitCursor;
			}
			else
			{
				Cursor.Current = Cursors.Default;
			}
		}
	}
}
