using System;
using System.Collections.Generic;
using GCodePreview.PreviewLines;

namespace TeldeNia.GCodePreview
{
    /// <summary>
    /// Transforma o G-code nos pontos que o workspace desenha.
    /// </summary>
    public class GCodeParser
    {
        public List<PreviewLine> Parse(string gcode)
        {
            throw new NotImplementedException("[Convert]");
        }
    }
}
