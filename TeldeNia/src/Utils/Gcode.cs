/*
 * Converts SVG files to G-code and estimates how long a G-code program runs. ConvertSvgToGcode
 * converts the file, strips parenthesized comments and adds a header and footer; it can also save
 * the result, show it in the workspace form and upload it. The estimate reads a program line by
 * line. ParseLine cleans each line, fills in the modal G word and passes straight moves to
 * ParseStraight, which updates the static position, velocity, direction and total-time fields.
 * Because those fields are static and shared, EstimateTime resets them before each run.
 */
using CH340DriverFixer;
using TeldeNia.SVGConverter;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Color = System.Drawing.Color;
using File = TeldeNia.Utils.File;

namespace TeldeNia.Utils {

    public static class Gcode {
        
        /// <summary>
        /// Upper bound for the parsed feed in ParseStraight; larger F values are clamped to this
        /// before velocities are computed.
        /// </summary>
        private const int _feedMax = 10000;
        /// <summary>
        /// Per-axis accelerations used in the v² = v0² + 2·a·d step of ParseStraight; X and the
        /// vertical axis use separate values.
        /// </summary>
        private const float _ax = 3600000; //mm/min^2
        private const float _ay = 2160000; //mm/min^2

        /// <summary>
        /// Returns the G-code text, or an empty string when svgPath is not an existing .svg file.
        /// Saving happens only with a non-empty gcodePath, and the workspace view and the upload
        /// both use that same path.
        /// </summary>
        public static string ConvertSvgToGcode(string svgPath, float power = 1, int feed = 100, string gcodePath = "", bool showWorkspace = false, bool runDirectly = false) {
            if (!IsFileValidSvg(svgPath)) return "";
            Stopwatch stopWatchSvg = Stopwatch.StartNew();

            GCodeFromSVG conv = new GCodeFromSVG();
            string gcode = conv.convertFromFileWithFixedParams(svgPath, power, feed, GCodeCommon.GcodeMode.Corte);

            // The pattern needs at least one character between the parentheses, so "()" and an
            // unclosed "(" stay in the text.
            Regex regex = new Regex(@"\(([^\)]+)\)"); //remove comments from gcode
            gcode = regex.Replace(gcode, string.Empty);
            GCodeCommon.AppendHeaderFooter(ref gcode);
            stopWatchSvg.Stop();
            if (gcodePath != "")
                File.SaveStringToFile(gcodePath, gcode);
            if (showWorkspace)
                OpenGcodeFileInWorkspace(gcodePath);
            if (runDirectly)
                File.UploadAndRunFileUsbOrWebAsync(gcodePath);
            return gcode;
        }

        /// <summary>
        /// Requires the file to exist and its lowercased extension to contain ".svg", so ".SVG"
        /// passes, and so would an extension such as ".svgz".
        /// </summary>
        private static bool IsFileValidSvg(string svgPath) {
            if (System.IO.File.Exists(svgPath) &&
                System.IO.Path.GetExtension(svgPath).ToLowerInvariant().Contains(".svg")) {
                return true;
            }

            return false;
        }

        public static frmWorkspace OpenGcodeFileInWorkspace(string gcodePath = "", bool setAsOriginalGcode = true) {

            // Any open form named frmWorkspace is closed first, so the new window replaces an
            // existing one; Show returns at once without waiting for the window to close.
            General.CloseFormIfOpen("frmWorkspace");

            frmWorkspace WorkspaceWindow = new frmWorkspace(gcodePath, setAsOriginalGcode);
            WorkspaceWindow.Show();

            return WorkspaceWindow;
        }

        /// <summary>
        /// Null or empty input throws ArgumentNullException, while text that is not an
        /// invariant-culture float yields 0 instead of failing.
        /// </summary>
        private static float SafeParse(string input) {
            if (string.IsNullOrEmpty(input))
                throw new ArgumentNullException(nameof(input));
            if (float.TryParse(input, NumberStyles.Float, CultureInfo.InvariantCulture, out float result))
                return result;
            return 0;
        }

        /// <summary>
        /// Copies characters from startIdx up to, but not including, endIdx; an endIdx at or below
        /// startIdx gives an empty string, and an endIdx past the end of the line throws.
        /// </summary>
        private static string Range(string line, int startIdx, int endIdx) {
            string result = "";
            for (int i = startIdx; i < endIdx; i++)
                result += line[i].ToString();
            return result;
        }

        /// <summary>
        /// Runs the line parser over a whole program without resetting the shared fields, so
        /// position, feed and _totalTime carry on from any earlier parse; this method only switches
        /// the vertical axis letter to Z, never back to Y.
        /// </summary>
        public static void Parse(string gcode) {
            if (Program.EixoRotativo)
                _y_or_z = "Z";
            StringReader file = new StringReader(gcode);
            string line;
            while ((line = file.ReadLine()) != null) {
                ParseLine(line);
            }
            file.Close();
            file.Dispose();
        }

        /// <summary>
        /// Shared parser state: the modal G word, the letter read as the vertical axis, the
        /// accumulated time and the current feed, plus, for each axis, the target, previous
        /// position, entry velocity and direction of travel.
        /// </summary>
        private static bool _debug = false;
        private static string _lastG = "G1";
        private static bool _flipY = true;
        private static string _y_or_z = "Y";
        private static float _totalTime = 0;
        private static int _feed = 0;
        private static float _x = 0, _lastX = 0, _vix = 0;
        private static int _directionX = 0;
        private static float _y = 0, _lastY = 0, _viy = 0;
        private static int _directionY = 0;

        /// <summary>
        /// Comment-only and empty lines are skipped; every other line is cleaned before any word is
        /// checked.
        /// </summary>
        private static void ParseLine(string line) {
            if (line.StartsWith(";") || line == "")
                return;
            CleanLine(ref line);

            // The feed uses int.Parse, so a fractional value such as F1500.5 throws.
            if (line.StartsWith("F"))
                _feed = int.Parse(line.Substring(1));

            if (line.Contains("G")) {
                if (line.Contains("G1") || line.Contains("G01")) {
                    ParseStraight(line);
                    _lastG = "G1";
                }
                // Arc moves G2 and G3 only update the modal word; they add no time and leave the
                // position unchanged.
                if (line.Contains("G2") || line.Contains("G02")) {
                    _lastG = "G2";
                }
                if (line.Contains("G3") || line.Contains("G03")) {
                    _lastG = "G3";
                }
                // Every G01, G02 or G03 also contains "G0", so those are excluded here and only a
                // rapid move such as "G0X5" is parsed as a straight move.
                if (line.Contains("G0")) {
                    if (line.Contains("G01") || line.Contains("G02") || line.Contains("G03")) { }
                    else {
                        ParseStraight(line);
                        _lastG = "G0";
                    }
                }
            }
        }

        /// <summary>
        /// Drops everything after ";", removes spaces and tabs, and upper-cases the line. A line
        /// with an X or the vertical axis letter but no G word gets the last modal word prefixed,
        /// so "X5Y3" after a rapid becomes "G0X5Y3" and is then timed by ParseLine.
        /// </summary>
        private static void CleanLine(ref string line) {
            int comment = line.IndexOf(";");
            if (comment != -1)
                line = line.Substring(0, comment);
            line = line.Trim();
            line = line.Replace(" ", "");
            line = line.Replace("\t", "");
            line = line.ToUpper();
            if (line.Contains("X") || line.Contains(_y_or_z)) {
                if (!line.Contains("G")) {
                    StringBuilder newLine = new StringBuilder();
                    newLine.Append(_lastG);
                    newLine.Append(line);
                    line = newLine.ToString();
                }
            }
        }

        /// <summary>
        /// Reads the X, vertical-axis, S and F values, then adds the time for the move from the
        /// last position. Each value runs from just after its letter up to the next letter found.
        /// </summary>
        private static void ParseStraight(string line) {
            int idx_x = line.IndexOf("X");
            int idx_y = line.IndexOf(_y_or_z);
            int idx_s = line.IndexOf("S");
            int idx_f = line.IndexOf("F");

            //YX1000Y000S500F100
            var idx = new Dictionary<string, int>();
            if (idx_x != -1)
                idx.Add("idx_x", idx_x);
            if (idx_y != -1)
                idx.Add("idx_y", idx_y);
            if (idx_s != -1)
                idx.Add("idx_s", idx_s);
            if (idx_f != -1)
                idx.Add("idx_f", idx_f);
            // Letters are ordered by position, so each value's length is the gap to the next
            // letter. For "G1X10Y5S500F100", X at 2 and Y at 5 give a length of 2 and read "10",
            // and Y at 5 and S at 7 read "5". F comes last, so its length stays 0 and the rest of
            // the line, "100", is read.
            var sortedIdxs = from entry in idx orderby entry.Value ascending select entry;

            int idx_count = sortedIdxs.Count();
            int idx_n = 0;
            int idx_c = 0;
            int idx_size = 0;
            foreach (KeyValuePair<string, int> entry in sortedIdxs) {
                idx_c = entry.Value + 1;
                if (idx_n < idx_count - 1) {
                    idx_n++;
                    idx_size = sortedIdxs.ElementAt(idx_n).Value - entry.Value - 1;
                }

                if (entry.Key == "idx_x") {
                    if (idx_size != 0)
                        _x = float.Parse(line.Substring(idx_c, idx_size), CultureInfo.InvariantCulture);
                    else
                        _x = float.Parse(line.Substring(idx_c), CultureInfo.InvariantCulture);
                }

                if (entry.Key == "idx_y") {
                    if (idx_size != 0)
                        _y = float.Parse(line.Substring(idx_c, idx_size), CultureInfo.InvariantCulture);
                    else
                        _y = float.Parse(line.Substring(idx_c), CultureInfo.InvariantCulture);

                    // Only the sign flips; distances below use absolute differences, so the timing
                    // is unchanged, but direction tracking is mirrored.
                    if (_flipY) {
                        _y *= -1;
                    }
                }

                if (entry.Key == "idx_f") {
                    if (idx_size != 0)
                        _feed = int.Parse(line.Substring(idx_c, idx_size));
                    else
                        _feed = int.Parse(line.Substring(idx_c));
                }
                // Resetting to 0 makes the last letter, which has no next letter, read to the end
                // of the line.
                idx_size = 0;
            }

            float dx = Math.Abs(_x - _lastX);
            float dy = Math.Abs(_y - _lastY);

            if (_feed > _feedMax)
                _feed = _feedMax;

            // An axis keeps its entry velocity only while it moves the same way as before;
            // reversing or standing still restarts it from zero.
            if (_x - _lastX < 0) {
                if (_directionX != -1)
                    _vix = 0;
                _directionX = -1;
            } else if (_x - _lastX > 0) {
                if (_directionX != 1)
                    _vix = 0;
                _directionX = 1;
            } else {
                _vix = 0;
                _directionX = 0;
            }

            if (_y - _lastY < 0) {
                if (_directionY != -1)
                    _viy = 0;
                _directionY = -1;
            } else if (_y - _lastY > 0) {
                if (_directionY != 1)
                    _viy = 0;
                _directionY = 1;
            } else {
                _viy = 0;
                _directionY = 0;
            }

            // Exit velocity under constant acceleration over the distance, capped at the feed.
            // Example: starting at rest, dx = 1 gives sqrt(2 · 3600000 · 1) ≈ 2683, so with F1000
            // the cap gives 1000 and the move adds 1 / 1000 = 0.001 minutes to _totalTime.
            float vfx = (float)Math.Sqrt(_vix * _vix + 2 * _ax * dx);
            if (vfx > _feed)
                vfx = _feed;

            float vx = vfx;
            // A zero velocity, which occurs when the feed is 0 or the axis starts at rest and does
            // not move, adds no time.
            if (vx != 0)
                _totalTime += (dx / vx);

            float vfy = (float)Math.Sqrt(_viy * _viy + 2 * _ay * dy);
            if (vfy > _feed)
                vfy = _feed;

            float vy = vfy;
            // The X and vertical times are added one after the other, not maxed, so a diagonal
            // move counts both axes in full.
            if (vy != 0)
                _totalTime += (dy / vy);

            // The capped exit velocities become the entry velocities of the next move.
            _vix = vfx;
            _viy = vfy;
            _lastX = _x;
            _lastY = _y;
        }

        /// <summary>
        /// Resets every shared field except _debug before reading, so each call starts at the
        /// origin with feed 0. The result goes to MinToTimeString, which throws when no move added
        /// time; LocalEstimateTime turns that into its error text.
        /// </summary>
        private static string EstimateTime(StreamReader file) {
            _lastG = "G1";
            _flipY = true;
            _y_or_z = "Y";
            _totalTime = 0;
            _feed = 0;
            _x = 0;
            _lastX = 0;
            _vix = 0;
            _directionX = 0;
            _y = 0;
            _lastY = 0;
            _viy = 0;
            _directionY = 0;

            if (Program.EixoRotativo)
                _y_or_z = "Z";

            string line;
            while ((line = file.ReadLine()) != null) {
                ParseLine(line);
            }

            return FlowConversions.MinToTimeString(_totalTime);
        }

        private static string EstimateTimeOld(StreamReader file) {
            int counter = 0;
            string line;
            float feedMax = 5050;
            float feedCorte = 5000;
            float xA = 0, yA = 0, time = 0.0f, feed = 0, feedTemp = 0, xTemp = 0, dx = 0, dxTemp = 0, dyTemp = 0;
            string valueText = "";
            int feedIdx, xIdx, yIdx;
            float invertedFactor = 1, inverteDx = 0.1f, inverteDy = 0.1f;
            bool inverted = false;
            float segTime = 0;
            char yAxis = 'Y';

            if (Program.EixoRotativo)
                yAxis = 'Z';

            while ((line = file.ReadLine()) != null) {
                if (!line.Contains(';')) {

                    if (line.Contains('F')) {
                        feedIdx = line.IndexOf('F');
                        valueText = Range(line, feedIdx + 1, line.Length);
                        // The feed is read from after F to the end of the line, so in a line like
                        // "G1X1Y1F100" the F is handled here and the coordinates below.
                        feed = SafeParse(valueText);
                        feedTemp = feedCorte * feed / feedMax;
                    }

                    if (line.Contains('X') && line.Contains(yAxis)) {
                        xIdx = line.IndexOf('X');
                        yIdx = line.IndexOf(yAxis);
                        // If the vertical letter comes before X, the slice is empty and SafeParse
                        // throws.
                        valueText = Range(line, xIdx + 1, yIdx);
                        xTemp = SafeParse(valueText);

                        if (line.Contains('S')) {
                            int inds = line.IndexOf('S');
                            valueText = Range(line, yIdx + 1, inds);
                        } else if (line.Contains('I')) {
                            int indi = line.IndexOf('I');
                            valueText = Range(line, yIdx + 1, indi);
                            inverted = true;
                        } else {
                            valueText = Range(line, yIdx + 1, line.Length);
                        }

                        float yAtemp = SafeParse(valueText);
                        dxTemp = Math.Abs(xTemp - xA);
                        dyTemp = Math.Abs(yAtemp - yA);
                        dx += dxTemp + dyTemp;
                        xA = xTemp;
                        yA = yAtemp;

                        // Components under 0.5 are weighted by 0.35 inside the square root. For
                        // dxTemp 3 and dyTemp 4 both weights are 1 and the segment adds 5 / feed;
                        // for dxTemp 0.4 and dyTemp 0 it adds sqrt(0.16 · 0.35) ≈ 0.237 / feed.
                        if (dxTemp < 0.5)
                            inverteDx = 0.35f;
                        else
                            inverteDx = 1;

                        if (dyTemp < 0.5)
                            inverteDy = 0.35f;
                        else
                            inverteDy = 1;

                        if (inverted) {
                            if (feed != 0)
                                time += invertedFactor * (float)Math.Sqrt(dxTemp * dxTemp + dyTemp * dyTemp) / feed;
                        } else {
                            time += (float)Math.Sqrt(dxTemp * dxTemp * inverteDx + dyTemp * dyTemp * inverteDy) / feed;
                        }

                        segTime += dx / feedTemp;
                        dx = 0;
                    }
                }
                counter++;
            }

            return FlowConversions.MinToTimeString(time);
        }

        /// <summary>
        /// Opens the file, estimates the time and closes the file. Any exception, including the
        /// zero-time case, closes the reader if it was opened and returns a fixed message string
        /// instead of a time.
        /// </summary>
        public static string LocalEstimateTime(string filePath) {
            StreamReader file = null;
            try {
                file = new StreamReader(filePath);
                string estimatedTime = EstimateTime(file);
                file.Close();
                return estimatedTime;
            } catch (Exception) {
                file?.Close();
                return "Erro encontrado";
            }
        }
    }
}
