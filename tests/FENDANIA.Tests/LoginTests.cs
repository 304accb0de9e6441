/*
 * Drives the whole program through UiScript.RunProgram for login and the login window's menu. Each
 * step waits for its named window, and each Answer records the text of a message box into
 * script.Dialogs in order, so the asserts index dialogs by the order they appeared.
 * Comm.AppSettings is static, so a test that adds a key removes it again.
 */
using System.IO;
using System.Windows.Forms;
using FENDANIA.Client.Stock;
using StandIn;
using Xunit;

namespace FENDANIA.Tests
{
    public class LoginTests
    {
        [Fact]
        public void KnownUserReachesTheFirstScreenAndIsLoggedOutAfterIt()
        {
            using (AppServer server = TestServer.Start())
            {
                bool connectedOnFirstScreen = false;
                // Starts true, so the assertion only passes if the FormLogin step really runs
                // after Back and sees the session closed.
                bool connectedAfter = true;
                new UiScript()
                    .Login(server.Url, "novak", "sklad1")
                    .On("BatchesList", form =>
                    {
                        connectedOnFirstScreen = UiScript.Core.Connected;
                        // Back on the first screen returns to the login window, which is expected
                        // to have logged out.
                        UiScript.Find<Button>(form, "Back").PerformClick();
                    })
                    .On("FormLogin", form => connectedAfter = UiScript.Core.Connected)
                    .Exit()
                    .RunProgram();
                Assert.True(connectedOnFirstScreen);
                Assert.False(connectedAfter);
            }
        }

        [Fact]
        public void ConfigurationIsReadPastACommentInAppSettings()
        {
            string file = Path.GetTempFileName();
            // The XML comment is the first child of appSettings. Reading must skip it to reach the
            // add element.
            File.WriteAllText(file, "<configuration><appSettings><!-- the stand-in -->" +
                                    "<add key=\"CommentedSetting\" value=\"read\" /></appSettings></configuration>");
            try
            {
                new UiScript().Run(() => Comm.LoadConfiguration(file));
                Assert.Equal("read", Comm.AppSettings["CommentedSetting"]);
            }
            finally
            {
                File.Delete(file);
                // Removes the key because AppSettings outlives the test.
                Comm.AppSettings.Remove("CommentedSetting");
            }
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            using (AppServer server = TestServer.Start())
            {
                // OK dismisses the refusal message, leaving the login window for Exit.
                UiScript script = new UiScript()
                    .Login(server.Url, "novak", "wrong")
                    .Answer(DialogResult.OK)
                    .Exit();
                script.RunProgram();
                Assert.Contains("Zadáno špatné uživatelské jméno nebo heslo", script.Dialogs[0]);
                Assert.False(UiScript.Core.Connected);
            }
        }

        [Fact]
        public void EmptyNameAndMissingAddressAreCaughtBeforeLogin()
        {
            using (AppServer server = TestServer.Start())
            {
                UiScript script = new UiScript()
                    .On("FormLogin", form =>
                    {
                        // With the address setting removed and a name filled in, the first check
                        // to fail is the missing address. The later Login step restores the
                        // address but leaves the name empty, which gives the second message.
                        Comm.AppSettings.Remove(FormLogin.ServerAddressSetting);
                        UiScript.Find<TextBox>(form, "textBoxLogin").Text = "novak";
                        UiScript.Find<Button>(form, "Login").PerformClick();
                    })
                    .Answer(DialogResult.OK)
                    .Login(server.Url, "", "sklad1")
                    .Answer(DialogResult.OK)
                    .Exit();
                script.RunProgram();
                Assert.Equal("No parameter in configuration file \"ServerAddress\"", script.Dialogs[0]);
                Assert.Equal("Please input login parameters first", script.Dialogs[1]);
                Assert.False(UiScript.Core.Connected);
            }
        }

        [Fact]
        public void AboutShowsTheCaptionAndTheClientRelease()
        {
            UiScript script = new UiScript()
                .On("FormLogin", form => form.Menu.MenuItems[0].MenuItems[0].PerformClick())
                .Answer(DialogResult.OK)
                .Exit();
            script.RunProgram();
            Assert.StartsWith("FENDANIA WMS", script.Dialogs[0]);
            Assert.Contains("Client: " + typeof(FormLogin).Assembly.GetName().Version, script.Dialogs[0]);
            Assert.DoesNotContain("Server:", script.Dialogs[0]);
        }
    }
}
