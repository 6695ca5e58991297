using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Starts the stand-ins of stubs/ (the machine, the portal) once for the whole run, on loopback,
    /// and stops them when the run ends.
    /// </summary>
    public static class Stands
    {
        /// <summary>The folder of the tests' build (the runner may run them in its own folder).</summary>
        public static readonly string Bin = Path.GetDirectoryName(typeof(Stands).Assembly.Location);
        private static readonly string Root = Path.GetFullPath(Path.Combine(Bin, "..", "..", "..", ".."));
        private static Process _machine, _portal;
        private static bool _settings;

        /// <summary>
        /// The program's settings from Tests.dll.config (the loopback addresses): Mono's settings provider reads only the
        /// entry assembly's config file, which a test domain has not, and would keep the defaults (fixed addresses).
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        public static void Settings()
        {
            if (_settings) return;
            _settings = true;
            var settings = (System.Configuration.SettingsBase)typeof(TeldeNia.DataSets.PortalSelmeVioDataSet).Assembly
                .GetType("TeldeNia.Properties.Settings").GetProperty("Default").GetValue(null);
            foreach (var setting in XDocument.Load(typeof(Stands).Assembly.Location + ".config").Descendants("setting"))
                settings[(string)setting.Attribute("name")] = (string)setting.Element("value");
        }

        /// <summary>Makes windows on a UI thread of their own that keeps its message loop for the whole run, as Program.Main does.</summary>
        public static void UiThread(Action makeWindows)
        {
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                makeWindows();
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
        }

        /// <summary>Waits up to 30 s for the condition, then asserts it.</summary>
        public static void Until(Func<bool> condition)
        {
            for (int i = 0; i < 300 && !condition(); i++)
                Thread.Sleep(100);
            Assert.True(condition());
        }

        /// <summary>The machine stand-in's state; a query (key=value&amp;...) changes it first.</summary>
        public static JObject MachineState(string query = "")
        {
            return JObject.Parse(new System.Net.WebClient().DownloadString("http://127.0.0.1/_stub/state?" + query));
        }

        /// <summary>The machine: HTTP 127.0.0.1:80, WebSocket :81 and the serial side at /dev/ttyUSB0.</summary>
        public static void Machine()
        {
            Settings();
            if (_machine == null)
                _machine = Start(Path.Combine(Root, "stubs", "machine", "bin", "Debug", "net48", "machine.exe"), "--serial /dev/ttyUSB0", 80);
        }

        /// <summary>The portal and the bank lookup on 127.0.0.1:5080.</summary>
        public static void Portal()
        {
            Settings();
            if (_portal == null)
                _portal = Start(Path.Combine(Root, "stubs", "portal", "bin", "Debug", "net48", "PortalStub.exe"), "", 5080);
        }

        private static Process Start(string exe, string args, int port)
        {
            var process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + args)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            });
            AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { process.Kill(); } catch { } };
            for (int i = 0; i < 200 && !Listening(port); i++)
                Thread.Sleep(100);
            return process;
        }

        private static bool Listening(int port)
        {
            try
            {
                using (new TcpClient("127.0.0.1", port))
                    return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>Runs Stands.Settings as the test assembly loads, before any test touches the program's settings.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}
