using System;
using TeldeNia.SVGConverter;

namespace TeldeNia.SvgConverter
{
    /// <summary>
    /// Converte o SVG do Studio no corpo do G-code, camada por camada.
    /// </summary>
    public class GCodeFromSVG
    {
        public class RasterParams
        {
            public float power;
            public RasterMode type;
        }

        public delegate void ProgressSVGChangedHandler(int progress);
        public event ProgressSVGChangedHandler ProgressSVGChanged;

        public string convertFromFile(string svgPath)
        {
            throw new NotImplementedException("[Convert]");
        }

        public string convertFromFileWithFixedParams(string svgPath, float power, int feed, GCodeCommon.GcodeMode mode)
        {
            throw new NotImplementedException("[Convert]");
        }
    }
}
