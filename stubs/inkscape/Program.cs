// Stand-in for the Studio's inkscape.exe, which TeldeNia starts as ".\inkscape.exe" with "inkscape" as the
// first argument (RasterConverter, PreviewPNG): drops that word and runs Debian's /usr/bin/inkscape with the
// other arguments, passing its standard output and exit code through.
using System;
using System.Diagnostics;
using System.Linq;

namespace InkscapeStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var arguments = args.SkipWhile((arg, i) => i == 0 && arg == "inkscape").Select(Quote);
            var start = new ProcessStartInfo("/usr/bin/inkscape", string.Join(" ", arguments))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (var inkscape = Process.Start(start))
            {
                Console.Out.Write(inkscape.StandardOutput.ReadToEnd());
                inkscape.WaitForExit();
                return inkscape.ExitCode;
            }
        }

        /// <summary>
        /// Mono splits Arguments as a POSIX shell does, so each argument goes in double quotes with \ " $ ` escaped.
        /// </summary>
        private static string Quote(string arg)
        {
            return "\"" + string.Concat(arg.Select(c => "\\\"$`".IndexOf(c) >= 0 ? "\\" + c : c.ToString())) + "\"";
        }
    }
}
