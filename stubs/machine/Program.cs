// Stand-in for the laser machine (customised Grbl_Esp32 + WebUI firmware): start-up and the control on stdin.
// Usage: machine.exe [--http http://127.0.0.1:80/] [--ws-port 81] [--serial /dev/ttyUSB0] [--files DIR] [key=value …]
using System;
using System.Diagnostics;
using System.Threading;

namespace MachineStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            string prefix = "http://127.0.0.1:80/", serialLink = null, folder = null;
            // The WebSocket port here does not follow --http: a prefix on port 8080 still leaves
            // it at 81 unless --ws-port is given, whereas the firmware opens its WebSocket on the
            // HTTP port plus one.
            int wsPort = 81;
            var settings = new System.Collections.Generic.List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--http" && i + 1 < args.Length) prefix = args[++i];
                else if (args[i] == "--ws-port" && i + 1 < args.Length) wsPort = int.Parse(args[++i]);
                else if (args[i] == "--serial" && i + 1 < args.Length) serialLink = args[++i];
                else if (args[i] == "--files" && i + 1 < args.Length) folder = args[++i];
                else if (args[i].Contains("=")) settings.Add(args[i]);
                else
                {
                    Console.Error.WriteLine("usage: machine.exe [--http PREFIX] [--ws-port N] [--serial /dev/ttyUSB0] [--files DIR] [key=value ...]");
                    return 2;
                }
            }
            if (!prefix.EndsWith("/"))
                prefix += "/";

            var machine = new Machine(folder) { Ip = new Uri(prefix).Host, WsPort = wsPort };
            foreach (var setting in settings)
                Control(machine, setting);

            var network = new Network(machine, prefix, wsPort);
            network.Start();
            SerialLine serial = null;
            if (serialLink != null)
            {
                serial = new SerialLine(machine, serialLink);
                serial.Start();
                AppDomain.CurrentDomain.ProcessExit += (s, e) => serial.Stop();
            }
            machine.Announce = line =>
            {
                network.Broadcast(line);
                serial?.Announce(line);
            };
            machine.Restarted = () =>
            {
                network.DropClients();
                foreach (var line in machine.BannerLines())
                    serial?.Announce(line);
            };

            new Thread(() =>
            {
                var clock = Stopwatch.StartNew();
                while (true)
                {
                    Thread.Sleep(20);
                    double dt = clock.Elapsed.TotalSeconds;
                    clock.Restart();
                    machine.Tick(dt);
                }
            }) { IsBackground = true }.Start();

            Console.WriteLine("machine stand-in ready: http " + prefix + ", ws port " + wsPort + (serialLink != null ? ", serial " + serialLink : "") + ", firmware " + machine.Firmware);

            // a line on stdin: key=value pairs (see README.md), or an empty line to print the state
            string input;
            while ((input = Console.ReadLine()) != null)
            {
                foreach (var setting in input.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                    Control(machine, setting);
                Console.WriteLine(machine.Snapshot());
            }
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        static void Control(Machine machine, string setting)
        {
            int eq = setting.IndexOf('=');
            string error;
            try
            {
                error = eq > 0 ? machine.Control(setting.Substring(0, eq), setting.Substring(eq + 1)) : "expected key=value";
            }
            catch (Exception e)
            {
                error = e.Message;
            }
            if (error != null)
                Console.Error.WriteLine(setting + ": " + error);
        }
    }
}
