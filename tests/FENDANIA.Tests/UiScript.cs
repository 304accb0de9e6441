using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FENDANIA.Client.Core;
using FENDANIA.Client.Stock;
using Xunit;

namespace FENDANIA.Tests
{
    /// <summary>
    /// Works the program's windows as a user would, from a WinForms timer that keeps ticking in
    /// every modal loop: each step waits until the window on top is the one it names (a screen's
    /// Name, or Dialog for a message box), then acts on it. A step that waits too long, or a message
    /// box that no step expects, ends the run: every window is closed and the test fails.
    /// </summary>
    internal sealed class UiScript
    {
        private const string Dialog = "Dialog";
        private readonly Queue<KeyValuePair<string, Action<Form>>> steps = new Queue<KeyValuePair<string, Action<Form>>>();
        private DateTime stepStarted;
        private string failure;

        /// <summary>The texts of the message boxes that were answered, in order.</summary>
        public List<string> Dialogs { get; } = new List<string>();

        public static ClientCore Core
        {
            get { return (ClientCore)ProgramType.GetField("Core").GetValue(null); }
        }

        private static Type ProgramType
        {
            get { return typeof(FormBase).Assembly.GetType("FENDANIA.Client.Stock.Program"); }
        }

        public UiScript On(string name, Action<Form> act)
        {
            steps.Enqueue(new KeyValuePair<string, Action<Form>>(name, act));
            return this;
        }

        /// <summary>Answers the message box on top, keeping its text.</summary>
        public UiScript Answer(DialogResult answer)
        {
            return On(Dialog, form =>
            {
                Dialogs.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                form.DialogResult = answer;
            });
        }

        /// <summary>Logs in from the login window with the stand-in's address.</summary>
        public UiScript Login(string serverUrl, string login, string password)
        {
            return On("FormLogin", form =>
            {
                Comm.AppSettings[FormLogin.ServerAddressSetting] = serverUrl;
                Find<TextBox>(form, "textBoxLogin").Text = login;
                Find<TextBox>(form, "textBoxPassword").Text = password;
                Find<Button>(form, "Login").PerformClick();
            });
        }

        /// <summary>Answers ExitApp's question with yes: the program ends.</summary>
        public UiScript Exit()
        {
            On("FormLogin", form => ((Form)form).Menu.MenuItems[0].MenuItems[1].PerformClick());
            return Answer(DialogResult.Yes);
        }

        /// <summary>
        /// Runs Program.Main on a thread of its own until the program ends, working the steps.
        /// </summary>
        public void RunProgram()
        {
            Run(() => ProgramType.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
        }

        /// <summary>
        /// Runs start (which shows the first window) on a UI thread and works the steps until it
        /// returns; fails the test where a step was not reached.
        /// </summary>
        public void Run(Action start)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    timer.Tick += (sender, e) => Tick();
                    stepStarted = DateTime.Now;
                    timer.Start();
                    try { start(); }
                    catch (Exception ex) { error = ex; }
                    timer.Stop();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            // The program's default texts are English for every culture but Czech.
            thread.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
            thread.Start();
            thread.Join();
            if (error != null) throw error;
            Assert.Null(failure);
            Assert.Empty(steps);
        }

        private void Tick()
        {
            Form top = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Visible);
            if (top == null) return;
            if (failure != null)
            {
                Abort(top);
                return;
            }
            bool isDialog = top.GetType().Name == "MessageBoxForm";
            string name = isDialog ? Dialog : top.Name;
            if (steps.Count > 0 && steps.Peek().Key == name && (isDialog || ((FormBase)top).GUIEnabled))
            {
                // Posted, not called: Mono does not tick a timer again while its handler runs, and the
                // step may open a modal window.
                stepStarted = DateTime.Now;
                Action<Form> act = steps.Dequeue().Value;
                top.BeginInvoke((Action)(() => act(top)));
            }
            else if (isDialog && (steps.Count == 0 || steps.Peek().Key != Dialog))
            {
                failure = "unexpected message: " + top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(top);
            }
            else if (DateTime.Now - stepStarted > TimeSpan.FromSeconds(30))
            {
                failure = "waited for " + (steps.Count > 0 ? steps.Peek().Key : "the end") + ", " + name + " is on top";
            }
        }

        private static void Abort(Form top)
        {
            if (top is FormBase screen && top.Modal)
            {
                screen.FunctionResult = FunctionResult.Error;
                top.DialogResult = DialogResult.Abort;
            }
            else if (top.Modal)
            {
                top.DialogResult = DialogResult.No;
            }
            else
            {
                top.Close();
            }
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }
    }
}
