using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace Tests
{
    /// <summary>
    /// Starts the stand-ins of stubs/ (the machine, the portal) once for the whole run, on loopback,
    /// and stops them when the run ends.
    /// </summary>
    public static class Stands
    {
        private static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));
        private static Process _machine, _portal;

        /// <summary>The machine: HTTP 127.0.0.1:80, WebSocket :81 and the serial side at /dev/ttyUSB0.</summary>
        public static void Machine()
        {
            if (_machine == null)
                _machine = Start(Path.Combine(Root, "stubs", "machine", "bin", "Debug", "net48", "machine.exe"), "--serial /dev/ttyUSB0", 80);
        }

        /// <summary>The portal and the bank lookup on 127.0.0.1:5080.</summary>
        public static void Portal()
        {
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
            AppDomain.CurrentDomain.DomainUnload += (s, e) => { try { process.Kill(); } catch { } };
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
