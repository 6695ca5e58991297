// Stand-in for the CH340 driver fixer: there is no Windows driver to replace here.
using System;
using System.Collections.Generic;

namespace CH340DriverFixer
{
    public static class Fixer
    {
        public static int Main(string[] args)
        {
            Console.WriteLine("CH340Fixer: nenhum driver a corrigir neste sistema.");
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
        public static List<PortaCH340> PortasCH340()
        {
            throw new NotImplementedException("[USB]");
        }

        public static bool PortaCH340Incompativel(PortaCH340 porta)
        {
            throw new NotImplementedException("[USB]");
        }
    }
}
