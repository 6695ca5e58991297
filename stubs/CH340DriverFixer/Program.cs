// Stand-in for the CH340 driver fixer (CH340Fixer.exe) and its FakeCH340DriverFixer.Program queries. The Windows
// driver query is not here: the CH340 ports are this machine's USB serial ports (/dev/ttyUSB*), and their driver is
// the kernel driver named in /sys/class/tty/<port>/device/uevent (none for a pseudo-terminal).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace CH340DriverFixer
{
    public static class Fixer
    {
        /// <summary>Shows the CH340 ports and their drivers; there is no Windows driver to replace here.</summary>
        public static int Main(string[] args)
        {
            var portas = FakeCH340DriverFixer.Program.PortasCH340();
            string text = portas.Count == 0 ? "Nenhuma porta CH340 encontrada."
                : string.Join("\n", portas.Select(p => p.PortName + " - driver: " + (p.DriverVersion == "" ? "nenhum" : p.DriverVersion)));
            MessageBox.Show(text + "\n\nNenhum driver a corrigir neste sistema.", "CH340Fixer");
            return 0;
        }
    }
}

namespace FakeCH340DriverFixer
{
    public class PortaCH340
    {
        public string PortName { get; set; }
        public string DriverVersion { get; set; }
    }

    public static class Program
    {
        /// <summary>The kernel driver that the CH340/CH341 chips work with.</summary>
        const string Ch341Driver = "ch341-uart";

        public static List<PortaCH340> PortasCH340()
        {
            return SerialPort.GetPortNames()
                .Where(port => Path.GetFileName(port).StartsWith("ttyUSB"))
                .Select(port => new PortaCH340 { PortName = port, DriverVersion = Driver(port) })
                .ToList();
        }

        /// <summary>A CH340 port held by a driver other than ch341-uart; an unknown port (null) or one with no driver is not.</summary>
        public static bool PortaCH340Incompativel(PortaCH340 porta)
        {
            return porta != null && porta.DriverVersion != "" && porta.DriverVersion != Ch341Driver;
        }

        static string Driver(string port)
        {
            string uevent = "/sys/class/tty/" + Path.GetFileName(port) + "/device/uevent";
            if (!File.Exists(uevent))
                return "";
            string line = File.ReadAllLines(uevent).FirstOrDefault(l => l.StartsWith("DRIVER="));
            return line == null ? "" : line.Substring(7);
        }
    }
}
