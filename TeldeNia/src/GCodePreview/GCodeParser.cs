using System.Collections.Generic;
using System.Globalization;
using System.IO;
using GCodePreview.PreviewLines;

namespace TeldeNia.GCodePreview
{
    /// <summary>
    /// Turns the G-code into the points that the workspace draws.
    /// </summary>
    public class GCodeParser
    {
        /// <summary>
        /// One point per line that moves X or the vertical axis (Z in place of Y with the rotary
        /// axis). G, S and the laser state (M3/M4 on, M5 off) carry over from line to line, as in
        /// the files' tokenizer (Utils/Gcode.cs); bare lines such as "X1.234 S555" keep the last G.
        /// The colour is the mode of the last "Modo: ..." comment (red before any), "grey" for G0
        /// or with the laser off or at S0.
        /// </summary>
        public List<PreviewLine> Parse(string gcode)
        {
            var points = new List<PreviewLine>();
            char vertical = Program.EixoRotativo ? 'Z' : 'Y';
            string color = "red";
            int motion = 1;
            bool laserOn = true;
            float x = 0, y = 0, s = 0;

            var reader = new StringReader(gcode);
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.StartsWith(";"))
                {
                    if (line.Contains("Modo: "))
                    {
                        if (line.Contains("Corte")) color = "red";
                        else if (line.Contains("Contorno")) color = "purple";
                        else if (line.Contains("Preenchimento")) color = "blue";
                    }
                    continue;
                }

                int comment = line.IndexOf(';');
                if (comment != -1)
                    line = line.Substring(0, comment);
                line = line.ToUpperInvariant();

                bool moved = false;
                for (int i = 0; i < line.Length; i++)
                {
                    char letter = line[i];
                    if (letter < 'A' || letter > 'Z')
                        continue;
                    int start = i + 1;
                    while (start < line.Length && line[start] == ' ') start++;
                    int end = start;
                    while (end < line.Length && ("+-.".IndexOf(line[end]) >= 0 || char.IsDigit(line[end]))) end++;
                    if (!float.TryParse(line.Substring(start, end - start), NumberStyles.Float, CultureInfo.InvariantCulture, out float value))
                        continue;
                    i = end - 1;

                    if (letter == 'G' && value <= 3) motion = (int)value;
                    else if (letter == 'M' && (value == 3 || value == 4)) laserOn = true;
                    else if (letter == 'M' && value == 5) laserOn = false;
                    else if (letter == 'S') s = value;
                    else if (letter == 'X') { x = value; moved = true; }
                    else if (letter == vertical) { y = value; moved = true; }
                }

                if (moved)
                {
                    points.Add(new PreviewLine
                    {
                        posX = x,
                        posY = -y,
                        intensity = s,
                        color = motion == 0 || !laserOn || s <= 0 ? "grey" : color
                    });
                }
            }
            return points;
        }
    }
}
