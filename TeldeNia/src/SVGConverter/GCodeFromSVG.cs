/*
 * Turns an SVG drawing into G-code body text, one block per visible layer. The root element comes
 * first, followed by every Inkscape layer at any depth, and a layer goes if it or any ancestor is
 * hidden. For each layer the mode, power and speed come from the fixed values or from the label,
 * and the speed is capped by the saved configuration. Fill layers are handed by id to
 * RasterConverter. Every other layer is walked into millimetre polylines: transform matrices are
 * composed from the root down, PathData flattens curves into points, and Moves writes the lines.
 * ProgressSVGChanged reports the share of layers done.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using TeldeNia.Globals;

namespace TeldeNia.SVGConverter
{
    /// <summary>
    /// Converts the Studio's SVG into the body of the G-code, layer by layer. Each Inkscape layer
    /// (a g with inkscape:groupmode="layer") carries in its name (inkscape:label) the mode (Corte,
    /// Contorno or Preenchimento), the power "P&lt;%&gt;" and the speed "V&lt;%&gt;", e.g.
    /// "Corte P80 V30". A layer without a mode is Corte; without P or V the value is 100%. Whatever
    /// lies outside layers forms a layer named after the file. Hidden layers and shapes
    /// (display:none) are left out.
    /// </summary>
    public class GCodeFromSVG
    {
        /// <summary>
        /// Carries the power and raster type into RasterConverter's constructor for a fill layer.
        /// </summary>
        public class RasterParams
        {
            public float power;
            public RasterMode type;
        }

        /// <summary>
        /// Receives 0 at the start, the percentage after each layer and 100 at the end.
        /// </summary>
        public delegate void ProgressSVGChangedHandler(int progress);
        public event ProgressSVGChangedHandler ProgressSVGChanged;

        /// <summary>
        /// Element and attribute names are matched in these namespaces, so Walk skips elements from
        /// any other namespace.
        /// </summary>
        private static readonly XNamespace Svg = "http://www.w3.org/2000/svg";
        private static readonly XNamespace Inkscape = "http://www.inkscape.org/namespaces/inkscape";
        /// <summary>
        /// The \G anchor makes a match start exactly at the index handed to Match, so Num reads
        /// only the number under the cursor: "10-5" gives 10, then -5.
        /// </summary>
        private static readonly Regex NumberRx = new Regex(@"\G[-+]?(\d+\.?\d*|\.\d+)([eE][-+]?\d+)?");
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        /// <summary>
        /// 25.4 mm per inch over 96 px per inch, about 0.26458 mm per px.
        /// </summary>
        private const double PxToMm = 25.4 / 96;

        /// <summary>
        /// Passing None makes every layer take its mode, power and speed from its own label.
        /// </summary>
        public string convertFromFile(string svgPath)
        {
            return Convert(svgPath, GCodeCommon.GcodeMode.None, 0, 0);
        }

        /// <summary>
        /// Every layer gets these values, and feed is used as the V percentage. The configured feed
        /// caps for Corte and Contorno still apply afterwards.
        /// </summary>
        public string convertFromFileWithFixedParams(string svgPath, float power, int feed, GCodeCommon.GcodeMode mode)
        {
            return Convert(svgPath, mode, power, feed);
        }

        private string Convert(string svgPath, GCodeCommon.GcodeMode fixedMode, float fixedPower, int fixedFeed)
        {
            ProgressSVGChanged?.Invoke(0);
            // The root heads the list so that shapes outside layers form the first block. If the
            // root itself is hidden, every layer is dropped, because AncestorsAndSelf includes the
            // root.
            XElement root = XDocument.Load(svgPath).Root;
            var layers = new[] { root }.Concat(root.Descendants(Svg + "g").Where(IsLayer))
                .Where(l => !l.AncestorsAndSelf().Any(Hidden)).ToList();
            var gcode = new StringBuilder();

            for (int i = 0; i < layers.Count; i++)
            {
                XElement layer = layers[i];
                // The root is named after the file. A layer uses its inkscape:label, then its id,
                // then "".
                string name = layer == root ? System.IO.Path.GetFileNameWithoutExtension(svgPath) : (string)layer.Attribute(Inkscape + "label") ?? (string)layer.Attribute("id") ?? "";
                GCodeCommon.GcodeMode mode = fixedMode;
                float power = fixedPower;
                int speed = fixedFeed;
                // The root's label is read as "", so unless values are fixed it is Corte at 100%
                // power and 100% speed, whatever the file name says.
                if (fixedMode == GCodeCommon.GcodeMode.None)
                    ReadLabel(layer == root ? "" : name, out mode, out power, out speed);

                var config = TelraVik.DueConfiguration.Values;
                // The cap applies after the label is read and in fixed mode too: V100 with
                // MaxCuttingFeedrate 40 becomes 40.
                if (mode == GCodeCommon.GcodeMode.Corte && config.LimitCuttingFeedrate)
                    speed = Math.Min(speed, config.MaxCuttingFeedrate);
                if (mode == GCodeCommon.GcodeMode.Contorno && config.LimitContourFeedrate)
                    speed = Math.Min(speed, config.MaxContourFeedrate);

                // The power is written with the invariant culture, so 12.5 appears as "12.5",
                // never "12,5".
                string comments = $"\r\n;***** Nome Camada: {name} *****\r\n" +
                                  $";***** Potencia: {power.ToString(Inv)}% | Velocidade: {speed}% | Modo: {mode} *****\r\n";

                if (mode == GCodeCommon.GcodeMode.Preenchimento)
                {
                    string id = (string)layer.Attribute("id");
                    // A fill layer is converted only when it has an id for RasterConverter to find
                    // and at least one direct SVG child that is not a layer. Otherwise it adds
                    // nothing, not even its comments.
                    if (id != null && layer.Elements().Any(e => e.Name.Namespace == Svg && !IsLayer(e)))
                    {
                        // Any EngravingType other than the two names matched in RasterModeOf
                        // becomes black and white.
                        var type = RasterModeOf(config.EngravingType);
                        var raster = new RasterConverter(new RasterParams { power = power, type = type });
                        raster.SetupRasterParams(speed, power, (int)type + 1);
                        gcode.Append(raster.ConvertSvgToGcode(svgPath, id, comments));
                    }
                }
                else
                {
                    var polylines = new List<List<double[]>>();
                    // The root maps user units to mm directly. A layer composes that mapping with
                    // the transforms of its ancestors below the root and its own transform.
                    Walk(layer, layer == root ? RootMatrix(root) : LayerMatrix(layer, root), polylines);
                    // A lone moveto gives a one-point polyline that would draw nothing. A layer
                    // left with no polylines writes no comment block.
                    polylines.RemoveAll(p => p.Count < 2);
                    if (polylines.Count > 0)
                        gcode.Append(comments).Append(Moves(polylines, power, speed));
                }
                // Integer division: with 3 layers this reports 33, 66 and then 100.
                ProgressSVGChanged?.Invoke((i + 1) * 100 / layers.Count);
            }
            ProgressSVGChanged?.Invoke(100);
            return gcode.ToString();
        }

        private static bool IsLayer(XElement e)
        {
            // Only groups marked as layers count. Plain groups are walked as part of the layer
            // that holds them.
            return e.Name == Svg + "g" && (string)e.Attribute(Inkscape + "groupmode") == "layer";
        }

        private static bool Hidden(XElement e)
        {
            // Checks the display attribute and the style property, allowing spaces around the
            // colon. Inheritance is handled by the callers, which test ancestors or recurse.
            return (string)e.Attribute("display") == "none" || Regex.IsMatch((string)e.Attribute("style") ?? "", @"display\s*:\s*none");
        }

        /// <summary>
        /// "Corte P80 V30": the mode word (any case), P = power %, V = speed %.
        /// </summary>
        private static void ReadLabel(string label, out GCodeCommon.GcodeMode mode, out float power, out int speed)
        {
            mode = GCodeCommon.GcodeMode.Corte;
            // Later modes in this order override earlier ones, so a label containing both "Corte"
            // and "Preenchimento" gives Preenchimento. The \b boundaries keep "Cortes" from
            // matching.
            foreach (var m in new[] { GCodeCommon.GcodeMode.Corte, GCodeCommon.GcodeMode.Contorno, GCodeCommon.GcodeMode.Preenchimento })
                if (Regex.IsMatch(label, @"\b" + m + @"\b", RegexOptions.IgnoreCase))
                    mode = m;
            // In "Preenchimento P80" the word's initial P is followed by a letter, so it fails
            // here and the match lands on "P80". P may have decimals, V only whole numbers:
            // "contorno p 12.5% v30" gives Contorno, 12.5 and 30.
            var p = Regex.Match(label, @"\bP\s*(\d+(\.\d+)?)\s*%?", RegexOptions.IgnoreCase);
            var v = Regex.Match(label, @"\bV\s*(\d+)\s*%?", RegexOptions.IgnoreCase);
            power = p.Success ? float.Parse(p.Groups[1].Value, Inv) : 100;
            speed = v.Success ? int.Parse(v.Groups[1].Value) : 100;
        }

        private static RasterMode RasterModeOf(string engravingType)
        {
            if (engravingType == "Meio tom") return RasterMode.MeioTom;
            if (engravingType == "Escala de cinza") return RasterMode.EscalaDeCinza;
            return RasterMode.PretoEBranco;
        }

        /// <summary>
        /// G-code Y is the negated drawing y (as DalreRen and RasterConverter write it); Z when the
        /// rotary axis is on.
        /// S = P·8.9+110 (P·118.9 below 1 %), F = V·50+50.
        /// </summary>
        private static string Moves(List<List<double[]>> polylines, float power, int speed)
        {
            string yOrZ = Program.EixoRotativo ? "Z" : "Y";
            // P80 gives 80·8.9+110 = 822, P100 gives 1000, and P0.5 takes the low branch,
            // 0.5·118.9 = 59.45, giving 59. V30 gives F = 30·50+50 = 1550.
            int s = power >= 1 ? (int)(power * 8.9f + 110) : (int)(power * 118.9f);
            int f = speed * 50 + 50;
            // The laser is enabled at S0. Power and feed are set on the first G1 of each polyline,
            // and M5 S0 closes the block.
            var sb = new StringBuilder("M3 S0\n");
            foreach (var polyline in polylines)
            {
                for (int j = 0; j < polyline.Count; j++)
                {
                    // "0.###" keeps at most three decimals and drops trailing zeros, so -12.5000
                    // is written as 12.5 after the sign flip.
                    string xy = "X" + polyline[j][0].ToString("0.###", Inv) + " " + yOrZ + (-polyline[j][1]).ToString("0.###", Inv);
                    // The start is written twice, the second time lit, so the preview and the frame
                    // count it.
                    if (j == 0)
                        sb.Append($"G0 {xy}\nG1 {xy} S{s} F{f}\n");
                    else
                        sb.Append($"G1 {xy}\n");
                }
            }
            return sb.Append("M5 S0\n").ToString();
        }

        #region Geometria: matrizes {a, b, c, d, e, f} levam as coordenadas do elemento a mm

        /// <summary>
        /// Matrices use SVG's matrix(a,b,c,d,e,f) layout, where x' = a·x + c·y + e and y' = b·x +
        /// d·y + f. The product applies n first and then m to a point.
        /// </summary>
        private static double[] Mul(double[] m, double[] n)
        {
            return new[] { m[0] * n[0] + m[2] * n[1], m[1] * n[0] + m[3] * n[1], m[0] * n[2] + m[2] * n[3], m[1] * n[2] + m[3] * n[3],
                           m[0] * n[4] + m[2] * n[5] + m[4], m[1] * n[4] + m[3] * n[5] + m[5] };
        }

        private static double[] Apply(double[] m, double x, double y)
        {
            return new[] { m[0] * x + m[2] * y + m[4], m[1] * x + m[3] * y + m[5] };
        }

        /// <summary>
        /// User units to mm: width/height over the viewBox; without a viewBox a user unit is a px
        /// (96 dpi).
        /// </summary>
        private static double[] RootMatrix(XElement root)
        {
            // A missing or degenerate viewBox means one user unit is one px, that is, PxToMm mm.
            double[] vb = Numbers((string)root.Attribute("viewBox"));
            if (vb.Length != 4 || vb[2] <= 0 || vb[3] <= 0)
                return new[] { PxToMm, 0, 0, PxToMm, 0, 0 };
            double w = SvgParser.ToPx((string)root.Attribute("width"), null), h = SvgParser.ToPx((string)root.Attribute("height"), null);
            // A width or height that is missing or not positive falls back to the viewBox size,
            // which gives PxToMm again. With width 377.95 px and a viewBox 100 wide, sx ≈ 1, so
            // one user unit is 1 mm. The translation moves the viewBox origin to zero.
            double sx = (w > 0 ? w : vb[2]) * PxToMm / vb[2], sy = (h > 0 ? h : vb[3]) * PxToMm / vb[3];
            return new[] { sx, 0, 0, sy, -vb[0] * sx, -vb[1] * sy };
        }

        private static double[] LayerMatrix(XElement layer, XElement root)
        {
            double[] m = RootMatrix(root);
            // Ancestors run from the root down, skipping the root. Each outer transform is
            // multiplied in first, so inner ones act first on the points.
            foreach (var e in layer.AncestorsAndSelf().Reverse().Skip(1))
                m = Mul(m, Transform((string)e.Attribute("transform")));
            return m;
        }

        private static double[] Transform(string transform)
        {
            double[] m = { 1, 0, 0, 1, 0, 0 };
            // Transforms are post-multiplied left to right, so the rightmost one acts first on a
            // point, as SVG requires. Unknown names, empty argument lists and matrix() without six
            // numbers leave m unchanged.
            foreach (Match t in Regex.Matches(transform ?? "", @"(\w+)\s*\(([^)]*)\)"))
            {
                double[] a = Numbers(t.Groups[2].Value);
                if (a.Length == 0) continue;
                // Angles are in degrees, as SVG gives them for rotate and skew.
                double r = a[0] * Math.PI / 180;
                switch (t.Groups[1].Value)
                {
                    case "matrix": if (a.Length == 6) m = Mul(m, a); break;
                    case "translate": m = Mul(m, new[] { 1, 0, 0, 1, a[0], a.Length > 1 ? a[1] : 0 }); break;
                    case "scale": m = Mul(m, new[] { a[0], 0, 0, a.Length > 1 ? a[1] : a[0], 0, 0 }); break;
                    case "rotate":
                        // A rotate about (cx, cy) is translate(cx, cy), then the rotation, then
                        // translate(-cx, -cy).
                        double cx = a.Length == 3 ? a[1] : 0, cy = a.Length == 3 ? a[2] : 0;
                        m = Mul(Mul(Mul(m, new double[] { 1, 0, 0, 1, cx, cy }), new[] { Math.Cos(r), Math.Sin(r), -Math.Sin(r), Math.Cos(r), 0, 0 }), new double[] { 1, 0, 0, 1, -cx, -cy });
                        break;
                    case "skewX": m = Mul(m, new[] { 1, 0, Math.Tan(r), 1, 0, 0 }); break;
                    case "skewY": m = Mul(m, new[] { 1, Math.Tan(r), 0, 1, 0, 0 }); break;
                }
            }
            return m;
        }

        private static double[] Numbers(string text)
        {
            // Every number in the text is taken, whatever separates the numbers, including
            // exponents: "1e3,-2" gives 1000 and -2.
            return Regex.Matches(text ?? "", @"[-+]?(\d+\.?\d*|\.\d+)([eE][-+]?\d+)?").Cast<Match>().Select(n => double.Parse(n.Value, Inv)).ToArray();
        }

        private static double Len(XElement e, string attribute)
        {
            return SvgParser.ToPx((string)e.Attribute(attribute), null);
        }

        /// <summary>
        /// The shapes of a layer (not those of the layers inside it), as polylines in mm.
        /// </summary>
        private static void Walk(XElement parent, double[] matrix, List<List<double[]>> polylines)
        {
            // Nested layers are skipped here because Convert converts each one as its own layer
            // with its own settings.
            foreach (var e in parent.Elements().Where(e => e.Name.Namespace == Svg && !Hidden(e) && !IsLayer(e)))
            {
                double[] m = Mul(matrix, Transform((string)e.Attribute("transform")));
                string d = null;
                // These lengths are read for every element, though only the shape cases below use
                // them.
                double x = Len(e, "x"), y = Len(e, "y"), w = Len(e, "width"), h = Len(e, "height");
                double rx = Len(e, "rx"), ry = Len(e, "ry"), cx = Len(e, "cx"), cy = Len(e, "cy");
                switch (e.Name.LocalName)
                {
                    // Groups and links add no geometry and recurse with the composed matrix.
                    case "g":
                    case "a":
                        Walk(e, m, polylines);
                        break;
                    case "path":
                        d = (string)e.Attribute("d");
                        break;
                    case "rect":
                        if (w <= 0 || h <= 0) break;
                        // A missing radius takes the other one, and each is capped at half the
                        // side. With w=10, h=4, rx=3 and no ry, rx stays 3 and ry becomes 2. With
                        // both radii 0 each corner arc joins a point to itself, and ArcTo drops
                        // it.
                        rx = Math.Min(rx > 0 ? rx : ry, w / 2);
                        ry = Math.Min(ry > 0 ? ry : rx, h / 2);
                        d = F("M{0},{1} H{2} A{4},{5} 0 0 1 {3},{6} V{7} A{4},{5} 0 0 1 {2},{8} H{0} A{4},{5} 0 0 1 {9},{7} V{6} A{4},{5} 0 0 1 {0},{1} Z",
                              x + rx, y, x + w - rx, x + w, rx, ry, y + ry, y + h - ry, y + h, x);
                        break;
                    case "circle":
                        rx = ry = Len(e, "r");
                        goto case "ellipse";
                    case "ellipse":
                        // Two half arcs go from the leftmost point to the rightmost and back.
                        // Since the endpoints are diametrically opposite, the ellipse is drawn
                        // whole.
                        if (rx > 0 && ry > 0)
                            d = F("M{0},{1} A{2},{3} 0 1 0 {4},{1} A{2},{3} 0 1 0 {0},{1} Z", cx - rx, cy, rx, ry, cx + rx);
                        break;
                    case "line":
                        d = F("M{0},{1} L{2},{3}", Len(e, "x1"), Len(e, "y1"), Len(e, "x2"), Len(e, "y2"));
                        break;
                    case "polyline":
                    case "polygon":
                        // Prefixing M lets PathData read the pairs after the first as implicit
                        // linetos. A polygon is closed with Z.
                        d = "M" + (string)e.Attribute("points") + (e.Name.LocalName == "polygon" ? "Z" : "");
                        break;
                }
                if (d != null)
                    new PathData(d, m, polylines).Parse();
            }
        }

        /// <summary>
        /// Invariant formatting keeps decimals as points so that PathData's parser reads them back.
        /// </summary>
        private static string F(string format, params double[] values)
        {
            return string.Format(Inv, format, values.Cast<object>().ToArray());
        }

        /// <summary>
        /// Reads SVG path data: lines, cubic and quadratic curves and arcs, absolute and relative,
        /// and flattens the curves after the transform, in steps of about 0.5 mm.
        /// </summary>
        private class PathData
        {
            private readonly string _d;
            private readonly double[] _m;
            private readonly List<List<double[]>> _polylines;
            /// <summary>
            /// Receives the transformed points of the current subpath. It stays null until the
            /// first moveto.
            /// </summary>
            private List<double[]> _current;
            private int _i;
            /// <summary>
            /// _x and _y are the current point in untransformed user units. _startX and _startY
            /// hold the subpath start for Z, and _ctrlX and _ctrlY hold the last control point for
            /// S and T reflection.
            /// </summary>
            private double _x, _y, _startX, _startY, _ctrlX, _ctrlY;

            public PathData(string d, double[] m, List<List<double[]>> polylines)
            {
                _d = d;
                _m = m;
                _polylines = polylines;
            }

            public void Parse()
            {
                // prev holds the last command letter in upper case, so S and T can tell whether to
                // reflect the previous control point.
                char cmd = ' ', prev = ' ';
                try
                {
                    while (true)
                    {
                        while (_i < _d.Length && (char.IsWhiteSpace(_d[_i]) || _d[_i] == ',')) _i++;
                        if (_i >= _d.Length) return;
                        // Without a new letter the previous command repeats, as SVG's implicit
                        // commands do. After Z cmd is ' ', so a bare number there ends the path at
                        // default.
                        if (char.IsLetter(_d[_i]))
                            cmd = _d[_i++];
                        bool rel = char.IsLower(cmd);
                        // Relative offsets are taken from the current point before this command
                        // moves it.
                        double ox = rel ? _x : 0, oy = rel ? _y : 0;
                        char c = char.ToUpperInvariant(cmd);
                        switch (c)
                        {
                            case 'M':
                                // Each moveto starts a new polyline, and later coordinate pairs
                                // become linetos of the same relativity.
                                _x = _startX = ox + Num(); _y = _startY = oy + Num();
                                _current = new List<double[]> { Apply(_m, _x, _y) };
                                _polylines.Add(_current);
                                cmd = rel ? 'l' : 'L';
                                break;
                            case 'L': LineTo(ox + Num(), oy + Num()); break;
                            case 'H': LineTo(ox + Num(), _y); break;
                            case 'V': LineTo(_x, oy + Num()); break;
                            case 'Z':
                                // Z adds the start point only when the path is not already there,
                                // so a closed outline does not repeat its last point.
                                if (_x != _startX || _y != _startY)
                                    LineTo(_startX, _startY);
                                cmd = ' ';
                                break;
                            case 'C':
                            case 'S':
                                bool reflect = prev == 'C' || prev == 'S';
                                // Without a preceding C or S, the first control point is the
                                // current point.
                                double x1 = reflect ? 2 * _x - _ctrlX : _x, y1 = reflect ? 2 * _y - _ctrlY : _y;
                                if (c == 'C') { x1 = ox + Num(); y1 = oy + Num(); }
                                double x2 = ox + Num(), y2 = oy + Num();
                                CubicTo(x1, y1, x2, y2, ox + Num(), oy + Num());
                                _ctrlX = x2; _ctrlY = y2;
                                break;
                            case 'Q':
                            case 'T':
                                bool reflectQ = prev == 'Q' || prev == 'T';
                                double qx = reflectQ ? 2 * _x - _ctrlX : _x, qy = reflectQ ? 2 * _y - _ctrlY : _y;
                                if (c == 'Q') { qx = ox + Num(); qy = oy + Num(); }
                                double ex = ox + Num(), ey = oy + Num();
                                // The quadratic is raised to a cubic with control points two
                                // thirds of the way to q. From (0,0) with q=(3,0) to (6,0), they
                                // are (2,0) and (4,0).
                                CubicTo(_x + 2 * (qx - _x) / 3, _y + 2 * (qy - _y) / 3, ex + 2 * (qx - ex) / 3, ey + 2 * (qy - ey) / 3, ex, ey);
                                _ctrlX = qx; _ctrlY = qy;
                                break;
                            case 'A':
                                // Flag reads a single character, so compact flags work: "0110 20"
                                // gives large 0, sweep 1, x 10 and y 20.
                                double arx = Num(), ary = Num(), phi = Num(), large = Flag(), sweep = Flag();
                                ArcTo(arx, ary, phi, large == 1, sweep == 1, ox + Num(), oy + Num());
                                break;
                            default:
                                return;
                        }
                        prev = c;
                    }
                }
                catch (FormatException)
                {
                    // A fault in the data ends the path where it is, as SVG viewers do.
                }
            }

            private double Num()
            {
                while (_i < _d.Length && (char.IsWhiteSpace(_d[_i]) || _d[_i] == ',')) _i++;
                Match n = NumberRx.Match(_d, _i);
                if (!n.Success) throw new FormatException();
                _i += n.Length;
                return double.Parse(n.Value, Inv);
            }

            private double Flag()
            {
                while (_i < _d.Length && (char.IsWhiteSpace(_d[_i]) || _d[_i] == ',')) _i++;
                if (_i >= _d.Length || (_d[_i] != '0' && _d[_i] != '1')) throw new FormatException();
                return _d[_i++] - '0';
            }

            private void LineTo(double x, double y)
            {
                // Drawing before any moveto throws, and Parse ends the path there.
                if (_current == null) throw new FormatException();
                _x = x; _y = y;
                _current.Add(Apply(_m, x, y));
            }

            private void CubicTo(double x1, double y1, double x2, double y2, double x, double y)
            {
                if (_current == null) throw new FormatException();
                // All four points are transformed first, so the step count reflects millimetres on
                // the machine, not user units.
                double[][] p = { Apply(_m, _x, _y), Apply(_m, x1, y1), Apply(_m, x2, y2), Apply(_m, x, y) };
                double length = 0;
                for (int k = 0; k < 3; k++)
                    length += Math.Sqrt(Math.Pow(p[k + 1][0] - p[k][0], 2) + Math.Pow(p[k + 1][1] - p[k][1], 2));
                // The control-polygon length over 0.5 gives the step count, kept between 1 and
                // 200: 12 mm gives 24 points. The start point is already in the polyline, so k
                // begins at 1.
                int steps = Math.Max(1, Math.Min(200, (int)Math.Ceiling(length / 0.5)));
                for (int k = 1; k <= steps; k++)
                {
                    double t = (double)k / steps, u = 1 - t;
                    double b0 = u * u * u, b1 = 3 * u * u * t, b2 = 3 * u * t * t, b3 = t * t * t;
                    _current.Add(new[] { b0 * p[0][0] + b1 * p[1][0] + b2 * p[2][0] + b3 * p[3][0], b0 * p[0][1] + b1 * p[1][1] + b2 * p[2][1] + b3 * p[3][1] });
                }
                _x = x; _y = y;
            }

            /// <summary>
            /// The arc's centre form (SVG 1.1, F.6.5), then one cubic per quarter turn at most.
            /// </summary>
            private void ArcTo(double rx, double ry, double phiDeg, bool large, bool sweep, double x, double y)
            {
                // An arc whose endpoints coincide draws nothing, and a zero radius makes it a
                // straight line, as SVG specifies.
                if (_x == x && _y == y) return;
                rx = Math.Abs(rx); ry = Math.Abs(ry);
                if (rx == 0 || ry == 0) { LineTo(x, y); return; }
                double phi = phiDeg * Math.PI / 180, cos = Math.Cos(phi), sin = Math.Sin(phi);
                double dx = (_x - x) / 2, dy = (_y - y) / 2;
                double x1 = cos * dx + sin * dy, y1 = -sin * dx + cos * dy;
                double lambda = x1 * x1 / (rx * rx) + y1 * y1 / (ry * ry);
                // Radii too small to span both endpoints are scaled up by √λ until they just do.
                if (lambda > 1) { rx *= Math.Sqrt(lambda); ry *= Math.Sqrt(lambda); }
                double num = rx * rx * ry * ry - rx * rx * y1 * y1 - ry * ry * x1 * x1;
                // The sign picks one of the two possible centres from the large-arc and sweep
                // flags. Max(0, …) keeps rounding errors out of the square root.
                double coef = Math.Sqrt(Math.Max(0, num / (rx * rx * y1 * y1 + ry * ry * x1 * x1))) * (large == sweep ? -1 : 1);
                double cxp = coef * rx * y1 / ry, cyp = -coef * ry * x1 / rx;
                double cx = cos * cxp - sin * cyp + (_x + x) / 2, cy = sin * cxp + cos * cyp + (_y + y) / 2;
                double theta = Math.Atan2((y1 - cyp) / ry, (x1 - cxp) / rx);
                double delta = Math.Atan2((-y1 - cyp) / ry, (-x1 - cxp) / rx) - theta;
                // The sweep flag forces delta positive (sweep set) or negative (sweep clear),
                // wrapping by a full turn when needed.
                if (sweep && delta < 0) delta += 2 * Math.PI;
                if (!sweep && delta > 0) delta -= 2 * Math.PI;
                // The number of segments, at most a quarter turn each: half a turn gives n = 2.
                // The 1e-9 stops rounding from adding a segment at exactly 90°.
                int n = (int)Math.Ceiling(Math.Abs(delta) / (Math.PI / 2) - 1e-9);
                // 4/3·tan(step/4) is the tangent length for a cubic that follows a circular arc,
                // about 0.5523 for a quarter turn.
                double step = delta / n, k = 4.0 / 3 * Math.Tan(step / 4);
                for (int i = 0; i < n; i++)
                {
                    double t1 = theta + i * step, t2 = t1 + step;
                    double[] e1 = { cx + rx * Math.Cos(t1) * cos - ry * Math.Sin(t1) * sin, cy + rx * Math.Cos(t1) * sin + ry * Math.Sin(t1) * cos };
                    // The last segment ends exactly on the target, so the current point does not
                    // drift from rounding.
                    double[] e2 = i == n - 1 ? new[] { x, y } : new[] { cx + rx * Math.Cos(t2) * cos - ry * Math.Sin(t2) * sin, cy + rx * Math.Cos(t2) * sin + ry * Math.Sin(t2) * cos };
                    double[] d1 = { -rx * Math.Sin(t1) * cos - ry * Math.Cos(t1) * sin, -rx * Math.Sin(t1) * sin + ry * Math.Cos(t1) * cos };
                    double[] d2 = { -rx * Math.Sin(t2) * cos - ry * Math.Cos(t2) * sin, -rx * Math.Sin(t2) * sin + ry * Math.Cos(t2) * cos };
                    CubicTo(e1[0] + k * d1[0], e1[1] + k * d1[1], e2[0] - k * d2[0], e2[1] - k * d2[1], e2[0], e2[1]);
                }
            }
        }

        #endregion
    }
}
