/*
 * Runs the client's Communication class against a fresh AppServer that TestServer.Start opens on a
 * free loopback port for each test. The tests cover connecting and disconnecting, the exceptions a
 * refused or expired command raises, idle pings, and downloading a release and running its
 * reinstall scripts. Every connection is opened through Connect and closed with Disconnect while
 * its server is still running. The ping test runs inside UiScript.Run, so WinForms timers tick in
 * a message loop on an STA thread. The release test writes a zip and a setup script into a temp
 * folder for the server, then deletes everything the scripts wrote.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using FENDANIA.Communication;
using ICSharpCode.SharpZipLib.Zip;
using StandIn;
using Xunit;

namespace FENDANIA.Tests
{
    public class CommunicationTests
    {
        /// <summary>
        /// Logs in with the test account under the stock client's name. The release argument lets a
        /// test decide whether the server reports an update.
        /// </summary>
        private static FENDANIA.Communication.Communication Connect(AppServer server, string release = "1.0.0.0")
        {
            FENDANIA.Communication.Communication communication = new FENDANIA.Communication.Communication("FENDANIA.Client.Stock", release);
            communication.Connect(server.Url, "novak", "sklad1");
            return communication;
        }

        [Fact]
        public void ConnectFillsTheConfigurationAndDisconnectDisposesTheConnection()
        {
            using (AppServer server = TestServer.Start())
            {
                FENDANIA.Communication.Communication communication = Connect(server, "0.9.0.12");
                List<string> sent = new List<string>();
                // Only sends are recorded, and the handler is attached after Connect. The login
                // exchange is therefore not counted, and the list should hold just what Disconnect
                // sends.
                communication.ChangeCommunicate += (sender, e) => { if (e.commType == eCommType.ctSend) sent.Add(e.data); };

                Assert.True(communication.Connected);
                Assert.Equal("1.0.0", communication.ServerRelease);
                Assert.Equal("Jan Novák", communication.UserName);
                Assert.NotEqual("", communication.CompanyName);
                Assert.NotEqual("", communication.CompanyRegNo);
                Assert.True(communication.UpdateAvailable);
                Assert.Equal("RCV-A", communication.GetParam("Login.SectorCode"));

                communication.Disconnect();
                Assert.False(communication.Connected);
                // Assert.Single fails if Disconnect sent nothing or more than the one dispose
                // command.
                Assert.Contains("Command=\"ConnectionDispose\"", Assert.Single(sent));
                // A connection left open would log out from its finalizer, after the server is gone.
                communication = Connect(server, "1.0.0.3");
                Assert.False(communication.UpdateAvailable);
                communication.Disconnect();
            }
        }

        [Fact]
        public void RefusedCommandRaisesCommandExceptionWithTheServersMessage()
        {
            using (AppServer server = TestServer.Start())
            {
                FENDANIA.Communication.Communication communication = Connect(server);
                // The server refuses the unknown command, and the client raises it as
                // CommandException with the command's name in the message.
                CommandException error = Assert.Throws<CommandException>(() => communication.CreateCommandRequest("NoSuchCommand").Execute());
                Assert.Contains("NoSuchCommand", error.Message);
                communication.Disconnect();
            }
        }

        [Fact]
        public void ExpiredSessionIsOpenedAgainOnlyWhenReconnectIsAllowed()
        {
            // With a one-second server timeout, the 1.5 s sleep below lets both sessions expire
            // before they are used again.
            using (AppServer server = TestServer.Start(idleTimeoutSeconds: 1))
            {
                FENDANIA.Communication.Communication reconnecting = Connect(server);
                FENDANIA.Communication.Communication failing = Connect(server);
                // Only this connection turns reconnecting off. The other keeps its default, which
                // the Connected check below shows reopening the session.
                failing.AllowReconnect = false;
                Thread.Sleep(1500);

                reconnecting.CreateCommandRequest("Ping").Execute();
                Assert.True(reconnecting.Connected);
                // Without reconnect, the expired session surfaces as CallServerException carrying
                // the server's expiry marker rather than as a CommandException.
                CallServerException error = Assert.Throws<CallServerException>(() => failing.CreateCommandRequest("Ping").Execute());
                Assert.Contains("#ICCM_T_EXPR#", error.Message);
                reconnecting.Disconnect();
                failing.Disconnect();
            }
        }

        [Fact]
        public void IdleClientPingsTheServer()
        {
            using (AppServer server = TestServer.Start())
            {
                List<string> received = new List<string>();
                int quietPings = 0;
                // No steps are queued, so Run only supplies the STA thread and ticking timer, then
                // checks that no unexpected message box appeared.
                new UiScript().Run(() =>
                {
                    FENDANIA.Communication.Communication communication = Connect(server);
                    // Five seconds is the shortest timeout that pings. The explicit Ping resets
                    // the idle time, so the next send should be the automatic ping.
                    communication.IdleTimeout = 5000;
                    communication.CreateCommandRequest("Ping").Execute();
                    // An idle timeout under five seconds pings never.
                    FENDANIA.Communication.Communication quiet = Connect(server);
                    quiet.IdleTimeout = 1000;
                    quiet.CreateCommandRequest("Ping").Execute();
                    // Attached after the explicit Ping, so only automatic pings are counted, and
                    // the assertion expects none at 1000 ms.
                    quiet.ChangeCommunicate += (sender, e) => { if (e.commType == eCommType.ctSend && e.data.Contains("\"Ping\"")) quietPings++; };
                    // Idle in a message loop with a window, as the program is (Mono's timers need one).
                    using (Form idle = new Form())
                    using (System.Windows.Forms.Timer limit = new System.Windows.Forms.Timer { Interval = 15000 })
                    {
                        // The first event that is not a send closes the window and ends
                        // Application.Run. received should then hold the ping send followed by its
                        // reply.
                        communication.ChangeCommunicate += (sender, e) =>
                        {
                            received.Add(e.commType + " " + e.data);
                            if (e.commType != eCommType.ctSend) idle.Close();
                        };
                        // If no reply arrives, the window closes after 15 s and the asserts on
                        // received fail.
                        limit.Tick += (sender, e) => idle.Close();
                        limit.Start();
                        Application.Run(idle);
                    }
                    communication.Disconnect();
                    quiet.Disconnect();
                });
                Assert.Equal(0, quietPings);
                Assert.StartsWith("ctSend", received[0]);
                Assert.Contains("Command=\"Ping\"", received[0]);
                Assert.StartsWith("ctReceive", received[1]);
            }
        }

        [Fact]
        public void DownloadReleaseSavesTheFilesAndRunsTheReinstallScripts()
        {
            // A GUID in the name keeps the folder unique for each run.
            string folder = Path.Combine(Path.GetTempPath(), "fendania-reinstall-" + Guid.NewGuid().ToString("N"));
            string updatePath = Reinstall.GetFullPath(Reinstall.UpdatePath);
            Directory.CreateDirectory(Path.Combine(folder, "content"));
            File.WriteAllText(Path.Combine(folder, "content", "readme.txt"), "release 2.0.0");
            // Zips the content folder without recursion or a filter, then removes it. The folder
            // ends up holding only release.zip and Setup.config for the server to offer.
            new FastZip().CreateZip(Path.Combine(folder, "release.zip"), Path.Combine(folder, "content"), false, "");
            Directory.Delete(Path.Combine(folder, "content"), true);
            File.WriteAllText(Path.Combine(folder, "Setup.config"),
                @"<Reinstall><Release>2.0.0</Release>
                    <Prepare><UnZipFile FileName=""~\update\release.zip"" TargetDirectory=""~\update\unzipped"" /></Prepare>
                    <Installation><CopyFile Src=""~\update\unzipped/readme.txt"" Dest=""~\installed\readme.txt"" /></Installation>
                  </Reinstall>");
            try
            {
                using (AppServer server = TestServer.Start(reinstallFolder: folder))
                {
                    FENDANIA.Communication.Communication communication = Connect(server);
                    // DownloadRelease saves the zip and runs Prepare, as the unzipped readme
                    // shows. Setup.config is not kept under that name; a client-named reinstall
                    // config is used instead.
                    Assert.True(communication.DownloadRelease());
                    communication.Disconnect();
                }
                Assert.True(File.Exists(updatePath + "release.zip"));
                Assert.True(File.Exists(Reinstall.GetFullPath(@"~\update\unzipped/readme.txt")));
                Assert.False(File.Exists(updatePath + "Setup.config"));

                // Running that config performs the Installation section and sets Reinstall.Release
                // from the script.
                Assert.True(Reinstall.RunReinstall(updatePath + "FENDANIA.Client.Stock.Reinstall.config"));
                Assert.Equal("2.0.0", Reinstall.Release);
                Assert.Equal("release 2.0.0", File.ReadAllText(Reinstall.GetFullPath(@"~\installed\readme.txt")));
            }
            finally
            {
                // Under Mono a backslash is part of a file name: remove exactly what the scripts wrote.
                Directory.Delete(folder, true);
                // These files lie outside the temp folder, so each is removed on its own, whether
                // the test passed or failed.
                File.Delete(updatePath + "release.zip");
                File.Delete(updatePath + "FENDANIA.Client.Stock.Reinstall.config");
                File.Delete(Reinstall.GetFullPath(@"~\installed\readme.txt"));
                if (Directory.Exists(Reinstall.GetFullPath(@"~\update\unzipped"))) Directory.Delete(Reinstall.GetFullPath(@"~\update\unzipped"), true);
            }
        }
    }
}
