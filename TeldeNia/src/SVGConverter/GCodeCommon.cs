using System.IO;
using TeldeNia.Globals;

namespace TeldeNia.SVGConverter
{
    /// <summary>
    /// Parts common to every G-code generated: the mode of each layer, the header/footer and the
    /// file in %TEMP%\EltaToFiles.
    /// </summary>
    public static class GCodeCommon
    {
        /// <summary>
        /// The names are the same as in the "Modo: ..." comment of each layer.
        /// </summary>
        public enum GcodeMode
        {
            None,
            Corte,
            Contorno,
            Preenchimento
        }

        public static void AppendHeaderFooter(ref string gcode)
        {
            gcode = new GCodeHeaderFooter(gcode).AppendHeaderFooter(TelraVik.MachineInfo.dynamicAccelerationEnabled, Program.EixoRotativo);
        }

        /// <summary>
        /// Writes %TEMP%\EltaToFiles\&lt;name&gt;.g and tells whether it succeeded.
        /// </summary>
        public static bool SaveFileInTemp(string name, string gcode)
        {
            return Utils.File.SaveStringToFile(Path.Combine(Path.GetTempPath() + "EltaToFiles", name + ".g"), gcode);
        }
    }
}
