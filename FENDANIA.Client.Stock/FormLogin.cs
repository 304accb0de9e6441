using System;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using FENDANIA.Client.Core;

namespace FENDANIA.Client.Stock
{
    /// <summary>
    /// Login window: the program's main form. After login the client core runs the screens with
    /// this window as their calling screen; when the first screen ends the user is logged out and
    /// the window is back for the next user.
    /// </summary>
    public class FormLogin : FormBase
    {
        /// <summary>
        /// The appSettings entry of the configuration file that names the application server.
        /// </summary>
        public const string ServerAddressSetting = "ServerAddress";

        private MainMenu mainMenu;
        private MenuItem menuItemMain;
        private MenuItem menuItemAbout;
        private MenuItem menuItemExit;
        private Panel panel;
        private Label labelLogin;
        private TextBox textBoxLogin;
        private Label labelPassword;
        private TextBox textBoxPassword;
        private Button loginButton;
        private Label labelProgress;

        public FormLogin()
        {
            InitializeComponent();
            Name = "FormLogin";
            Text = UIText("AppCaption");
            menuItemMain.Text = UIText("MainMenu");
            menuItemAbout.Text = UIText("AboutApp");
            menuItemExit.Text = UIText("ExitApp");
            labelLogin.Text = UIText("Login") + ":";
            labelPassword.Text = UIText("Password") + ":";
            loginButton.Text = UIText("LoginButton");
            Comm.LoadConfiguration(Assembly.GetExecutingAssembly().Location + ".config");
        }

        private static string UIText(string key)
        {
            return String.Format("{0}", Program.Core.UITexts[key]);
        }

        private void ShowProgress(string text)
        {
            labelProgress.Text = text;
            labelProgress.Refresh();
        }

        /// <summary>
        /// Logs in with the configured server address, runs the screens, and logs out when the first
        /// screen has ended. Nothing is sent without an address and a login name.
        /// </summary>
        private void LoginButtonClick(object sender, EventArgs e)
        {
            string serverAddress = Comm.AppSettings[ServerAddressSetting];
            if (String.IsNullOrEmpty(serverAddress))
            {
                GUIUtils.ShowErrorDialog(String.Format(UIText("ConfigParamNotFound"), ServerAddressSetting));
                return;
            }
            if (String.IsNullOrEmpty(textBoxLogin.Text))
            {
                GUIUtils.ShowErrorDialog(UIText("LoginNotFound"));
                TextBoxSetFocus(textBoxLogin);
                return;
            }
            ShowProgress(UIText("LoginProgressText"));
            try
            {
                Program.Core.Connect(serverAddress, textBoxLogin.Text, textBoxPassword.Text);
            }
            catch (Exception ex)
            {
                ShowProgress("");
                GUIUtils.ShowExceptionMessage(ex);
                TextBoxSetFocus(textBoxPassword);
                return;
            }
            ShowProgress("");
            textBoxPassword.Text = "";
            try
            {
                Program.Core.Start(this);
            }
            catch (Exception ex)
            {
                GUIUtils.ShowExceptionMessage(ex);
            }
            finally
            {
                Logout();
            }
            TextBoxSetFocus(textBoxLogin);
        }

        private void Logout()
        {
            ShowProgress(UIText("LogoutProgressText"));
            Program.Core.Disconnect();
            ShowProgress("");
        }

        private void AboutClick(object sender, EventArgs e)
        {
            StringBuilder about = new StringBuilder();
            about.AppendLine(UIText("AppCaption"));
            about.AppendLine();
            about.AppendLine("Client: " + Program.Core.ClientRelease);
            if (Program.Core.Connected)
            {
                about.AppendLine("Server: " + Program.Core.ServerRelease);
                about.AppendLine("User: " + Program.Core.UserName);
                about.AppendLine("Company: " + Program.Core.CompanyName + " (" + Program.Core.CompanyRegNo + ")");
            }
            ShowMessage(about.ToString());
        }

        private void ExitClick(object sender, EventArgs e)
        {
            if (ShowConfirmation(UIText("ExitDialog")))
            {
                if (Program.Core.Connected)
                {
                    Logout();
                }
                Close();
            }
        }

        private void InitializeComponent()
        {
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.menuItemMain = new System.Windows.Forms.MenuItem();
            this.menuItemAbout = new System.Windows.Forms.MenuItem();
            this.menuItemExit = new System.Windows.Forms.MenuItem();
            this.panel = new System.Windows.Forms.Panel();
            this.labelLogin = new System.Windows.Forms.Label();
            this.textBoxLogin = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.loginButton = new System.Windows.Forms.Button();
            this.labelProgress = new System.Windows.Forms.Label();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.Add(this.menuItemMain);
            this.menuItemMain.MenuItems.Add(this.menuItemAbout);
            this.menuItemMain.MenuItems.Add(this.menuItemExit);
            this.menuItemMain.Text = "Menu";
            this.menuItemAbout.Text = "About";
            this.menuItemAbout.Click += new System.EventHandler(this.AboutClick);
            this.menuItemExit.Text = "Exit";
            this.menuItemExit.Click += new System.EventHandler(this.ExitClick);
            // 
            // panel
            // 
            this.panel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel.BackColor = System.Drawing.Color.IndianRed;
            this.panel.Controls.Add(this.labelLogin);
            this.panel.Controls.Add(this.textBoxLogin);
            this.panel.Controls.Add(this.labelPassword);
            this.panel.Controls.Add(this.textBoxPassword);
            this.panel.Controls.Add(this.loginButton);
            this.panel.Controls.Add(this.labelProgress);
            this.panel.Location = new System.Drawing.Point(159, 100);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(320, 230);
            // 
            // labelLogin
            // 
            this.labelLogin.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelLogin.ForeColor = System.Drawing.Color.White;
            this.labelLogin.Location = new System.Drawing.Point(16, 14);
            this.labelLogin.Name = "labelLogin";
            this.labelLogin.Size = new System.Drawing.Size(288, 20);
            this.labelLogin.Text = "Login:";
            // 
            // textBoxLogin
            // 
            this.textBoxLogin.Location = new System.Drawing.Point(16, 36);
            this.textBoxLogin.Name = "textBoxLogin";
            this.textBoxLogin.Size = new System.Drawing.Size(288, 23);
            this.textBoxLogin.TabIndex = 0;
            // 
            // labelPassword
            // 
            this.labelPassword.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelPassword.ForeColor = System.Drawing.Color.White;
            this.labelPassword.Location = new System.Drawing.Point(16, 70);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(288, 20);
            this.labelPassword.Text = "Password:";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(16, 92);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(288, 23);
            this.textBoxPassword.TabIndex = 1;
            // 
            // loginButton
            // 
            this.loginButton.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.loginButton.Location = new System.Drawing.Point(16, 132);
            this.loginButton.Name = "Login";
            this.loginButton.Size = new System.Drawing.Size(288, 40);
            this.loginButton.TabIndex = 2;
            this.loginButton.Text = "Login";
            this.loginButton.Click += new System.EventHandler(this.LoginButtonClick);
            // 
            // labelProgress
            // 
            this.labelProgress.ForeColor = System.Drawing.Color.Yellow;
            this.labelProgress.Location = new System.Drawing.Point(16, 186);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(288, 30);
            // 
            // FormLogin
            // 
            this.AcceptButton = this.loginButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.panel);
            this.Menu = this.mainMenu;
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
