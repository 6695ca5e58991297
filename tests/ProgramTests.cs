/*
 * Tests the program from outside and inside. One test writes a resolution to the settings file and
 * runs the built executable under Mono with a file argument. It polls the local HTTP service until
 * it answers, then checks that the file is handed over once and that the resolution is read back.
 * Next it builds each window on an STA thread and shows it. The other test drives DueConfiguration
 * against the same settings file with partial, malformed and missing contents.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using TeldeNia;
using TeldeNia.Globals;
using TeldeNia.Utils;
using File = System.IO.File;
using Xunit;

namespace Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// Path.GetTempPath ends with a directory separator, so plain concatenation gives a folder
        /// directly under the temp folder.
        /// </summary>
        private static readonly string SettingsFile = Path.Combine(Path.GetTempPath() + "EltaToFiles", "UsrSettings.json");

        /// <summary>Runs the action on an STA thread of its own, as WinForms needs; the first exception is thrown here.</summary>
        public static void OnUiThread(Action action)
        {
            // Written from the worker thread and read only after Join, so the first failure
            // recorded there reaches the caller.
            Exception error = null;
            var thread = new Thread(() =>
            {
                // An exception in a window's events reaches the test, not Mono's dialog.
                Application.ThreadException += (s, e) => error = error ?? e.Exception;
                // The ?? keeps the first exception, whether it came from a window event or from
                // the action itself.
                try { action(); } catch (Exception e) { error = error ?? e; }
            });
            // WinForms controls need a single-threaded apartment, and the state must be set before
            // Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
                throw new Exception("UI thread: " + error.Message, error);
        }

        [Fact]
        public void ProgramStartsAndEveryWindowOpens()
        {
            // The resolution chosen in Configurações, as frmConfig saves it.
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            // A fresh DueConfiguration is changed and saved so the child process reads this
            // resolution from the shared settings file.
            var saved = new DueConfiguration();
            saved.Values.Resolution = "Alta";
            saved.Save("");
            string exe = Path.Combine(Stands.Bin, "TeldeNia.exe");
            // UseShellExecute is false because Process.Start needs it to launch "mono" directly
            // with the quoted exe path and file argument.
            using (var program = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" \"C:\\desenhos\\caixa.svg\"") { UseShellExecute = false }))
            {
                string answer = null;
                // Polls for about 30 s (300 tries, 100 ms apart after each refused connection) and
                // stops early if the program exits.
                for (int i = 0; i < 300 && answer == null && !program.HasExited; i++)
                {
                    try { answer = new WebClient().DownloadString("http://127.0.0.1:3777/"); }
                    catch (WebException) { Thread.Sleep(100); }
                }
                // If the program exited or never answered, answer is still null and this assertion
                // fails.
                Assert.Equal("TeldeNia is working...", answer);
                // The file it was started with goes to the Studio once.
                Assert.Equal(@"C:\desenhos\caixa.svg", new WebClient().DownloadString("http://127.0.0.1:3777/file_to_open"));
                // The second request returns an empty string, so the startup file is handed out
                // once only.
                Assert.Equal("", new WebClient().DownloadString("http://127.0.0.1:3777/file_to_open"));
                Assert.Equal("Alta", new WebClient().DownloadString("http://127.0.0.1:3777/get_resolution"));
                program.Kill();
            }
            // Writes a different resolution back so that later readers of the shared settings file
            // do not get the value used above.
            saved.Values.Resolution = "Media";
            saved.Save("");

            OnUiThread(() =>
            {
                Directory.CreateDirectory(Path.GetTempPath() + "EltaToFiles");
                TelraVik.DueConfiguration = new DueConfiguration();
                Program.fMain = new frmToolbar();
                Program.fConfig = new frmConfig();
                // Delegates rather than forms, so each window is built inside the loop in this
                // order; Program.fMain.Connections is read only after fMain exists.
                var windows = new Func<Form>[]
                {
                    () => Program.fMain, () => Program.fMain.Connections, () => Program.fConfig,
                    () => new frmFlowSensorsActuators(), () => new frmSvgConfig(), () => new frmConfigPass(),
                    () => new frmConfigIntern(), () => new frmAdminPanel(), () => new frmAvisoTampa(),
                    () => new frmAvisoSensores(), () => new frmRotaryAxisConnected(), () => new frmRotaryAxisDisconnected(),
                    () => new frmWorkspaceReplicateTile(), () => new frmWifiConfig("rede", false, ""),
                };
                foreach (var open in windows)
                {
                    Form form = open();
                    form.Show();
                    // Lets the form handle its pending messages while shown, so exceptions from
                    // its load and paint events surface through ThreadException.
                    Application.DoEvents();
                    form.Hide();
                }
            });
        }

        [Fact]
        public void DueConfigurationFillsDefaultsReplacesAnUnreadableFileAndReadsASaveBack()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));

            // A file holding only one key: that key is read and the missing ones take defaults,
            // such as 250 for PotenciaDisparo.
            File.WriteAllText(SettingsFile, "{\"Threshold\": 100}");
            var config = new DueConfiguration();
            Assert.Equal(100, config.Values.Threshold);
            Assert.Equal(250, config.Values.PotenciaDisparo);

            // Text that is not JSON: the constructor falls back to defaults and rewrites the file,
            // shown by the Threshold of 250 now in it.
            File.WriteAllText(SettingsFile, "{ not json");
            config = new DueConfiguration();
            Assert.Equal(250, config.Values.Threshold);
            Assert.Contains("\"Threshold\":250", File.ReadAllText(SettingsFile));

            config.Values.ReplicarRows = 3;
            // Save followed by a fresh instance proves the value goes through the file, not
            // through shared memory.
            config.Save("");
            Assert.Equal(3, new DueConfiguration().Values.ReplicarRows);

            // First run: no file, so the cooler takes its defaults and the file written keeps them
            File.Delete(SettingsFile);
            // With the file deleted, construction both fills defaults and writes the file, which
            // the next assertion reads.
            config = new DueConfiguration();
            Assert.Equal(100, config.Values.CoolerWorkHigh);
            Assert.Equal(2, config.Values.CoolerModeStandby);
            Assert.Contains("\"CoolerIdleLow\":40", File.ReadAllText(SettingsFile));
        }
    }
}
