/*
 * Converts small SVG files written to a temporary folder into G-code and checks the exact text,
 * then reads G-code back into coloured preview points and measures SVG areas. Each test builds its
 * SVG through Svg, which completes the shared Header in one shared folder. The constructor resets
 * the settings file, the DueConfiguration and the rotary-axis flag before every test. Dispose
 * clears the flag again because two tests set it and it is global. The last test starts the
 * program's HTTP service, sends an SVG to its preview route and waits for the workspace window
 * that route opens.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TeldeNia;
using TeldeNia.GCodePreview;
using TeldeNia.Globals;
using TeldeNia.SVGConverter;
using TeldeNia.Utils;
using File = System.IO.File;
using Xunit;

namespace Tests
{
    public class ConvertTests : IDisposable
    {
        /// <summary>
        /// The tag is left open with a trailing space so that Svg can append the attributes and
        /// then close it with "&gt;".
        /// </summary>
        private const string Header = "<svg xmlns=\"http://www.w3.org/2000/svg\" xmlns:inkscape=\"http://www.inkscape.org/namespaces/inkscape\" ";
        private static readonly string EltaToFiles = Path.GetTempPath() + "EltaToFiles";

        public ConvertTests()
        {
            Directory.CreateDirectory(EltaToFiles);
            // Deleting the user settings in the shared folder keeps values saved by an earlier run
            // or test from changing the conversion.
            File.Delete(Path.Combine(EltaToFiles, "UsrSettings.json"));
            TelraVik.DueConfiguration = new DueConfiguration();
            Program.EixoRotativo = false;
        }

        public void Dispose()
        {
            Program.EixoRotativo = false;
        }

        /// <summary>
        /// Writes Header, the attributes, the body and the closing tag to name.svg and returns its
        /// path; the same name overwrites the earlier file.
        /// </summary>
        private static string Svg(string name, string attributes, string body)
        {
            string path = Path.Combine(EltaToFiles, name + ".svg");
            File.WriteAllText(path, Header + attributes + ">" + body + "</svg>");
            return path;
        }

        [Fact]
        public void LayersBecomeMovesInMmWithTheirCommentsPowerAndFeedThenHeaderFooterAndFrame()
        {
            // Layer l1 is shifted by (10,5), so its line runs from (10,5) to (30,15) user units,
            // which becomes X20 Y-10 to X60 Y-30 once doubled and negated; P80 gives S822 and V30
            // gives F1550. Layer l3 is hidden and yields no moves.
            string svg = Svg("camadas", "width=\"200mm\" height=\"100mm\" viewBox=\"0 0 100 50\"",
                "<g inkscape:groupmode=\"layer\" id=\"l1\" inkscape:label=\"Corte P80 V30\" transform=\"translate(10,5)\"><line x1=\"0\" y1=\"0\" x2=\"20\" y2=\"10\"/></g>" +
                "<g inkscape:groupmode=\"layer\" id=\"l2\" inkscape:label=\"Contorno P0.5 V90\"><path d=\"m 50,10 h 10 v 5 z\"/></g>" +
                "<g inkscape:groupmode=\"layer\" id=\"l3\" inkscape:label=\"Corte\" style=\"display:none\"><rect width=\"9\" height=\"9\"/></g>");
            var progress = new StringBuilder();
            var converter = new GCodeFromSVG();
            converter.ProgressSVGChanged += p => progress.Append(p + " ");

            // Path l2 closes back to (50,10), so its moves are X100 Y-20, X120 Y-20, X120 Y-30 and
            // X100 Y-20; P0.5 is below 1 and gives 0.5·118.9 = 59.45, written as S59, while V90 is
            // cut to 50 and gives F2550.
            string gcode = converter.convertFromFile(svg);

            // 2 mm per user unit; Y negated; S = P·8.9+110 (P·118.9 below 1); F = V·50+50 with the contour speed limited to 50 %.
            Assert.Equal(
                "\r\n;***** Nome Camada: Corte P80 V30 *****\r\n;***** Potencia: 80% | Velocidade: 30% | Modo: Corte *****\r\n" +
                "M3 S0\nG0 X20 Y-10\nG1 X20 Y-10 S822 F1550\nG1 X60 Y-30\nM5 S0\n" +
                "\r\n;***** Nome Camada: Contorno P0.5 V90 *****\r\n;***** Potencia: 0.5% | Velocidade: 50% | Modo: Contorno *****\r\n" +
                "M3 S0\nG0 X100 Y-20\nG1 X100 Y-20 S59 F2550\nG1 X120 Y-20\nG1 X120 Y-30\nG1 X100 Y-20\nM5 S0\n", gcode);
            Assert.StartsWith("0 ", progress.ToString());
            Assert.EndsWith(" 100 ", progress.ToString());

            // AppendHeaderFooter rewrites the string through ref: frame lines first, then a
            // machine header ending in M8, G90 and G21 before the first layer, and a footer that
            // switches the laser off and returns to X0 Y0 at F5000.
            GCodeCommon.AppendHeaderFooter(ref gcode);
            // The frame spans the extremes of all moves: X from 20 to 120 and Y from -10 to -30.
            Assert.StartsWith("; Frame: X0=20 Y0=-10 X1=120 Y1=-30\n; Frame Total: X0=20 Y0=-10 X1=120 Y1=-30\n;***** TelraVik", gcode);
            Assert.Contains("M05 S0\nM8\nG90\nG21\n\r\n;***** Nome Camada: Corte", gcode);
            Assert.EndsWith("M5 S0\n\nM05 S0\nG1 F5000\nG1 X0 Y0\n", gcode);
        }

        [Fact]
        public void FixedParamsPutEveryShapeInOneModeAndCurvesFollowTheShapeOnTheRotaryAxis()
        {
            Program.EixoRotativo = true;
            // The width has no unit, so user units are pixels; the group scale of 3.7795276 pixels
            // per millimetre (96 per 25.4) makes the circle's 20, 30 and 10 come out as
            // millimetres. The ellipse has no such scale, so its values are divided by 3.7795276:
            // centre (39.688, 7.938) mm, radii 5.292 and 2.646 mm, swapped by the quarter turn.
            string svg = Svg("circulo", "width=\"100\" height=\"100\"",
                "<g transform=\"scale(3.7795276)\"><circle cx=\"20\" cy=\"30\" r=\"10\"/></g>" +
                "<g inkscape:groupmode=\"layer\" id=\"l1\" inkscape:label=\"Preenchimento\"><ellipse cx=\"150\" cy=\"30\" rx=\"20\" ry=\"10\" transform=\"rotate(90 150 30)\"/></g>");

            // Fixed parameters override every layer label: both shapes become Corte with P1, the
            // speed 100 is shown as 50 % and gives F2550, and 1·118.9 is truncated to S118. The
            // circle, outside any layer, takes the file name as its layer name.
            string gcode = new GCodeFromSVG().convertFromFileWithFixedParams(svg, 1, 100, GCodeCommon.GcodeMode.Corte);

            Assert.Contains(";***** Nome Camada: circulo *****\r\n;***** Potencia: 1% | Velocidade: 50% | Modo: Corte *****\r\nM3 S0\nG0 X10 Z-30\nG1 X10 Z-30 S118 F2550\n", gcode);
            Assert.Contains(";***** Nome Camada: Preenchimento *****\r\n;***** Potencia: 1% | Velocidade: 50% | Modo: Corte *****", gcode);
            // Only red points, the cutting moves, are measured; with the rotary axis on, the
            // parser reads Z back as a positive Y, so positions match the drawing.
            var points = new GCodeParser().Parse(gcode).Where(p => p.color == "red").ToList();
            // The circle: 10 mm around (20, 30); the ellipse turned upright: 5.29 mm wide, 10.58 mm high around (39.69, 7.94).
            Assert.All(points.Where(p => p.posX < 30.001), p => Assert.InRange(Math.Sqrt(Math.Pow(p.posX - 20, 2) + Math.Pow(p.posY - 30, 2)), 9.99, 10.01));
            // The circle reaches no further right than X30, so points past 30.001 belong to the
            // ellipse, whose least X is its centre minus the horizontal radius and whose greatest
            // Y is its centre plus the vertical one.
            var ellipse = points.Where(p => p.posX > 30.001).ToList();
            Assert.Equal(39.688 - 2.646, ellipse.Min(p => p.posX), 2);
            Assert.Equal(7.938 + 5.292, ellipse.Max(p => p.posY), 2);
        }

        [Fact]
        public void ParserFollowsTheModalGcodeWithTheLayerColoursAndNegatedY()
        {
            // Traced through Parse: G0 gives a grey point; G1 with S822 in Corte mode is red;
            // after the Contorno comment the next move is purple with S still 822; a bare S0 makes
            // the following move grey; X9.5S555, with no G word and no space, continues G1 in
            // Preenchimento mode, so it is blue with Y kept at 8; after M5 the last move is grey
            // though S stays 555, and the text after ; is ignored. Lines with no X or Y give no
            // point, so seven come out.
            string gcode = "M05 S0\n;***** Potencia: 80% | Velocidade: 30% | Modo: Corte *****\nM3 S0\nG0 X1 Y-2\nG1 X3 Y-4 S822 F1550\n" +
                           ";***** Potencia: 20% | Velocidade: 50% | Modo: Contorno *****\nG1 X5 Y-6\nS0\nG1 X6 Y-6\n" +
                           ";***** Potencia: 50% | Velocidade: 80% | Modo: Preenchimento *****\nM4 S0\nG1 X7 Y-8 S0\nX9.5S555\nM5\nX10 Y-1 ; fim\n";

            var points = new GCodeParser().Parse(gcode);

            Assert.Equal(new[] { "grey", "red", "purple", "grey", "grey", "blue", "grey" }, points.Select(p => p.color));
            Assert.Equal(new[] { 1f, 3, 5, 6, 7, 9.5f, 10 }, points.Select(p => p.posX));
            Assert.Equal(new[] { 2f, 4, 6, 6, 8, 8, 1 }, points.Select(p => p.posY));
            Assert.Equal(new[] { 0f, 822, 822, 0, 0, 555, 555 }, points.Select(p => p.intensity));

            Program.EixoRotativo = true;
            // With the rotary axis on, Y5 is ignored and Z-3 becomes posY 3.
            var rotary = new GCodeParser().Parse("G1 X1 Y5 Z-3 S100\n").Single();
            Assert.Equal(3f, rotary.posY);
        }

        [Fact]
        public void SvgAreaComesFromWidthAndHeightOrTheViewBox()
        {
            var parser = new SvgParser();

            // Units in width and height take precedence over the viewBox: 210 mm · 96/25.4 = 793.7
            // px, and 297 mm = 1122.5 px, which HeightPx rounds to 1123.
            var a4 = parser.getSvgAreaAndSaveToGlobals(Svg("a4", "width=\"210mm\" height=\"297mm\" viewBox=\"0 0 10 10\"", ""));
            Assert.Equal(793.7f, a4.WidthPxF, 1);
            Assert.Equal(1123, a4.HeightPx);
            Assert.Same(a4, TelraVik.LastSvgArea);

            // A percentage width and a missing height fall back to the viewBox size, 300 by 200.4.
            var viewBox = parser.getSvgAreaAndSaveToGlobals(Svg("vb", "width=\"100%\" viewBox=\"0 0 300 200.4\"", ""));
            Assert.Equal(300, viewBox.WidthPx);
            Assert.Equal(200.4f, viewBox.HeightPxF, 3);
        }

        [Fact]
        public void PreviewRouteConvertsTheStudioSvgAndOpensTheWorkspace()
        {
            string work = Stands.Bin;
            // The script is given the build folder and awaited, so what it places is there before
            // the service converts anything.
            Process.Start("bash", $"\"{Path.Combine(work, "..", "..", "..", "..", "stubs", "inkscape", "place.sh")}\" \"{work}\"").WaitForExit();
            string cwd = Environment.CurrentDirectory;
            string svg = Svg("tres", "width=\"120mm\" height=\"80mm\" viewBox=\"0 0 120 80\"",
                "<g inkscape:groupmode=\"layer\" id=\"l1\" inkscape:label=\"Corte P80 V30\"><rect x=\"10\" y=\"10\" width=\"40\" height=\"30\"/></g>" +
                "<g inkscape:groupmode=\"layer\" id=\"l2\" inkscape:label=\"Contorno P20 V40\"><circle cx=\"90\" cy=\"25\" r=\"10\"/></g>" +
                "<g inkscape:groupmode=\"layer\" id=\"l3\" inkscape:label=\"Preenchimento P50 V80\"><rect x=\"20\" y=\"50\" width=\"30\" height=\"20\"/></g>");
            // Deleted first so that reading it at the end proves the route wrote it again.
            string gcodePath = Path.Combine(EltaToFiles, Program.FileName + ".g");
            File.Delete(gcodePath);

            // The program runs in its own folder, where .\inkscape.exe is.
            Environment.CurrentDirectory = work;
            try
            {
                using (Service.Host())
                {
                    Form before = Service.OnUi(() => Application.OpenForms["frmWorkspace"]), workspace = before;
                    // The route carries the SVG path as Base64 of its ASCII bytes, escaped because
                    // Base64 may contain '/', '+' and '='.
                    string route = "http://127.0.0.1:3777/preview_svg/" + Uri.EscapeDataString(Convert.ToBase64String(Encoding.ASCII.GetBytes(svg)));
                    Assert.Contains(svg, new WebClient().DownloadString(route));
                    // Polls every 100 ms for up to a minute until a workspace other than the one
                    // found before (possibly null) is open.
                    for (var end = DateTime.Now.AddMinutes(1); workspace == before && DateTime.Now < end; Thread.Sleep(100))
                        workspace = Service.OnUi(() => Application.OpenForms["frmWorkspace"]);
                    Assert.NotSame(before, workspace);
                    // The lambda returns 0 only because OnUi takes a function with a result.
                    Service.OnUi(() => { workspace.Close(); return 0; });
                }
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }

            string gcode = File.ReadAllText(gcodePath);
            // One user unit is one millimetre here (120 mm over 120): the frame starts at the
            // first rectangle's corner (10, 10) and reaches X100 at the circle's right edge, 90 +
            // 10.
            Assert.Contains("; Frame: X0=10 Y0=-10 X1=100", gcode);
            var colours = new GCodeParser().Parse(gcode).Select(p => p.color).Distinct();
            // Distinct keeps the order of first appearance: the grey travel moves, then one colour
            // for each layer's mode.
            Assert.Equal(new[] { "grey", "red", "purple", "blue" }, colours);
            // The route stored the area of the sent SVG: 120 mm · 96/25.4 = 453.54 px.
            Assert.Equal(453.54f, TelraVik.LastSvgArea.WidthPxF, 1);
        }
    }
}
