using System.IO;
using TeldeNia.Globals;

namespace TeldeNia.SVGConverter
{
    /// <summary>
    /// Partes comuns a todo G-code gerado: o modo de cada camada, cabeçalho/rodapé e o arquivo em %TEMP%\EltaToFiles.
    /// </summary>
    public static class GCodeCommon
    {
        /// <summary>
        /// Os nomes são os mesmos do comentário "Modo: ..." de cada camada.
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
        /// Grava %TEMP%\EltaToFiles\&lt;name&gt;.g e diz se conseguiu.
        /// </summary>
        public static bool SaveFileInTemp(string name, string gcode)
        {
            return Utils.File.SaveStringToFile(Path.Combine(Path.GetTempPath() + "EltaToFiles", name + ".g"), gcode);
        }
    }
}
