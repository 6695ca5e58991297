/*
 * Wraps a G-code body with a frame comment, a machine header and a return-home footer, and
 * recovers the body from G-code that already carries them. The constructor forces a dot decimal
 * separator on the calling thread and then cuts the body out of the given text. AppendHeaderFooter
 * later parses that body to compute bounding boxes for the frame lines. The header and footer
 * strings also serve as search markers, so text written by AppendHeaderFooter can be fed into a
 * new instance to get the body back.
 */
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using GCodePreview.PreviewLines;
using TeldeNia.GCodePreview;

namespace TeldeNia.SVGConverter
{
    public class GCodeHeaderFooter
    {
        public string Original { get; private set; }
        public string FullGcode { get; private set; }
        public string FrameHeader { get; private set; }
        public string FrameCoords { get; private set;}
        public string FrameTotalHeader { get; private set; }
        public string FrameTotalCoords { get; private set; }
        public string DefaultHeader { get; private set; }
        public string DynamicAccelerationHeader { get; private set; }
        public string Body { get; private set; }
        public string FooterY { get; private set; }
        public string FooterZ { get; private set; }

        public GCodeHeaderFooter(string gcode)
        {
            // Runs first so that floats formatted later by string.Format in the frame methods use
            // a dot; the change stays on the thread after this object is gone.
            SetCustomCulture();

            Original = gcode;
            DefaultHeader = ";***** TelraVik - SVGConverter\t*****\r\n" +
                            ";***** priderio.com\t\t\t\t\t*****\r\n" +
                            "M05 S0\n" +
                            "M8\n" +
                            "G90\nG21\n";
            DynamicAccelerationHeader = $"{DefaultHeader}M21\n";
            FooterY = "\nM05 S0\nG1 F5000\nG1 X0 Y0\n";
            FooterZ = "\nM05 S0\nG1 F5000\nG1 X0 Z0\n";
            // Needs Original and the header and footer strings already assigned, since
            // RemoveHeaderFooter searches Original for them.
            Body = RemoveHeaderFooter();
            FrameHeader = "; Frame: ";
            FrameTotalHeader = "; Frame Total: ";
        }

        public string GetOriginal()
        {
            return Original;
        }
        public string GetBody()
        {
            return Body;
        }

        public string GetFullGcode()
        {
            return FullGcode;
        }

        public string GetFrameHeader()
        {
            return FrameHeader;
        }

        public string GetFrameCoords()
        {
            return FrameCoords;
        }

        /// <summary>
        /// Output order is frame line, frame total line, header, body, footer; the coordinate
        /// strings end in a newline, so each frame comment stays on its own line. The result is
        /// also kept in FullGcode.
        /// </summary>
        public string AppendHeaderFooter(bool dynamicAccelerationEnabled = false, bool rotaryAxisEnabled = false)
        {
            FrameCoords = CalculateFrameCoords(rotaryAxisEnabled);
            string frame = FrameHeader + FrameCoords;

            FrameTotalCoords = CalculateFrameTotalCoords(rotaryAxisEnabled);
            string frameTotal = FrameTotalHeader + FrameTotalCoords;

            string header = dynamicAccelerationEnabled ? DynamicAccelerationHeader : DefaultHeader;
            string footer = rotaryAxisEnabled ? FooterZ : FooterY;

            StringBuilder sb = new StringBuilder();
            sb.Append(frame);
            sb.Append(frameTotal);
            sb.Append(header);
            sb.Append(Body);
            sb.Append(footer);
            FullGcode = sb.ToString();
            return FullGcode;
        }

        public string RemoveHeaderFooter()
        {
            int startInc = -1;
            int endExc = -1;

            // The dynamic header is tried first because it begins with the whole default header;
            // testing the default first would match too and leave its trailing M21 line in the
            // body.
            if (Original.Contains(DynamicAccelerationHeader))
            {
                startInc = Original.IndexOf(DynamicAccelerationHeader) + DynamicAccelerationHeader.Count();
            }
            else if (Original.Contains(DefaultHeader))
            {
                startInc = Original.IndexOf(DefaultHeader) + DefaultHeader.Count();
            }

            if (Original.Contains(FooterY))
            {
                endExc = Original.IndexOf(FooterY);
            }
            else if (Original.Contains(FooterZ))
            {
                endExc = Original.IndexOf(FooterZ);
            }

            // Only when both a header and a footer are found is the text between them returned, so
            // anything before the header, such as earlier frame lines, is dropped. If either is
            // missing the whole input comes back unchanged.
            if (startInc >= 0 && endExc >= 0)
            {
                return Original.Substring(startInc, endExc - startInc);
            }
            else
            {
                return Original;
            }
        }

        /// <summary>
        /// Bounds skip entries whose color is grey, so only those moves are left out of this box. Y
        /// values are negated before output: parsed Y from 2 to 10 gives Y0=-2 and Y1=-10. If
        /// parsing throws or no entry is left, Max throws and the all-zero line is returned.
        /// </summary>
        public string CalculateFrameCoords(bool rotaryAxisEnabled = false)
        {
            try
            {
                GCodeParser gcodeParser = new GCodeParser();
                var parsedList = gcodeParser.Parse(Body);
                float maxX = parsedList.Where(p => p.color != "grey").Max(p => p.posX);
                float minX = parsedList.Where(p => p.color != "grey").Min(p => p.posX);
                float maxY = -parsedList.Where(p => p.color != "grey").Max(p => p.posY);
                float minY = -parsedList.Where(p => p.color != "grey").Min(p => p.posY);
                string coords;
                if (rotaryAxisEnabled)
                {
                    coords = string.Format("X0={0} Z0={1} X1={2} Z1={3}\n", minX, minY, maxX, maxY);
                }
                else
                {
                    coords = string.Format("X0={0} Y0={1} X1={2} Y1={3}\n", minX, minY, maxX, maxY);
                }
                return coords;
            }
            catch (System.Exception)
            {
                return rotaryAxisEnabled ? "X0=0 Z0=0 X1=0 Z1=0\n" : "X0=0 Y0=0 X1=0 Y1=0\n";
            }
        }

        /// <summary>
        /// Same steps as CalculateFrameCoords but over every parsed entry, grey ones included, so
        /// this box also covers those moves.
        /// </summary>
        public string CalculateFrameTotalCoords(bool rotaryAxisEnabled = false)
        {
            try
            {
                GCodeParser gcodeParser = new GCodeParser();
                var parsedList = gcodeParser.Parse(Body);
                float maxX = parsedList.Max(p => p.posX);
                float minX = parsedList.Min(p => p.posX);
                float maxY = -parsedList.Max(p => p.posY);
                float minY = -parsedList.Min(p => p.posY);
                string coords;
                if (rotaryAxisEnabled)
                {
                    coords = string.Format("X0={0} Z0={1} X1={2} Z1={3}\n", minX, minY, maxX, maxY);
                }
                else
                {
                    coords = string.Format("X0={0} Y0={1} X1={2} Y1={3}\n", minX, minY, maxX, maxY);
                }
                return coords;
            }
            catch (System.Exception)
            {
                return rotaryAxisEnabled ? "X0=0 Z0=0 X1=0 Z1=0\n" : "X0=0 Y0=0 X1=0 Y1=0\n";
            }
        }

        /// <summary>
        /// Clones the current culture so only its decimal separator changes and its other settings
        /// stay as they were.
        /// </summary>
        private void SetCustomCulture()
        {
            var customCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            customCulture.NumberFormat.NumberDecimalSeparator = ".";
            Thread.CurrentThread.CurrentCulture = customCulture;
        }
    }
}
