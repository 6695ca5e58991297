/*
 * Post-processes G-code held in static fields: keeps or drops layers by their mode, repeats layers
 * for several passes, and tiles the whole design in a grid of shifted copies. _gcode holds the
 * body as loaded and is the source of every tile, while _gcodeMod is the working copy that
 * ProcessGCode reads and that ReplicateGCodeTile overwrites with the tiled result. SetNewGCode or
 * SetNewGCodeFromFile must run first. Both public operations pass their result through
 * GCodeCommon.AppendHeaderFooter and GCodeCommon.SaveFileInTemp, and coordinate lines are parsed
 * and rewritten as text by the helpers at the end.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace TeldeNia.SVGConverter {
    internal class GCodePostProcessing {

        /// <summary>
        /// Body as loaded; tiling always starts from this text, so repeated tiling calls do not
        /// stack their offsets.
        /// </summary>
        public static string _gcode = "";
        /// <summary>
        /// Working copy; ProcessGCode strips it to its body on each call, and after tiling it holds
        /// the tiled text as passed through GCodeCommon.AppendHeaderFooter.
        /// </summary>
        private static string _gcodeMod = "";
        /// <summary>
        /// Letter of the second axis, read by NewTile, GetMaxXY, GetXY and OffsetStraightLine; only
        /// ReplicateGCodeTile changes it, and SetNewGCode leaves it as it is.
        /// </summary>
        private static string _y_or_z = "Y";

        /// <summary>
        /// Last tiling settings given to ReplicateGCodeTile, with _offsetY stored negated;
        /// SetNewGCode puts them back to one tile and spacing 2.
        /// </summary>
        public static int _rows = 1;
        public static int _columns = 1;
        public static float _offsetX = 2;
        public static float _offsetY = 2;
        public static bool _movementType = false;

        /// <summary>
        /// Both copies get the same text, so processing starts from the untiled design.
        /// </summary>
        public static void SetNewGCode(string gcode)
        {
            _gcode = gcode;
            _gcodeMod = gcode;
            _rows = 1;
            _columns = 1;
            _offsetX = 2;
            _offsetY = 2;
            _movementType = false;
        }

        /// <summary>
        /// The file content goes through GCodeHeaderFooter so only the body between header and
        /// footer is stored.
        /// </summary>
        public static void SetNewGCodeFromFile(string gcodePath)
        {
            GCodeHeaderFooter gcodeHF = new GCodeHeaderFooter(File.ReadAllText(gcodePath));
            SetNewGCode(gcodeHF.GetBody());
        }

        /// <summary>
        /// Layer selection runs before pass repetition, so removed layers are never repeated. Each
        /// step is skipped when its options are at their defaults, and only the stripped body is
        /// written back to _gcodeMod, so a second call with new options starts from the same text
        /// rather than from the last result.
        /// </summary>
        public static bool ProcessGCode(bool enableCutting = true, bool enableContour = true, bool enableEngraving = true, int passesCutting = 1, int passesContour = 1, int passesEngraving = 1)
        {
            GCodeHeaderFooter gcodeHF = new GCodeHeaderFooter(_gcodeMod);
            _gcodeMod = gcodeHF.GetBody();

            string newGcode = _gcodeMod;

            if (!enableCutting || !enableContour || !enableEngraving)
            {
                newGcode = NewGCodeWithSelectedLayers(newGcode, enableCutting, enableContour, enableEngraving);
            }

            if ((passesCutting != 1) || (passesContour != 1) || (passesEngraving != 1))
            {
                newGcode = NewGCodeWithDefinedPasses(newGcode, passesCutting, passesContour, passesEngraving);
            }

            GCodeCommon.AppendHeaderFooter(ref newGcode);

            return GCodeCommon.SaveFileInTemp(Program.FileName, newGcode);
        }

        /// <summary>
        /// Rebuilds the code layer by layer. Layer name and mode comments go straight to the
        /// output, while the lines after a layer name are buffered and written out repeated when
        /// the next layer name or the end of text arrives. Blank lines, the two branding lines and
        /// everything before the first layer name except mode comments are dropped. A layer whose
        /// mode never matched keeps mode None, and its buffered lines are dropped too.
        /// </summary>
        private static string NewGCodeWithDefinedPasses(string gcode, int passesCutting = 1, int passesContour = 1, int passesEngraving = 1)
        {
            var string_reader = new StringReader(gcode);
            string sLine;
            List<string> layers = new List<string>();
            StringBuilder sb = new StringBuilder();
            StringBuilder sbLayer = new StringBuilder();

            GCodeCommon.GcodeMode mode = GCodeCommon.GcodeMode.None;
            bool layerFlag = false;

            while ((sLine = string_reader.ReadLine()) != null)
            {
                if ((sLine == "") || (sLine.Contains("TelraVik")) || (sLine.Contains("priderio.com")))
                {
                    continue;
                }
                else if ((sLine.StartsWith(";")) && sLine.Contains("Nome Camada: "))
                {
                    layerFlag = true;
                    // The flush uses the mode current now, which belongs to the layer being closed
                    // when its mode comment follows its name: name A, mode Corte, body lines, then
                    // name B writes A's body passesCutting times. At the first layer name the
                    // buffer is empty and only a blank line is written.
                    sb.AppendLine(ReplicateLayerByNumberOfPasses(sbLayer, mode, passesCutting, passesContour, passesEngraving));
                    sbLayer.Clear();
                    layers.Add(sLine);
                    sb.AppendLine(sLine);
                }
                else if ((sLine.StartsWith(";")) && sLine.Contains("Modo: "))
                {
                    // A mode comment that matches none of the three leaves the previous mode in
                    // force.
                    if (sLine.Contains(GCodeCommon.GcodeMode.Corte.ToString()))
                        mode = GCodeCommon.GcodeMode.Corte;
                    else if (sLine.Contains(GCodeCommon.GcodeMode.Contorno.ToString()))
                        mode = GCodeCommon.GcodeMode.Contorno;
                    else if (sLine.Contains(GCodeCommon.GcodeMode.Preenchimento.ToString()))
                        mode = GCodeCommon.GcodeMode.Preenchimento;

                    sb.AppendLine(sLine);               
                }
                else if (layerFlag)
                {
                    sbLayer.AppendLine(sLine);
                }
            }
            // Flushes the last layer, which has no following layer name to trigger it.
            sb.AppendLine(ReplicateLayerByNumberOfPasses(sbLayer, mode, passesCutting, passesContour, passesEngraving));
            sbLayer.Clear();
            string gcodeModified = sb.ToString();
            string_reader.Close();
            string_reader.Dispose();

            return gcodeModified;
        }

        /// <summary>
        /// Each copy is preceded by a pass marker numbered from 1. An empty buffer, mode None, or a
        /// pass count of zero or less gives an empty string, so that layer vanishes from the
        /// output. Because the buffer already ends in a newline, AppendLine leaves a blank line
        /// after each copy.
        /// </summary>
        private static string ReplicateLayerByNumberOfPasses(StringBuilder sbLayerGcode, GCodeCommon.GcodeMode mode, int passesCutting = 1, int passesContour = 1, int passesEngraving = 1)
        {
            StringBuilder sb = new StringBuilder();

            if (sbLayerGcode.Length > 0)
            {
                if (mode == GCodeCommon.GcodeMode.Corte)
                {
                    for (int i = 0; i < passesCutting; i++)
                    {
                        sb.AppendLine(";***** Passe: " + (i + 1));
                        sb.AppendLine(sbLayerGcode.ToString());
                    }
                }
                else if (mode == GCodeCommon.GcodeMode.Contorno)
                {
                    for (int i = 0; i < passesContour; i++)
                    {
                        sb.AppendLine(";***** Passe: " + (i + 1));
                        sb.AppendLine(sbLayerGcode.ToString());
                    }
                }
                else if (mode == GCodeCommon.GcodeMode.Preenchimento)
                {
                    for (int i = 0; i < passesEngraving; i++)
                    {
                        sb.AppendLine(";***** Passe: " + (i + 1));
                        sb.AppendLine(sbLayerGcode.ToString());
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Every comment and blank line is kept. A comment containing one of the three mode words
        /// decides whether the following code lines are kept, so a layer name containing such a
        /// word switches it too; code lines before any such comment are dropped because the flag
        /// starts false.
        /// </summary>
        private static string NewGCodeWithSelectedLayers(string gcode, bool enableCutting = true, bool enableContour = true, bool enableEngraving = true)
        {
            string strCorte = "Corte";
            string strContorno = "Contorno";
            string strPreenchimento = "Preenchimento";

            bool layerFlag = false;

            StringBuilder sb = new StringBuilder();
            var string_reader = new StringReader(gcode);
            string sLine;

            while ((sLine = string_reader.ReadLine()) != null)
            {
                if (sLine.StartsWith(";") || (sLine == ""))
                {
                    sb.AppendLine(sLine);
                    if (sLine.Contains(strCorte))
                    {
                        layerFlag = enableCutting;
                    }
                    else if (sLine.Contains(strContorno))
                    {
                        layerFlag = enableContour;
                    }
                    else if (sLine.Contains(strPreenchimento))
                    {
                        layerFlag = enableEngraving;
                    }
                }
                else if (layerFlag)
                {
                    sb.AppendLine(sLine);
                }
            }
            string gcodeModified = sb.ToString();
            string_reader.Close();
            string_reader.Dispose();

            return gcodeModified;
        }

        /// <summary>
        /// Tile labels always read row,column whichever order is used. Each tile is built from
        /// _gcode, and the finished grid is saved and stored in _gcodeMod, so a later ProcessGCode
        /// works on the tiles.
        /// </summary>
        public static void ReplicateGCodeTile(int rows, int columns, float offsetX, float offsetY, bool movementType)
        {
            _rows = rows;
            _columns = columns;
            _offsetX = offsetX;
            _offsetY = -offsetY;
            _movementType = movementType;
            // Rows advance in Z with the rotary axis and in Y without it.
            _y_or_z = Program.EixoRotativo ? "Z" : "Y";

            float[] max_xy = GetMaxXY();
            // The step between tiles is the spacing plus the design extent. For a design 30 wide
            // and 20 tall with spacing 2 (offsetY comes negated, -2, from the tiling window), the
            // X step is 32 and the Y step is -22.
            offsetX += max_xy[0];
            offsetY -= max_xy[1];

            StringBuilder sb = new StringBuilder();

            float tileX = 0;
            float tileY = 0;

            // Row order with 2 rows by 3 columns and the steps above: the first row sits at X 0,
            // 32, 64 with Y 0, then X returns to 0 and Y moves to -22 for the second row. With
            // movementType true the inner loop walks down a column instead.
            if (movementType == false)
            {//row first
                for (int i = 0; i < rows; i++)
                {
                    for (int j = 0; j < columns; j++)
                    {
                        string newTile = NewTile(tileX, tileY);
                        string appendTile = string.Format("\n;***** tile {0},{1}\n", i, j);
                        sb.AppendLine(appendTile);
                        sb.AppendLine(newTile);
                        tileX += offsetX;
                    }
                    tileX = 0;
                    tileY += offsetY;
                }
            }
            else
            {//columns first
                for (int i = 0; i < columns; i++)
                {
                    for (int j = 0; j < rows; j++)
                    {
                        string newTile = NewTile(tileX, tileY);
                        string appendTile = string.Format("\n;***** tile {0},{1}\n", j, i);
                        sb.AppendLine(appendTile);
                        sb.AppendLine(newTile);
                        tileY += offsetY;
                    }
                    tileX += offsetX;
                    tileY = 0;
                }
            }
            string newGcode = sb.ToString();

            GCodeCommon.AppendHeaderFooter(ref newGcode);

            GCodeCommon.SaveFileInTemp(Program.FileName, newGcode);
            _gcodeMod = newGcode;
        }

        /// <summary>
        /// Comment and blank lines are copied as they are. Lines naming X or the axis letter are
        /// cleaned before offsetting, so their inline comments, spaces and lower case are lost in
        /// the output; the test is case-sensitive, so a line written only in lower case is copied
        /// unchanged.
        /// </summary>
        private static string NewTile(float loopOffsetX, float loopOffsetY)
        {
            var string_reader = new StringReader(_gcode);
            StringBuilder sb = new StringBuilder();
            string sLine;

            while ((sLine = string_reader.ReadLine()) != null)
            {
                if (sLine.StartsWith(";") || (sLine == ""))
                {
                    sb.AppendLine(sLine);
                }
                else if (sLine.Contains("X") || sLine.Contains(_y_or_z))
                {
                    CleanLine(ref sLine);
                    string line = OffsetStraightLine(sLine, loopOffsetX, loopOffsetY);
                    sb.AppendLine(line);
                }
                else
                {
                    sb.AppendLine(sLine);
                }
            }

            string_reader.Close();
            string_reader.Dispose();

            return sb.ToString();
        }

        /// <summary>
        /// Returns the width and height of the design rather than its maxima: X from 5 to 35 gives
        /// 30. An axis that never appears keeps its MinValue sentinel and reports 0.
        /// </summary>
        private static float[] GetMaxXY()
        {
            float min_X = float.MaxValue;
            float max_X = float.MinValue;
            float min_Y = float.MaxValue;
            float max_Y = float.MinValue;

            var string_reader = new StringReader(_gcode);
            string sLine;

            while ((sLine = string_reader.ReadLine()) != null)
            {
                if (sLine.StartsWith(";") || (sLine == ""))
                {
                    continue;
                }
                else if (sLine.Contains("X") || sLine.Contains(_y_or_z))
                {
                    // Cleaned as NewTile cleans it, so an inline comment is not read as a number.
                    CleanLine(ref sLine);
                    float[] xy = GetXY(sLine);
                    if (sLine.Contains("X"))
                    {
                        if (xy[0] > max_X) max_X = xy[0];
                        if (xy[0] < min_X) min_X = xy[0];
                    }
                    if (sLine.Contains(_y_or_z))
                    {
                        if (xy[1] > max_Y) max_Y = xy[1];
                        if (xy[1] < min_Y) min_Y = xy[1];
                    }
                }
            }

            string_reader.Close();
            string_reader.Dispose();

            return new float[] {
                max_X != float.MinValue ? max_X - min_X : 0,
                max_Y != float.MinValue ? Math.Abs(max_Y - min_Y) : 0 };
        }

        /// <summary>
        /// Finds X, the axis letter, S and F, sorts them by position and reads each number from
        /// just after its letter up to the next found letter, or to the end of the line for the
        /// last one. For G1X10.5Y-3F500 the letters sit at 2, 7 and 10, so X reads 4 characters,
        /// 10.5, and Y reads 2, -3. A coordinate that is absent stays 0.
        /// </summary>
        private static float[] GetXY(string line)
        {
            float[] xy = new float[2];

            int idx_x = line.IndexOf("X");
            int idx_y = line.IndexOf(_y_or_z);
            int idx_s = line.IndexOf("S");
            int idx_f = line.IndexOf("F");

            Dictionary<string, int> idxs = new Dictionary<string, int>();

            if (idx_x != -1) idxs.Add("idx_x", idx_x);
            if (idx_y != -1) idxs.Add("idx_y", idx_y);
            if (idx_s != -1) idxs.Add("idx_s", idx_s);
            if (idx_f != -1) idxs.Add("idx_f", idx_f);

            var orderedDict = idxs.OrderBy(entry => entry.Value);
            var items = orderedDict.Count();

            int i = 0;
            int numberStart = 0;
            int distance_to_next = 0;


            float x = 0;
            float y = 0;
            foreach (var item in orderedDict)
            {
                numberStart = item.Value + 1;
                if (i < (items - 1))
                {
                    // The gap is the number of characters between this letter and the next one; it
                    // is reset to 0 after each letter, and 0 then means read to the end.
                    distance_to_next = orderedDict.ElementAt(++i).Value - item.Value - 1;
                }
                if (item.Key == "idx_x")
                {
                    string number = "";
                    if (distance_to_next != 0)
                    {
                        number = line.Substring(numberStart, distance_to_next);
                    }
                    else
                    {
                        number = line.Substring(numberStart);
                    }
                    // Invariant culture makes the dot the decimal separator here whatever the
                    // thread culture is; malformed text throws.
                    x = float.Parse(number, CultureInfo.InvariantCulture);
                    xy[0] = x;
                }
                if (item.Key == "idx_y")
                {
                    string number = "";
                    if (distance_to_next != 0)
                    {
                        number = line.Substring(numberStart, distance_to_next);
                    }
                    else
                    {
                        number = line.Substring(numberStart);
                    }
                    y = float.Parse(number, CultureInfo.InvariantCulture);
                    xy[1] = y;
                }
                distance_to_next = 0;
            }
            return xy;
        }

        /// <summary>
        /// Drops everything from the first semicolon, removes spaces and tabs and uppercases, so
        /// letters and numbers sit next to each other as GetXY and OffsetStraightLine expect.
        /// </summary>
        private static void CleanLine(ref string line)
        {
            int idx_comment = line.IndexOf(";");
            if (idx_comment != -1)
                line = line.Substring(0, idx_comment);
            line = line.Trim();
            line = line.Replace(" ", "");
            line = line.Replace("\t", "");
            line = line.ToUpper();
        }

        /// <summary>
        /// Locates the numbers as GetXY does, adds the offsets and swaps the old text for the new
        /// by string replacement. With offsets 32 and -22, G1X10.5Y-3 becomes G1X42.5Y-25.
        /// </summary>
        private static string OffsetStraightLine(string line, float offsetX, float offsetY)
        {
            string new_line = line;

            int idx_x = line.IndexOf("X");
            int idx_y = line.IndexOf(_y_or_z);
            int idx_s = line.IndexOf("S");
            int idx_f = line.IndexOf("F");

            Dictionary<string, int> idxs = new Dictionary<string, int>();

            if (idx_x != -1) idxs.Add("idx_x", idx_x);
            if (idx_y != -1) idxs.Add("idx_y", idx_y);
            if (idx_s != -1) idxs.Add("idx_s", idx_s);
            if (idx_f != -1) idxs.Add("idx_f", idx_f);

            var orderedDict = idxs.OrderBy(entry => entry.Value);
            var items = orderedDict.Count();

            int i = 0;
            int numberStart = 0;
            int distance_to_next = 0;


            float x = 0;
            float y = 0;
            foreach (var item in orderedDict)
            {
                numberStart = item.Value + 1;
                if (i < (items - 1))
                {
                    distance_to_next = orderedDict.ElementAt(++i).Value - item.Value - 1;
                }
                if (item.Key == "idx_x")
                {
                    string number = "";
                    if (distance_to_next != 0)
                    {
                        number = line.Substring(numberStart, distance_to_next);
                    }
                    else
                    {
                        number = line.Substring(numberStart);
                    }
                    x = float.Parse(number, CultureInfo.InvariantCulture);
                    x += offsetX;

                    string oldX = "X" + number;
                    // The float is formatted with the thread culture, so any comma is turned into
                    // a dot to keep the written number dot-separated.
                    string newX = "X" + x.ToString().Replace(",", ".");
                    new_line = new_line.Replace(oldX, newX);
                }
                if (item.Key == "idx_y")
                {
                    string number = "";
                    if (distance_to_next != 0)
                    {
                        number = line.Substring(numberStart, distance_to_next);
                    }
                    else
                    {
                        number = line.Substring(numberStart);
                    }
                    y = float.Parse(number, CultureInfo.InvariantCulture);
                    y += offsetY;

                    string oldY = _y_or_z + number;
                    string newY = _y_or_z + y.ToString().Replace(",", ".");
                    new_line = new_line.Replace(oldY, newY);
                }
                distance_to_next = 0;
            }
            return new_line;
        }
    }
}
