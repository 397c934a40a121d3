using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using HopNotes.Utils;
using Xunit;

namespace HopNotes.Tests
{
    /// <summary>
    /// Help > Check for updates against the stand-in update server (stubs/UpdateServer), started
    /// on a free port of 127.0.0.1 for each test and stopped by its /stop request.
    /// </summary>
    [Collection("Database")]
    public class UpdateCheckTests
    {
        public UpdateCheckTests()
        {
            TestEnv.Init();
        }

        /// <summary>
        /// The stand-in as the build leaves it: the test project references it, so it is built
        /// into stubs/UpdateServer/bin/&lt;configuration&gt;/net48 beside this output's own
        /// tests/HopNotes.Tests/bin/&lt;configuration&gt;/net48.
        /// </summary>
        private static string UpdateServerExe()
        {
            DirectoryInfo output = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            string configuration = output.Parent.Name;
            string root = output.Parent.Parent.Parent.Parent.Parent.FullName;
            return Path.Combine(root, "stubs", "UpdateServer", "bin", configuration, "net48", "UpdateServer.exe");
        }

        private static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// Starts the stand-in with the given releases file (null: the one it ships with), points
        /// the program's update address at it, builds the main window on a seeded note database
        /// and runs the check as Help > Check for updates does. Message boxes are answered with
        /// <paramref name="answer"/>; their texts are returned.
        /// </summary>
        private static List<string> CheckForUpdates(string releasesFile, DialogResult answer)
        {
            int port = FreePort();
            string arguments = "\"" + UpdateServerExe() + "\" " + port + (releasesFile == null ? "" : " \"" + releasesFile + "\"");
            ProcessStartInfo psi = new ProcessStartInfo("mono", arguments);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            string oldUpdateAddress = AppInfo.WebSite_Update;
            List<string> messages = new List<string>();
            using (Process server = Process.Start(psi))
            {
                try
                {
                    // Its first line comes once it listens; none comes when it fails to start.
                    Assert.StartsWith("listening on", server.StandardOutput.ReadLine());
                    AppInfo.WebSite_Update = "http://127.0.0.1:" + port + "/update";

                    string path = DaoTests.NewSeededDatabase();
                    // Saved, as the main window loads the settings file again. The test host is no
                    // second copy of the program, and the reminder clock would outlive the window.
                    AppConfig.DB.SetDBPath(path, "");
                    AppConfig.SetAllowMultiApp(true);
                    AppConfig.Tools.Reminders.SetDisable(true);

                    using (Timer timer = new Timer())
                    {
                        HashSet<Form> answered = new HashSet<Form>();
                        timer.Interval = 100;
                        timer.Tick += (s, e) =>
                        {
                            foreach (Form f in new ArrayList(Application.OpenForms))
                            {
                                if (f.GetType().Name == "MessageBoxForm" && answered.Add(f))
                                {
                                    messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                                    f.DialogResult = answer;
                                }
                            }
                        };
                        timer.Start();
                        using (MainForm form = new MainForm(false))
                            typeof(MainForm).GetMethod("AutoCheckLastVersion", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { true });
                        timer.Stop();
                    }

                    using (WebClient client = new WebClient())
                        client.DownloadString("http://127.0.0.1:" + port + "/stop");
                    server.WaitForExit(10000);
                }
                finally
                {
                    if (!server.HasExited) server.Kill();
                    AppInfo.WebSite_Update = oldUpdateAddress;
                    TestEnv.RestoreShippedConfig();
                }
            }
            return messages;
        }

        [Fact]
        public void ANewerReleaseIsOfferedWithItsVersion()
        {
            // The stand-in's own releases file holds 1.1.0.0, newer than the program.
            List<string> messages = CheckForUpdates(null, DialogResult.No);

            Assert.Equal(new[] { string.Format(Shell.UI_String.MSG_INFO_OPEN_LATESTVERSIONPAGE, "1.1.0.0") }, messages);
        }

        [Fact]
        public void TheNewestReleaseIsToldItIsTheLatest()
        {
            string releases = Path.Combine(TestEnv.TempDir, Guid.NewGuid().ToString("N") + ".json");
            File.WriteAllText(releases, "[ { \"VER\": \"" + AppInfo.AssemblyFileVersion + "\", \"ADDR\": \"/download/current.html\" } ]");

            List<string> messages = CheckForUpdates(releases, DialogResult.OK);

            Assert.Equal(new[] { Shell.UI_String.MSG_INFO_OPEN_CURRENT_IS_LATEST }, messages);
        }
    }
}
