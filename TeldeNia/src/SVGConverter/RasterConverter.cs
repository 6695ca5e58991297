/*
 * Turns one layer of an SVG file into laser-engraving G-code. It runs inkscape.exe twice: once to
 * query the layer's bounding box, and once to export that layer as a PNG. It then thresholds,
 * halftones or greys the pixels and scans them row by row. ConvertSvgToGcode is the entry point.
 * It stores the SVG path and calls ConvertSvgLayerToPng, which sizes the export and calls
 * SetupUserParams to load settings from TeldeNia.Globals.TelraVik.DueConfiguration; it then
 * branches on _type to either the System.Drawing grey path or the SkiaSharp path. Both emitters
 * write moves through AppendLineG overloads that share _firstLine, _lastLine, _lastY and _lastS;
 * these fields and _current_line are not reset between conversions on the same instance.
 */
using System;
using System.IO;
using System.Diagnostics;
using TeldeNia;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using SkiaSharp;

namespace TeldeNia.SVGConverter
{
    /// <summary>
    /// Holds the settings and emitter state for a conversion. _type is set from configuration and
    /// picks the branch in ConvertSvgToGcode, while Parametros.type picks the pixel treatment
    /// inside Png_to_PngBW.
    /// </summary>
    class RasterConverter
    {
        /// <summary>
        /// _svgPath must be set before any inkscape call. The other three paths are built beside
        /// it, from the SVG file name plus "_" and the layer id when a layer is given.
        /// </summary>
        private string _svgPath;
        private string _pngPath;
        private string _pngBwPath;
        private string _gcodePath;
        /// <summary>
        /// When true, PngBW_to_GCode_gray rotates the image and keeps yscale positive, so rows step
        /// toward positive Y instead of negative Y.
        /// </summary>
        private bool _flipY;
        /// <summary>
        /// Grey quantisation step used in Png_to_PngBW_gray. SetupUserParams derives it from
        /// LevelGS: LevelGS 100 gives a step of 2, and LevelGS 1 gives 256.
        /// </summary>
        private int _greyscale_resolution = 50;
        /// <summary>
        /// Feed setting stored by SetupRasterParams; each emitter turns it into an F value with its
        /// own formula.
        /// </summary>
        private int _speed_on;
        /// <summary>
        /// S value for black spans in PngBW_to_GCode, computed in SetupUserParams from
        /// Parametros.power.
        /// </summary>
        private int _laser_power_on;
        /// <summary>
        /// Left at its default of 0, so every off move that PngBW_to_GCode writes with it carries
        /// S0.
        /// </summary>
        private int _laser_power_off;
        /// <summary>
        /// Pixels per mm used by the grey emitter, where xstep is 1/_resolution. For types other
        /// than 3, SetupUserParams overwrites it with _resolutionX.
        /// </summary>
        private float _resolution = 10;
        /// <summary>
        /// Export dpi; it reaches inkscape only when _type is 3, because the other types export by
        /// explicit pixel width and height.
        /// </summary>
        private int _dpi = 254;
        /// <summary>
        /// Brightness cut between black and white, clamped to 0..255 in SetupUserParams.
        /// </summary>
        private int _threshold = 250;
        /// <summary>
        /// Counts rows across calls to PngBW_to_GCode; its parity chooses the fill direction when
        /// fill is bidirectional.
        /// </summary>
        private int _current_line;
        private string _header = "";
        private float _laser_power = 50;
        /// <summary>
        /// Chosen from the artboard extent in ConvertSvgLayerToPng. It serves as the lowest
        /// pixels-per-mm allowed when the pixel budget forces shrinking.
        /// </summary>
        private float _resolutionX = 50;
        const double FineXPixelMm = 0.01;
        /// <summary>
        /// Pixel budget for the exported PNG. The larger cap applies only to the band picked out by
        /// isSmallRegion.
        /// </summary>
        const long MaxRasterPixels = 32_000_000;
        const long MaxRasterPixelsLarge = 64_000_000;
        /// <summary>
        /// Millimetre position of the export area's corner. Only the double AppendLineG overload
        /// applies it, adding it to X and subtracting it from Y.
        /// </summary>
        private double _offsetXmm = 0;
        private double _offsetYmm = 0;
        /// <summary>
        /// Distance taken off (rightward rows) or added to (leftward rows) the X where a black span
        /// ends in PngBW_to_GCode. For types 1 and 2 it is replaced by one pixel width.
        /// </summary>
        private double xScaled_adjust = 0.01999999955296516;
        /// <summary>
        /// Run-in distance in mm, loaded only when DefaulLimitOverscanning is set. PngBW_to_GCode
        /// flips its sign per row direction, so AppendLineG places the run-in before the span in
        /// either direction.
        /// </summary>
        private double _over_scanning;
        /// <summary>
        /// Subtracted from X in both AppendLineG overloads. Each emitter sets its sign per row,
        /// positive for left-to-right and negative for right-to-left.
        /// </summary>
        private double _adjustLine;
        /// <summary>
        /// 1, 2 or 3, mapped from the configured engraving type. Only 3 sends ConvertSvgToGcode
        /// down the grey path.
        /// </summary>
        private int _type = 1;
        private bool _unidirectionalFill;
        /// <summary>
        /// Row pitch in mm. For types 1 and 2 it fixes the PNG height in pixels.
        /// </summary>
        private float _lineSpacingMm = 0.10f;
        public GCodeFromSVG.RasterParams Parametros { get; private set; }
        /// <summary>
        /// Real pixel sizes of the exported PNG in mm. They are recomputed after rounding the pixel
        /// counts, so they can differ slightly from the nominal spacing.
        /// </summary>
        private double _pixelMmX = 0.10;
        private double _pixelMmY = 0.10;
        /// <summary>
        /// Defaults for thin-line boosting, replaced from configuration only when
        /// DefaulThinLineDetection is set.
        /// </summary>
        private float _thinLineThresholdMM = 0.4f;
        private float _thinLinePowerMultiplier = 1.4f;
        /// <summary>
        /// True until the first move is written. The first move is written in full, while every
        /// later move only writes the words that changed.
        /// </summary>
        private bool _firstLine = true;
        /// <summary>
        /// Last move built but not yet written. It is emitted only when the next move changes
        /// power, and then only if it has no S or F of its own.
        /// </summary>
        private string _lastLine;
        private double _lastY;
        private double _lastX;
        private int _lastS;
        private int _lastF;

        /// <summary>
        /// Sets the thread's decimal separator first, so every number formatted later uses ".". It
        /// then keeps the RasterParams, which supply power and the Skia pixel mode.
        /// </summary>
        public RasterConverter(GCodeFromSVG.RasterParams parametros)
        {
            InitSystemCulture();
            Parametros = parametros;
        }

        /// <summary>
        /// Clones the current culture and changes only its decimal separator. This affects the
        /// whole thread, so G-code coordinates and the parsing of inkscape output both use ".".
        /// </summary>
        private void InitSystemCulture()
        {
            //take system culture
            CultureInfo culture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            //Set "." as decimal separator
            culture.NumberFormat.NumberDecimalSeparator = ".";
            Thread.CurrentThread.CurrentCulture = culture;
        }        

        /// <summary>
        /// Escapes a value for a double-quoted Windows command-line argument: backslashes before a
        /// quote are doubled and the quote becomes \". Trailing backslashes are doubled so the
        /// closing quote stays a quote. Examples: a"b becomes a\"b, and dir\ becomes dir\\. Null is
        /// treated as an empty string.
        /// </summary>
        private static string EscapeArg(string value)
        {
            string escaped = Regex.Replace(value ?? "", @"(\\*)""", "$1$1\\\"");
            return Regex.Replace(escaped, @"(\\+)$", "$1$1");
        }

        /// <summary>
        /// Queries the layer's bounding box, chooses a resolution tier from its extent, loads user
        /// settings, and then asks inkscape to write the layer as a PNG. For types 1 and 2 it also
        /// stores the export offset and the real pixel size in mm for the emitter.
        /// </summary>
        private void ConvertSvgLayerToPng(string layer)
        {
            
            // Asks inkscape for x, y, width and height in SVG user units. The loop below reads
            // them one per line, in that order, into info.
            string query_command = "inkscape --query-id=\"" +
                                   EscapeArg(layer) + "\"" + " --query-x --query-y --query-width --query-height \"" +
                                   EscapeArg(_svgPath) + "\"";        
            string info_str = ExecuteInkCommand(query_command);
            float[] info = new float[4];
            using (StringReader reader = new StringReader(info_str))
            {
                int index = 0;
                string line = reader.ReadLine();
                while (line != null)
                {
                    if (index >= 4) break;
                    // float.TryParse leaves 0 on failure, and reading stops after four lines, so
                    // missing or bad output leaves zeros in info. Parsing uses the "." separator
                    // set on the thread.
                    float.TryParse(line, out info[index++]);
                    line = reader.ReadLine();
                }
            }
            //info[0] x, info[1] y, info[2] width, info[3] height

            //-------------
            //change resolution if artboard is mini
            float x2 = info[0] + info[2];
            // Right and bottom edges of the layer, rounded up with two units of margin; they are
            // the far corner of the export area.
            float y2 = info[1] + info[3];
            float X2 = (float)Math.Ceiling(x2 + 2);
            float Y2 = (float)Math.Ceiling(y2 + 2);
            double pic_area_cm = 0.25; // 0.5x0.5 cm
            double xx = X2 * pic_area_cm;
            double yy = Y2 * pic_area_cm;
            // Despite its name, min_length is the larger of the two scaled edges. Example: a box
            // ending at 150,80 gives X2 152 and Y2 82, then 38 and 20.5, so min_length is 38.
            double min_length = Math.Max(xx, yy);
            
            // Picks _resolutionX, and for three of the tiers xScaled_adjust, from the extent. The
            // example value 38 falls in the first tier and gives 75. SetupUserParams, called next,
            // copies _resolutionX into _resolution and _dpi for non-grey types, so these tiers
            // must be set first.
            if (min_length <= 50)
            {
                _resolutionX = 75;
                xScaled_adjust = 0.013f;
            }
            else if (min_length <= 100)
            {
                _resolutionX = 50;
            }
            else if (min_length <= 300)
            {
                _resolutionX = 25;
                xScaled_adjust = 0.04f;
            }
            else
            {
                _resolutionX = 15;
                xScaled_adjust = 0.067f;
            }
            //---------

            
            SetupUserParams();
            
            float x = 0f;
            float y = 0f;
            string export_size = " --export-dpi=\"" + _dpi.ToString() + "\"";
            // For types 1 and 2 the export is sized by pixel count, not dpi. The area is clipped
            // to the layer box plus margin, rows come from _lineSpacingMm, and columns come from a
            // pixel budget. Type 3 keeps x and y at 0 and exports by dpi.
            if (_type != 3)
            {
                // The origin sits one unit left of and above the floored box, converted at 96 user
                // units per inch. Example: 10.3 floors to 10, minus 1 gives 9, and 9 × 25.4 / 96 =
                // 2.38125 mm.
                x = (float)Math.Floor(info[0]) - 1;
                y = (float)Math.Floor(info[1]) - 1;
                _offsetXmm = x * 25.4 / 96.0;
                _offsetYmm = y * 25.4 / 96.0;

                // Width and height of the export area in mm. Example: X2 152 with x 9 gives 143
                // units, which is 37.835 mm.
                double width  = (X2 - x) * 25.4 / 96.0;
                double height = (Y2 - y) * 25.4 / 96.0;

                // One PNG row per line spacing, with at least 1. Example: 50 mm at 0.10 mm gives
                // 500 rows.
                int targetHeightPx = Math.Max(1, (int)Math.Round(height / _lineSpacingMm));
                // typedResHint is the mm per pixel that the base budget would allow across the
                // full area. The cap doubles only when that value is above the line spacing but at
                // most twice it.
                double typedResHint  = width * targetHeightPx / MaxRasterPixels;
                bool isSmallRegion   = typedResHint > _lineSpacingMm
                                       && typedResHint * MaxRasterPixels / MaxRasterPixelsLarge <= _lineSpacingMm;
                long memoryCapPixels = isSmallRegion ? MaxRasterPixelsLarge : MaxRasterPixels;

                double pixelsPerMm = 100.0;
                // Starts at 100 px/mm and lowers it to fit the cap, but never below _resolutionX.
                // Example: 200 mm wide with 2000 rows gives 40,000,000 pixels, over 32,000,000, so
                // 32,000,000 / 400,000 = 80 px/mm and 16,000 columns.
                if (width * pixelsPerMm * targetHeightPx > memoryCapPixels)
                    pixelsPerMm = Math.Max(_resolutionX, memoryCapPixels / (width * targetHeightPx));
                int targetWidthPx = Math.Max(1, (int)Math.Round(width * pixelsPerMm));

                // Pixel sizes come from the rounded counts, so the coordinates the emitter
                // computes land on the exported area exactly.
                _pixelMmX = width / targetWidthPx;
                _pixelMmY = height / targetHeightPx;
                // One pixel width here means PngBW_to_GCode ends each rightward span one pixel
                // before the X of the first white pixel.
                xScaled_adjust = _pixelMmX;

                // Width and height in pixels replace the dpi option, so inkscape scales the
                // clipped area to exactly these counts.
                export_size = " --export-width=" + targetWidthPx + " --export-height=" + targetHeightPx;
            }

            // Exports only the given object on a white background over the computed area.
            // ConvertSvgToGcode later reads the result from the SVG's folder, named after the file
            // plus "_" and the layer id.
            string export_command = "inkscape " +
                                    "--export-area="+x+":"+y+":"+X2+":"+Y2+ " --export-background=white " +
                                    "--export-type=\"png\" " +
                                    "--export-id=\"" + EscapeArg(layer) + "\"" + " --export-id-only " +
                                    "\"" + EscapeArg(_svgPath) + "\"" + export_size;
            ExecuteInkCommand(export_command);
        }

        /// <summary>
        /// Starts .\inkscape.exe, found relative to the current working directory, without a shell
        /// or window. It collects standard output line by line, each line followed by "\n", until
        /// the stream ends. Standard error is not captured, and the result is "" when nothing is
        /// printed.
        /// </summary>
        private string ExecuteInkCommand(string args)
        {
            var p = new Process();
            p.StartInfo = new ProcessStartInfo
            {
                FileName = ".\\inkscape.exe",
                Arguments = args,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                CreateNoWindow = true
            };
            p.Start();
            string output = "";
            while (!p.StandardOutput.EndOfStream)
            {
                output += p.StandardOutput.ReadLine() + "\n";
            }
            p.Close();
            return output;
        }

        /// <summary>
        /// Stores feed and power for later emitters. PngBW_to_GCode turns feed 50 into F2505 and
        /// PngBW_to_GCode_gray turns it into F2550. _laser_power only sets max_power in the grey
        /// path.
        /// </summary>
        public void SetupRasterParams(int feed = 50, float power = 50, int type = 1)
        {
            _speed_on = feed;
            _laser_power = power;
        }

        /// <summary>
        /// Copies configuration into fields. It runs inside ConvertSvgLayerToPng after the size
        /// tier is chosen and before the export command is built, because the command needs _type
        /// and _dpi. Overscan and the thin-line settings are read only when their enabling flags
        /// are true; otherwise the current values stay.
        /// </summary>
        public void SetupUserParams()
        {
            string resolution = TeldeNia.Globals.TelraVik.DueConfiguration.Values.Resolution;
            string engravingType = TeldeNia.Globals.TelraVik.DueConfiguration.Values.EngravingType;
            int threshold = TeldeNia.Globals.TelraVik.DueConfiguration.Values.Threshold;
            int tons = TeldeNia.Globals.TelraVik.DueConfiguration.Values.LevelGS;
            double adjust_line = TeldeNia.Globals.TelraVik.DueConfiguration.Values.AdjustLine;
            _unidirectionalFill = TeldeNia.Globals.TelraVik.DueConfiguration.Values.UnidirectionalFill;
            if (TeldeNia.Globals.TelraVik.DueConfiguration.Values.DefaulLimitOverscanning)
                _over_scanning = TeldeNia.Globals.TelraVik.DueConfiguration.Values.Overscanning;

            if (TeldeNia.Globals.TelraVik.DueConfiguration.Values.DefaulThinLineDetection)
            {
                _thinLineThresholdMM = TeldeNia.Globals.TelraVik.DueConfiguration.Values.ThinLineThresholdMM;
                _thinLinePowerMultiplier = TeldeNia.Globals.TelraVik.DueConfiguration.Values.ThinLinePowerMultiplier;
            }

            
            // Each resolution name sets dpi, pixels per mm and row pitch together. An unrecognised
            // name leaves the previous values, which start as 254 dpi, 10 px/mm and 0.10 mm.
            if (resolution=="Baixa")
            {
                _dpi = 127;
                _resolution = 5f;
                _lineSpacingMm = 0.20f;
            }
            else if (resolution=="Média Baixa")
            {
                _dpi = 191;
                _resolution = 7.5f;
                _lineSpacingMm = 0.15f;
            }
            else if (resolution=="Média")
            {
                _dpi = 254;
                _resolution = 10;
                _lineSpacingMm = 0.10f;
            }
            else if (resolution=="Média Alta")
            {
                _dpi = 381;
                _resolution = 15f;
                _lineSpacingMm = 0.08f;
            }
            else if (resolution=="Alta")
            {
                _dpi = 508;
                _resolution = 20f;
                _lineSpacingMm = 0.04f;
            }
            else if (resolution=="Muito Alta")
            {
                _dpi = 635;
                _resolution = 25f;
                _lineSpacingMm = 0.025f;
            }
            
            // An unrecognised engraving type leaves _type unchanged; its initial value is 1.
            if (engravingType == "Preto e branco")
            {
                _type = 1;
            }
            else if (engravingType == "Meio tom")
            {
                _type = 2;
            }
            else if (engravingType == "Escala de cinza")
            {
                _type = 3;
            }
                    
            // Clamps the threshold into 0..255. The header below still prints the raw configured
            // value.
            if (threshold>=255)
            {
                _threshold = 255;
            }
            else if (threshold<=0)
            {
                _threshold = 0;
            }
            else
            {
                _threshold = threshold;
            }

            // Non-grey types replace the table values with the size tier. The float product is
            // truncated before dividing by 10, so _resolutionX 75 gives 19050 / 10 = 1905 dpi.
            if (_type != 3)
            {
                _resolution = _resolutionX;
                _dpi = (int) (254 * _resolutionX) / 10;
            }

            // Maps LevelGS onto a step between 256 and 2. Example: LevelGS 50 gives 49/99 × 254 +
            // 1 ≈ 126.7, truncated to 126, so the step is 131.
            float multiplier = ((tons - 1f) / 99f) * 254f + 1;
            _greyscale_resolution = 257 - (int)multiplier;
            
            //string text para o gcode com info do raster
            string direction = _unidirectionalFill ? "Unidirecional" : "Bidirecional";
            // Appends a comment line to the header the caller passed to ConvertSvgToGcode, so the
            // settings summary follows the caller's text.
            _header = _header + ";***** Resolucao: " + resolution + " | Tipo: " + engravingType + " | Limiar: " +
                      threshold + " | overscanning: " +_over_scanning + " | Direcao: " + direction + " *****\n";
            
            _adjustLine = adjust_line;
            // Example: power 50 gives 50 × 8.9 + 110 = 555, and power 0.5 gives 0.5 × 118.9 ≈ 59.
            _laser_power_on = Parametros.power >= 1 ? (int)(Parametros.power * 8.9f + 110) : (int)(Parametros.power * 118.9f);
        }

        
        /// <summary>
        /// Entry point. It resets the header, fixes the culture, exports the layer to PNG, converts
        /// the pixels and builds the G-code in memory. The intermediate PNG is then deleted; the
        /// method returns the text and does not write it to a file.
        /// </summary>
        public StringBuilder ConvertSvgToGcode(string svgPath, string layer = "", string header = "")
        {
            // Replaces any header left from an earlier call; SetupUserParams then adds its own
            // summary line to it.
            _header = header;

            InitSystemCulture();
            // Must be set before ConvertSvgLayerToPng, which quotes this path in both inkscape
            // commands.
            _svgPath = svgPath;

            var sw1 = Stopwatch.StartNew();
            ConvertSvgLayerToPng(layer);
            sw1.Stop();

            string fileName = Path.GetFileNameWithoutExtension(svgPath);
            string directory = Path.GetDirectoryName(svgPath);
            // The underscore is added only after the inkscape calls, which need the bare id. An
            // empty layer gives names without a suffix.
            if (layer != "") layer = "_" + layer;
            _pngPath = Path.Combine(directory, fileName + layer + ".png");
            _pngBwPath = Path.Combine(directory, fileName + layer + "_bw.png");
            _gcodePath = Path.Combine(directory, fileName + layer + ".gcode");

            // Grey scale goes through System.Drawing with per-pixel power. The other types go
            // through SkiaSharp with a single on power.
            if (_type == 3) // Escala de cinza
            {
                var sw2 = Stopwatch.StartNew();
                Bitmap bitmapBW = Png_to_PngBW_gray();
                sw2.Stop();

                var gcode_sb = new StringBuilder();
                var sw3 = Stopwatch.StartNew();
                gcode_sb = PngBW_to_GCode_gray(bitmapBW);
                sw3.Stop();
                bitmapBW.Dispose();
                // Any exception from deleting the PNG is swallowed, so the G-code is still
                // returned if the file cannot be removed.
                try { File.Delete(_pngPath); } catch { }
                return gcode_sb;
            }
            else // BW or Half tone
            {
                var sw2 = Stopwatch.StartNew();
                SKBitmap bitmapBW = Png_to_PngBW();
                sw2.Stop();

                var gcode_sb = new StringBuilder();
                var sw3 = Stopwatch.StartNew();
                gcode_sb = PngBW_to_GCode(bitmapBW);
                sw3.Stop();
                bitmapBW.Dispose();
                try { File.Delete(_pngPath); } catch { }
                return gcode_sb;
            }
        } //-ConvertSvgToGcode
        
        
        /// <summary>
        /// Loads the exported PNG, locks it in its own pixel format and copies the bytes to a
        /// managed array. It rewrites them as threshold, quantised grey or 5×5 halftone according
        /// to _type, then copies them back. The caller owns and disposes the returned bitmap.
        /// </summary>
        private Bitmap Png_to_PngBW_gray()
        {
            //create a image based on png created in inkscape
            Bitmap bitmap = new Bitmap(_pngPath);

            //original process image
            BitmapData pixelData = bitmap.LockBits(
                new Rectangle(0, 0, bitmap.Width, bitmap.Height), 
                ImageLockMode.ReadWrite, 
                bitmap.PixelFormat);
            // GetPixelIntensity and SetPixelIntensity touch three bytes per pixel in B, G, R
            // order, so a format of at least 24 bits is assumed.
            int bytesPerPixel = Image.GetPixelFormatSize(bitmap.PixelFormat) / 8;
            // Stride can include row padding, so rows are always addressed as y × Stride, never as
            // width × bytesPerPixel.
            int byteCount = pixelData.Stride * bitmap.Height;
            byte[] pixels = new byte[byteCount];
            IntPtr ptrFirstPixel = pixelData.Scan0;
            Marshal.Copy(ptrFirstPixel, pixels, 0, pixels.Length);
            int heightInPixels = pixelData.Height;
            int widthInPixels = pixelData.Width;

            //Grey scale version
            //BW version
            byte whiteIntensity = 255;
            byte blackIntensity = 0;
            
            if (_type != 2)
            {
                for (int y = 0; y < heightInPixels; y++)
                {
                    int currentLine = y * pixelData.Stride;
                    for (int x = 0; x < widthInPixels; x++)
                    {
                        byte pxIntensity = GetPixelIntensity(pixels, x, currentLine, bytesPerPixel);
                        if (_type == 1) //para PB
                        {                        
                            // Inclusive test: a pixel exactly at the threshold turns white.
                            if (pxIntensity >= _threshold)
                            {
                                SetPixelIntensity(pixels,x, currentLine, bytesPerPixel, whiteIntensity);
                            }
                            else
                            {
                                SetPixelIntensity(pixels,x, currentLine, bytesPerPixel, blackIntensity);
                            }
                        }
                        else if (_type == 3)
                        {
                            // Near-black and near-white are snapped to the ends. Other values are
                            // divided by the step in integers before Math.Floor, so with step 50
                            // an intensity of 137 becomes 100.
                            if (pxIntensity <= 1)
                                SetPixelIntensity(pixels,x, currentLine, bytesPerPixel, blackIntensity);
                            else if (pxIntensity >= 254)
                                SetPixelIntensity(pixels,x, currentLine, bytesPerPixel, whiteIntensity);
                            else
                            {                        
                                byte newIntensity = (byte)(Math.Floor((double)(pxIntensity / _greyscale_resolution)) * _greyscale_resolution);                                                                                    
                                SetPixelIntensity(pixels,x, currentLine, bytesPerPixel, newIntensity);
                            }
                        }
                    }
                }
            }
            else
            {
                // Meio tom: cada bloco 5x5 recebe um padrão conforme a intensidade média do bloco
                Bitmap halftone = new Bitmap(_pngPath);
                // A second copy of the same file receives the patterns while the averages are read
                // from the untouched first copy. Both come from one file, so the first copy's
                // stride is used for both.
                BitmapData halftoneData = halftone.LockBits(
                    new Rectangle(0, 0, halftone.Width, halftone.Height),
                    ImageLockMode.ReadWrite,
                    halftone.PixelFormat);
                int halftoneBytesPerPixel = Image.GetPixelFormatSize(halftone.PixelFormat) / 8;
                byte[] halftonePixels = new byte[halftoneData.Stride * halftone.Height];
                Marshal.Copy(halftoneData.Scan0, halftonePixels, 0, halftonePixels.Length);
                int halftoneHeight = halftoneData.Height;
                int halftoneWidth = halftoneData.Width;

                byte w = whiteIntensity;
                byte k = blackIntensity;
                // pattern1 is all white, so averages from 190 to 249 print nothing, just like pure
                // white blocks.
                byte[][] pattern1 =
                {
                    new[] { w, w, w, w, w },
                    new[] { w, w, w, w, w },
                    new[] { w, w, w, w, w },
                    new[] { w, w, w, w, w },
                    new[] { w, w, w, w, w }
                };
                byte[][] pattern2 =
                {
                    new[] { w, w, w, w, w },
                    new[] { w, w, k, w, w },
                    new[] { w, k, k, k, w },
                    new[] { w, w, k, w, w },
                    new[] { w, w, w, w, w }
                };
                byte[][] pattern3 =
                {
                    new[] { w, w, k, w, w },
                    new[] { w, k, k, k, w },
                    new[] { k, k, k, k, k },
                    new[] { w, k, k, k, w },
                    new[] { w, w, k, w, w }
                };
                byte[][] pattern4 =
                {
                    new[] { w, k, k, k, w },
                    new[] { k, k, k, k, k },
                    new[] { w, k, k, k, w },
                    new[] { k, k, k, k, k },
                    new[] { w, k, k, k, w }
                };

                // Only whole 5×5 blocks are processed. Right and bottom strips narrower than five
                // pixels keep their original bytes from the copy.
                for (int blockY = 0; blockY < halftoneHeight / 5; blockY++)
                {
                    for (int blockX = 0; blockX < halftoneWidth / 5; blockX++)
                    {
                        int average = 0;
                        for (int row = 0; row < 5; row++)
                        {
                            int currentLine = (blockY * 5 + row) * pixelData.Stride;
                            for (int col = 0; col < 5; col++)
                            {
                                average += GetPixelIntensity(pixels, blockX * 5, currentLine, bytesPerPixel, col);
                            }
                        }
                        // Integer average of the 25 grey values, in 0..255.
                        average /= 25;

                        for (int row = 0; row < 5; row++)
                        {
                            int currentLine = (blockY * 5 + row) * pixelData.Stride;
                            for (int col = 0; col < 5; col++)
                            {
                                // Picks one band per block by its average; the darker the block,
                                // the more black cells. Patterns are indexed [col][row], so each
                                // one is applied with rows and columns swapped.
                                if (average >= 250 && average <= 255)
                                    SetPixelIntensity(halftonePixels, blockX * 5, currentLine, halftoneBytesPerPixel, whiteIntensity, col);
                                if (average >= 190 && average < 250)
                                    SetPixelIntensity(halftonePixels, blockX * 5, currentLine, halftoneBytesPerPixel, pattern1[col][row], col);
                                if (average >= 130 && average < 190)
                                    SetPixelIntensity(halftonePixels, blockX * 5, currentLine, halftoneBytesPerPixel, pattern2[col][row], col);
                                if (average >= 70 && average < 130)
                                    SetPixelIntensity(halftonePixels, blockX * 5, currentLine, halftoneBytesPerPixel, pattern3[col][row], col);
                                if (average >= 10 && average < 70)
                                    SetPixelIntensity(halftonePixels, blockX * 5, currentLine, halftoneBytesPerPixel, pattern4[col][row], col);
                                if (average >= 0 && average < 10)
                                    SetPixelIntensity(halftonePixels, blockX * 5, currentLine, halftoneBytesPerPixel, blackIntensity, col);
                            }
                        }
                    }
                }

                // Writes the halftone bytes into the first bitmap's locked memory, so the returned
                // bitmap carries the pattern. The halftone bitmap is only used as a buffer.
                Marshal.Copy(halftonePixels, 0, ptrFirstPixel, halftonePixels.Length);
                bitmap.UnlockBits(pixelData);
                halftone.UnlockBits(halftoneData);
                return bitmap;
            }

            // Copies the edited bytes back before unlocking; without this, the bitmap would keep
            // the original PNG pixels.
            Marshal.Copy(pixels, 0, ptrFirstPixel, pixels.Length);
            bitmap.UnlockBits(pixelData);
            return bitmap;
        }// - Png_to_PngBW_gray


        /// <summary>
        /// Decodes the PNG with SkiaSharp and rewrites each pixel in place according to
        /// Parametros.type. It reads bytes as blue, green, red, alpha and takes width × 4 as the
        /// row length. RasterMode values other than the two handled leave the pixels as decoded.
        /// </summary>
        private SKBitmap Png_to_PngBW()
        {
            SKBitmap bitmap;
            using (var stream = File.OpenRead(_pngPath))
            {
                bitmap = SKBitmap.Decode(stream);
            }

            int width = bitmap.Width;
            int height = bitmap.Height;
            IntPtr pixels = bitmap.GetPixels();
            int bytesPerPixel = 4;
            int currentLineStride = width * bytesPerPixel;

            // Processa os pixels conforme o tipo de raster
            switch (Parametros.type)
            {
                case RasterMode.PretoEBranco:
                    for (int y = 0; y < height; y++)
                    {
                        for (int x = 0; x < width; x++)
                        {
                            int index = y * currentLineStride + x * bytesPerPixel;
                            byte b = Marshal.ReadByte(pixels, index);
                            byte g = Marshal.ReadByte(pixels, index + 1);
                            byte r = Marshal.ReadByte(pixels, index + 2);
                            byte a = Marshal.ReadByte(pixels, index + 3);
                            
                            // Converte para preto e branco
                            byte intensity = (byte)((r + g + b) / 3);
                            // using threshold
                            byte newColor = intensity > _threshold ? (byte)255 : (byte)0;
                            
                            // Aplica nova cor mantendo alpha
                            Marshal.WriteByte(pixels, index + 0, newColor);
                            // Alpha is not written, so transparent pixels stay transparent.
                            // PngBW_to_GCode then skips them even when their colour is black.
                            Marshal.WriteByte(pixels, index + 1, newColor);
                            Marshal.WriteByte(pixels, index + 2, newColor);
                        }
                    }
                    break;
                // Writes the plain RGB average to all three channels. PngBW_to_GCode later burns
                // only pixels whose average is exactly 0.
                case RasterMode.EscalaDeCinza:
                    for (int y = 0; y < height; y++)
                    {
                        for (int x = 0; x < width; x++)
                        {
                            int index = y * currentLineStride + x * bytesPerPixel;
                            byte b = Marshal.ReadByte(pixels, index);
                            byte g = Marshal.ReadByte(pixels, index + 1);
                            byte r = Marshal.ReadByte(pixels, index + 2);
                            byte a = Marshal.ReadByte(pixels, index + 3);
                            
                            byte intensity = (byte)((r + g + b) / 3);

                            Marshal.WriteByte(pixels, index + 0, intensity);
                            Marshal.WriteByte(pixels, index + 1, intensity);
                            Marshal.WriteByte(pixels, index + 2, intensity);
                        }
                    }
                    break;
            }

            return bitmap;
        }

        /// <summary>
        /// Emits variable-power G-code from a grey bitmap. It pads the image with a white column,
        /// quantises each pixel to one of five power levels, and then walks the rows in alternating
        /// or single direction. Each run of equal grey is turned into one move through the float
        /// AppendLineG. It disposes its padded copy but not the bitmap passed in.
        /// </summary>
        public StringBuilder PngBW_to_GCode_gray(Bitmap bitmapBW)
        {
            //Culture INFO necessary to ensure that conversion uses "." as decimals separator
            CultureInfo culture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            //Set "." as decimal separator
            culture.NumberFormat.NumberDecimalSeparator = ".";
            Thread.CurrentThread.CurrentCulture = culture;

            bool firstPxLineJump = false;
            
            // Sentinel meaning "no row burned yet"; it suppresses the travel move on the old row
            // before the first span.
            float last_yline = -0.075f;
            float max_power = 0;
            // Same formula as _laser_power_on, applied to _laser_power: 50 gives 555.
            if (_laser_power >= 1)
            {
                max_power = _laser_power * 8.9f + 110;
            }
            else
            {
                max_power = _laser_power * 118.9f;
            }
            
            int lastPowerState = 0;//laser_power_0; //start with laser off
            // Example: speed 50 gives F2550. move_feed is a fixed travel feed.
            int on_feed = _speed_on * 50 + 50;
            int move_feed = 5050;

            int width = bitmapBW.Width;
            int heightInPixels = bitmapBW.Height;

            // Y is negated unless _flipY is set, so row 0 is at 0 and later rows go down. Example:
            // 10 px/mm gives ystep −0.1 mm and xstep 0.1 mm.
            double yscale;
            double xscale;
            if (_flipY)
            {
                yscale = _resolution;
                xscale = _resolution;
            }
            else
            {
                yscale = _resolution * -1;
                xscale = _resolution;
            }
            double ystep = 1.0 / yscale; // mm
            double xstep = 1.0 / xscale; // mm

            if (_flipY)
            {
                // With _flipY the image is turned to match the positive Y steps.
                bitmapBW.RotateFlip(RotateFlipType.Rotate180FlipX);
            }

            int px_new_width = width + 1;
            // The image is copied unscaled into a bitmap one pixel wider, and the loop then paints
            // the last column white. Every row therefore ends on white. The copy is disposed
            // here; the caller disposes the bitmap it passed in.
            Bitmap padded = new Bitmap(px_new_width, heightInPixels);
            // new Bitmap(width, height) uses 32bppArgb, so the data read below is four bytes per
            // pixel whatever the input format was.
            using (Graphics g = Graphics.FromImage(padded))
                g.DrawImage(bitmapBW, new Rectangle(0, 0, width, heightInPixels), 0, 0, width, heightInPixels, GraphicsUnit.Pixel);
            bitmapBW = padded;
            

            for (int py = 0; py < heightInPixels; py++)
            {
                bitmapBW.SetPixel(px_new_width - 1, py, Color.White);
            }
            
            // With the rotary axis enabled, the row coordinate is written as Z instead of Y.
            string yOrZ = "Y";
            if (Program.EixoRotativo)
            {
                yOrZ = "Z";
            }

            BitmapData pixelData = bitmapBW.LockBits(new Rectangle(0, 0, bitmapBW.Width, bitmapBW.Height), ImageLockMode.ReadWrite, bitmapBW.PixelFormat);
            int bytesPerPixel = Image.GetPixelFormatSize(bitmapBW.PixelFormat) / 8;
            int byteCount = pixelData.Stride * bitmapBW.Height;
            byte[] pixels = new byte[byteCount];
            IntPtr ptrFirstPixel = pixelData.Scan0;
            Marshal.Copy(ptrFirstPixel, pixels, 0, pixels.Length);
            int heightInPixels_Data = pixelData.Height;
            int widthInPixels_Data = pixelData.Width;
            byte whiteIntensity = 255;

            StringBuilder gcode_sb = new StringBuilder();

            // G21 sets millimetres and G90 absolute coordinates; M4 S0 starts the laser mode at
            // zero power before any move. M20 is sent only when dynamic acceleration is enabled,
            // and the matching M21 closes the program.
            gcode_sb.Append(_header);
            gcode_sb.Append("G21\n");
            gcode_sb.Append("G90\n");
            gcode_sb.Append("M8\n");
            gcode_sb.Append("M4 S0\n");
            
            if (TeldeNia.Globals.TelraVik.MachineInfo.dynamicAccelerationEnabled)
                gcode_sb.Append("M20\n");
            
            gcode_sb.Append("F");
            gcode_sb.Append(on_feed);
            gcode_sb.Append("\n");
            

            // Power per pixel, precomputed for the padded width. The white column therefore maps
            // to 0.
            var matrix_power_value = new int[widthInPixels_Data, heightInPixels_Data];
            for (int py = 0; py < heightInPixels_Data; py++)
            {
                int currentLine = py * pixelData.Stride;
                for (int px = 0; px < widthInPixels_Data; px++)
                {
                    //calculate grey laser power
                    float intensity = Math.Abs((GetPixelIntensity(pixels, px, currentLine, bytesPerPixel) - 255) * 0.003921568f); //3921568 = 1/255
                    // Intensity 0 is white and 1 is black. The loop below snaps the power to one
                    // of five levels: 0, ¼, ½, ¾ or full. Example with max_power 555: grey 128
                    // gives 276, which lies in 222..333 and becomes 277.
                    matrix_power_value[px, py] = (int)(max_power * intensity);
                    
                    // Checks the five bands in order and stops at the first match. Bounds are
                    // inclusive, so a value exactly on a band edge takes the lower band; intensity
                    // 0 lands in the first band and gets 0.
                    const int Q = 5;
                    for (float i = 0; i < Q; i++)
                    {
                        float start = (float) i / Q;      // 0.0  0.2  0.4  0.6  0.8
                        float stop = (float)(i + 1) / Q; // 0.2  0.4  0.6  0.8  1.0
                        float new_value = (float)i / (Q - 1); // 0.0  0.25 0.50 0.75 1.0
                        int fn_intensity = (int)(max_power * intensity);
                        if (fn_intensity >= (int)(max_power * start) && fn_intensity <= (int)(max_power * stop))
                        {
                            matrix_power_value[px, py] = (int)(max_power * new_value);
                            break;
                        }
                    }
                }
            }

            for (int y1 = 0; y1 < heightInPixels_Data; y1++)
            {
                int currentLine = y1 * pixelData.Stride;
                // Row position in mm from its index. With ystep −0.1, row 3 sits at −0.3.
                float lineY = (float)(y1 * ystep);

                // Even rows, or every row in unidirectional mode, run left to right. Parity uses
                // the row index here, not _current_line.
                if (_unidirectionalFill || y1 % 2 == 0)  // Preenche da esquerda para a direita
                {
                    // Records the rightmost burned column in this row, for the overscan exit move.
                    int lastLaserPixel = -1;
                    // The positive sign makes the float AppendLineG shift X left on rightward
                    // rows.
                    _adjustLine = Math.Abs(_adjustLine);
                    for (int x = 0; x < widthInPixels_Data; x++)
                    {
                        byte pxIntensity = GetPixelIntensity(pixels, x, currentLine, bytesPerPixel);
                        // 255 and 254 both count as white and are skipped; every other value
                        // belongs to a burn run.
                        if (pxIntensity != whiteIntensity && pxIntensity != 254)
                        {
                            lastLaserPixel = x;
                            // firstPxLineJump is false between runs. The first dark pixel after a
                            // gap causes a laser-off travel to the run's start.
                            if (!firstPxLineJump)
                            {
                                // Movimento até o início do trecho com o laser desligado
                                if (last_yline != lineY && last_yline != -0.075f)
                                {
                                    // Changing rows first moves in X along the old row, laser off,
                                    // to the new start minus the overscan distance, so the step to
                                    // the new row happens before the run-in.
                                    AppendLineG(gcode_sb, (float)(x * xstep) - (float)_over_scanning, yOrZ, last_yline, lastPowerState, on_feed);
                                }
                                // Uses the fast travel feed only when the new row lies below the
                                // previous one; otherwise the engraving feed is kept.
                                int feed = on_feed;
                                // Rows step toward negative Y unless _flipY is set. Travel onto a
                                // lower row uses move_feed instead of the engraving feed.
                                if (lineY < last_yline)
                                {
                                    feed = move_feed;
                                }
                                AppendLineG(gcode_sb, (float)(x * xstep), yOrZ, lineY, lastPowerState, feed);
                                firstPxLineJump = true;
                            }

                            if (x == widthInPixels_Data - 1)
                            {
                                AppendLineG(gcode_sb, (float)(x * xstep), yOrZ, lineY, matrix_power_value[x, y1], on_feed);
                                firstPxLineJump = false;
                            }
                            else
                            {
                                // Looks one pixel to the right. A white neighbour ends the run at
                                // this pixel's X with its power. A different grey also ends the
                                // run there, but the laser stays in the span.
                                byte nextIntensity = GetPixelIntensity(pixels, x, currentLine, bytesPerPixel, 1);
                                if (nextIntensity == whiteIntensity)
                                {
                                    AppendLineG(gcode_sb, (float)(x * xstep), yOrZ, lineY, matrix_power_value[x, y1], on_feed);
                                    firstPxLineJump = false;
                                }
                                else if (pxIntensity != nextIntensity)
                                {
                                    // Compares raw grey values rather than quantised powers, so
                                    // two greys with the same power still split into two moves.
                                    AppendLineG(gcode_sb, (float)(x * xstep), yOrZ, lineY, matrix_power_value[x, y1], on_feed);
                                }
                            }
                            last_yline = lineY;
                        }
                    }

                    // After the last burned pixel, moves the overscan distance further right with
                    // the laser off, so the head leaves the row at speed.
                    if (_unidirectionalFill && lastLaserPixel >= 0 && _over_scanning != 0)
                    {
                        float overscanning = (float)(lastLaserPixel * xstep + Math.Abs(_over_scanning));
                        AppendLineG(gcode_sb, overscanning, yOrZ, lineY, lastPowerState, on_feed);
                    }
                }
                else  // Preenche bidirecional na linha ímpar (da direita para a esquerda)
                {
                    // The negative sign makes AppendLineG shift X the other way on leftward rows.
                    _adjustLine = -Math.Abs(_adjustLine);
                    for (int x = widthInPixels_Data - 1; x >= 0; x--)
                    {
                        byte pxIntensity = GetPixelIntensity(pixels, x, currentLine, bytesPerPixel);
                        if (pxIntensity != whiteIntensity && pxIntensity != 254)
                        {
                            if (!firstPxLineJump)
                            {
                                // Movimento até o início do trecho com o laser desligado
                                if (last_yline != lineY && last_yline != -0.075f)
                                {
                                    // On a leftward row the run-in point lies to the right of the
                                    // start, so the overscan is added rather than subtracted.
                                    AppendLineG(gcode_sb, (float)(x * xstep) + (float)_over_scanning, yOrZ, last_yline, lastPowerState, on_feed);
                                }
                                int feed = on_feed;
                                if (lineY < last_yline)
                                {
                                    feed = move_feed;
                                }
                                // A leftward run starts at the right edge of its first pixel, one
                                // pixel width past x.
                                AppendLineG(gcode_sb, (float)((x + 1) * xstep), yOrZ, lineY, lastPowerState, feed);
                                firstPxLineJump = true;
                            }

                            if (x == 0)
                            {
                                AppendLineG(gcode_sb, (float)(x * xstep), yOrZ, lineY, matrix_power_value[x, y1], on_feed);
                                firstPxLineJump = false;
                            }
                            else
                            {
                                // Looks one pixel to the left, the direction of travel on this
                                // row.
                                byte nextIntensity = GetPixelIntensity(pixels, x, currentLine, bytesPerPixel, -1);
                                if (nextIntensity == whiteIntensity)
                                {
                                    AppendLineG(gcode_sb, (float)(x * xstep), yOrZ, lineY, matrix_power_value[x, y1], on_feed);
                                    firstPxLineJump = false;
                                }
                                else if (pxIntensity != nextIntensity)
                                {
                                    AppendLineG(gcode_sb, (float)(x * xstep), yOrZ, lineY, matrix_power_value[x, y1], on_feed);
                                }
                            }
                            last_yline = lineY;
                        }
                    }
                }
            }

            // Copies the buffer back before unlocking, then ends with the laser off.
            Marshal.Copy(pixels, 0, ptrFirstPixel, pixels.Length);
            bitmapBW.UnlockBits(pixelData);

            gcode_sb.Append("M05 S0\n");        //(Stop the laser)

            if (TeldeNia.Globals.TelraVik.MachineInfo.dynamicAccelerationEnabled)
                gcode_sb.Append("M21\n");

            // Disposes the padded copy created above; the caller's bitmap is untouched.
            bitmapBW.Dispose();
            return gcode_sb;
        } // - PngBW_to_GCode_gray

        /// <summary>
        /// A pixel counts as black only when alpha is non-zero and B, G and R are all exactly 0.
        /// Bytes are read at offsets 0..3 in B, G, R, A order.
        /// </summary>
        private bool IsBlackPixel(IntPtr pixelsPtr, int pixelIndex)
        {
            byte b = Marshal.ReadByte(pixelsPtr, pixelIndex);
            byte g = Marshal.ReadByte(pixelsPtr, pixelIndex + 1);
            byte r = Marshal.ReadByte(pixelsPtr, pixelIndex + 2);
            byte a = Marshal.ReadByte(pixelsPtr, pixelIndex + 3);
            
            // Preto se alpha > 0 e RGB = 0,0,0
            return a > 0 && r == 0 && g == 0 && b == 0;
        }
        
        // Detecta se o pixel está numa linha vertical fina
        // Retorna true se a largura da linha for menor que _thinLineThresholdMM
        private bool IsVerticalThinLineRealTime(IntPtr pixelsPtr, int x, int y, int stride, int bytesPerPixel, int widthInPixels, double scalaX)
        {
            // Extends left and right from a black pixel until a non-black one is found, then
            // converts the span to mm. A run of n pixels measures (n−1) × scalaX, so a single
            // pixel gives 0 and is not treated as thin. Example: 3 pixels at 0.1 mm gives 0.2 mm,
            // which is below 0.4 and counts as thin.
            int currentIndex = y * stride + x * bytesPerPixel;
            
            if (!IsBlackPixel(pixelsPtr, currentIndex))
            {
                return false;
            }
            
            // 1. Medir largura horizontal da linha em X (em pixels)
            int left = x;
            int right = x;
            
            // Começa em x e vai para esquerda até encontrar branco
            for (int px = x - 1; px >= 0; px--)
            {
                int idx = y * stride + px * bytesPerPixel;
                if (!IsBlackPixel(pixelsPtr, idx))
                {
                    break;
                }
                left = px;
            }
            
            // Começa em x e vai para direita até encontrar branco
            for (int px = x + 1; px < widthInPixels; px++)
            {
                int idx = y * stride + px * bytesPerPixel;
                if (!IsBlackPixel(pixelsPtr, idx))
                {
                    break;
                }
                right = px;
            }
            
            // 2. Calcular largura em mm
            double widthMm = Math.Abs((right - left) * scalaX);
            
            // 3. Verificar se é menor que threshold configurável
            return widthMm < _thinLineThresholdMM && widthMm > 0;
        }
        
        // Retorna power ajustado pelo multiplicador se for linha fina, senão power normal
        private int GetAdjustedPowerForBW(IntPtr pixelsPtr, int x, int y, int stride, int bytesPerPixel, int widthInPixels, double scalaX, int normalPower)
        {
            // Reads the flag from configuration on each call, so turning detection off bypasses
            // the width scan entirely.
            if (!TeldeNia.Globals.TelraVik.DueConfiguration.Values.DefaulThinLineDetection)
                return normalPower;

            if (IsVerticalThinLineRealTime(pixelsPtr, x, y, stride, bytesPerPixel, widthInPixels, scalaX))
            {
                // Example: power 555 with multiplier 1.4 gives 777.
                return (int)(normalPower * _thinLinePowerMultiplier);
            }

            return normalPower;
        }
        
        /// <summary>
        /// Emits single-power G-code from a SkiaSharp bitmap. Each row is scanned for runs of pure
        /// black pixels. A run produces a laser-off move to its start and a burn move to its end,
        /// with power boosted for thin runs. Rows alternate direction unless unidirectional fill is
        /// on.
        /// </summary>
        public StringBuilder PngBW_to_GCode(SKBitmap bitmapBW)
        {
            int width = bitmapBW.Width;
            int heightInPixels = bitmapBW.Height;
            
            IntPtr bitmap = bitmapBW.GetPixels();
            int bytesPerPixel = 4;
            int stride = bitmapBW.Info.RowBytes;
            
            // Example: feed 50 gives F2505, which differs from the grey path's formula.
            int on_feed = _speed_on*50 + 5;
            StringBuilder gcode_sb = new StringBuilder(); 
            
            gcode_sb.Append(_header);
            gcode_sb.AppendLine("G21");
            gcode_sb.AppendLine("G90");
            gcode_sb.AppendLine($"F{on_feed}");
            
            if (TeldeNia.Globals.TelraVik.MachineInfo.dynamicAccelerationEnabled)
                gcode_sb.AppendLine("M20");
            
            gcode_sb.AppendLine("M4 S0");
            // No newline follows "G1 ", so the first AppendLineG output completes this line. Every
            // later line is a bare X/Y/S line that relies on G1 staying modal.
            gcode_sb.Append("G1 ");

            bool firstPxLineJump = false;
            // yStep is negative, so rows run toward negative Y from the top of the exported area.
            double transverseStep = _pixelMmX;
            double yStep = -_pixelMmY;
            double lastBlackPixel = 0;
            string yOrZ = Program.EixoRotativo ? "Z" : "Y";
            
            //each line of pixels
            for (int py = 0; py < heightInPixels; py++)
            {
                // Moves are placed at pixel centres. Row 0 with 0.1 mm pixels sits at −0.05 mm
                // before the offset is applied.
                double yAtPixel = py + 0.5;
                // Parity comes from _current_line, which keeps counting across calls, rather than
                // from py.
                if (_unidirectionalFill || _current_line % 2 == 0) //fill direction in right direction
                {
                    // In this method lastBlackPixel holds the X index of the last black pixel in
                    // the row, or -1 when the row has none yet.
                    lastBlackPixel = -1;
                    _adjustLine = Math.Abs(_adjustLine);
                    // A positive overscan makes AppendLineG put the run-in to the left of the span
                    // start.
                    _over_scanning = Math.Abs(_over_scanning);
                    for (double x = 0; x < width; x++)
                    {
                        int px = (int)x;
                        // The last column ends the row without being tested as a pixel. An open
                        // run closes at that column's X, followed by an off move at the last black
                        // column.
                        if (x == width-1)
                        {
                            if (firstPxLineJump)
                            {
                                int adjustedPower = GetAdjustedPowerForBW(bitmap, px, py, stride, bytesPerPixel, width, transverseStep, _laser_power_on);
                                AppendLineG(gcode_sb, x * transverseStep, yOrZ, yAtPixel * yStep, adjustedPower);
                            }

                            if (lastBlackPixel != -1)
                            {
                                AppendLineG(gcode_sb, lastBlackPixel * transverseStep, yOrZ, yAtPixel * yStep, _laser_power_off);
                            }
                            firstPxLineJump = false;
                            break;
                        }
                        
                        int index = py * stride + px * bytesPerPixel;
                        byte b = Marshal.ReadByte(bitmap, index);
                        byte g = Marshal.ReadByte(bitmap, index + 1);
                        byte r = Marshal.ReadByte(bitmap, index + 2);
                        byte a = Marshal.ReadByte(bitmap, index + 3);
                        
                        // Only exact black with non-zero alpha is burned. Any other value ends or
                        // skips a run.
                        if (a > 0 && r == 0 && g == 0 && b == 0)
                        {
                            // Start of a run: a laser-off move to its X. When the row has changed,
                            // AppendLineG also inserts the overscan run-in.
                            if (!firstPxLineJump)
                            {
                                AppendLineG(gcode_sb, x * transverseStep, yOrZ, yAtPixel * yStep, _laser_power_off);
                            }
                            
                            firstPxLineJump = true;
                            lastBlackPixel = (int) x;
                        }
                        else if (firstPxLineJump)
                        {
                            // Potência ajustada medida no último pixel preto do trecho
                            int adjustedPower = GetAdjustedPowerForBW(bitmap, (int)lastBlackPixel, py, stride, bytesPerPixel, width, transverseStep, _laser_power_on);
                            // End of a run, placed at the first non-black pixel minus
                            // xScaled_adjust. Example: black columns 3..5 with 0.1 mm pixels and a
                            // 0.1 adjustment give an off move to 0.3 and a burn move to 0.5.
                            AppendLineG(gcode_sb, x * transverseStep - xScaled_adjust, yOrZ, yAtPixel * yStep, adjustedPower);
                            firstPxLineJump = false;
                        }
                    }
                    // In unidirectional mode, leaves the row by the overscan distance past the
                    // last black column with the laser off.
                    if (_unidirectionalFill && lastBlackPixel != -1 && _over_scanning != 0)
                    {
                        double overscanning = lastBlackPixel * transverseStep + Math.Abs(_over_scanning);
                        AppendLineG(gcode_sb, overscanning, yOrZ, yAtPixel * yStep, _laser_power_off);
                    }
                }
                else //fill direction in left direction
                {
                    lastBlackPixel = -1;
                    _adjustLine = -Math.Abs(_adjustLine);
                    // A negative overscan puts the run-in to the right of the start on leftward
                    // rows.
                    _over_scanning = -Math.Abs(_over_scanning);
                    for (double x = width-1; x >= 0; x--)
                    {
                        int px = (int)x;
                        if (x == 0)
                        {
                            if (firstPxLineJump)
                            {
                                int adjustedPower = GetAdjustedPowerForBW(bitmap, px, py, stride, bytesPerPixel, width, transverseStep, _laser_power_on);
                                AppendLineG(gcode_sb, x * transverseStep, yOrZ, yAtPixel * yStep, adjustedPower);
                            }

                            if (lastBlackPixel != -1)
                            {
                                AppendLineG(gcode_sb, lastBlackPixel * transverseStep - xScaled_adjust, yOrZ, yAtPixel * yStep, _laser_power_off);//retira overscanning
                            }
                            firstPxLineJump = false;
                            break;
                        }
                        
                        int index = py * stride + px * bytesPerPixel;
                        byte b = Marshal.ReadByte(bitmap, index);
                        byte g = Marshal.ReadByte(bitmap, index + 1);
                        byte r = Marshal.ReadByte(bitmap, index + 2);
                        byte a = Marshal.ReadByte(bitmap, index + 3);
                        
                        if (a > 0 && r == 0 && g == 0 && b == 0)
                        {
                            if (!firstPxLineJump)
                            {
                                AppendLineG(gcode_sb, x * transverseStep, yOrZ, yAtPixel * yStep, _laser_power_off);
                            }
                            
                            firstPxLineJump = true;
                            lastBlackPixel = (int) x;
                        }
                        else if (firstPxLineJump)
                        {
                            // Potência ajustada medida no último pixel preto do trecho
                            int adjustedPower = GetAdjustedPowerForBW(bitmap, (int)lastBlackPixel, py, stride, bytesPerPixel, width, transverseStep, _laser_power_on);
                            // On leftward rows the end is shifted right by xScaled_adjust,
                            // mirroring the rightward case.
                            AppendLineG(gcode_sb, x * transverseStep + xScaled_adjust, yOrZ, yAtPixel * yStep, adjustedPower);
                            firstPxLineJump = false;
                        }
                    }
                }
                // Counted after every row, whether or not anything was burned.
                _current_line++;
            }
           
            if (TeldeNia.Globals.TelraVik.MachineInfo.dynamicAccelerationEnabled)
                gcode_sb.AppendLine("M21");
            
            // Ends with the laser off at zero power.
            gcode_sb.AppendLine("M5 S0");
            return gcode_sb;
        } //-PngBW_to_GCode

      
        /// <summary>
        /// Returns the integer mean of B, G and R at pixel x + pos in the row that starts at byte
        /// offset line; alpha is ignored. Example: (30, 60, 90) gives 60. A pos of 1 or −1 reads a
        /// neighbour.
        /// </summary>
        private byte GetPixelIntensity(byte[] pixels, int x, int line, int bytesPerPixel, int pos = 0)
        {
            int currentPixel = (bytesPerPixel * pos);
            int currentPos = x*bytesPerPixel;
            int blue = pixels[line+currentPos+currentPixel];
            int green = pixels[line+currentPos+currentPixel+1];
            int red = pixels[line+currentPos+currentPixel+2];
            byte gray = (byte) ( (red+green+blue) / 3 );
            return gray;
        }

        /// <summary>
        /// Writes one grey value into B, G and R at pixel x + pos and leaves any fourth byte
        /// unchanged.
        /// </summary>
        private void SetPixelIntensity(byte[] pixels, int x, int line, int bytesPerPixel, byte pxIntensity, int pos = 0)
        {
            int currentPixel = (bytesPerPixel * pos);
            int currentPos = x*bytesPerPixel;
            pixels[line + currentPos + currentPixel] = pxIntensity;
            pixels[line + currentPos + currentPixel + 1] = pxIntensity;
            pixels[line + currentPos + currentPixel + 2] = pxIntensity;
        }

        /// <summary>
        /// Writes a move for PngBW_to_GCode. It applies the export offset and _adjustLine, prints
        /// values to three decimals, and writes only the words that changed. A move without a power
        /// change is held in _lastLine and written only when a later move changes power; a run of
        /// such moves keeps only the last.
        /// </summary>
        private void AppendLineG(StringBuilder gcode_sb, double x, string y_or_z_, double y, int power)
        {
            // Aplica o deslocamento da área exportada
            x += _offsetXmm;
            // Y is subtracted because row positions are negative. Example: offset 2.381 and row
            // −0.050 give −2.431.
            y -= _offsetYmm;

            // The first move completes the "G1 " prefix with X, Y and S written in full.
            if (_firstLine)
            {
                gcode_sb.Append("X");
                x -= _adjustLine;
                gcode_sb.Append(String.Format("{0:0.000}", x));
                gcode_sb.Append(" " + y_or_z_);
                gcode_sb.Append(String.Format("{0:0.000}", y));
                gcode_sb.Append(" S");
                gcode_sb.Append(power);
                gcode_sb.Append("\n");
                _firstLine = false;
            }
            else
            {
                StringBuilder sbAux = new StringBuilder();

                // A change of row either adds just the Y word or, with overscan, writes two lines
                // at once. Example with overscan 2 and x 10.5: "X8.500Y-0.050 S0" then "X10.500".
                if (_lastY != y)
                {
                    if (_over_scanning == 0)
                    {
                        // Sem overscanning: comportamento original
                        sbAux.Append(y_or_z_).Append(String.Format("{0:0.000}", y));
                    }
                    else
                    {
                        // Com overscanning: adiciona overshoot
                        // E grava o overshoot com S0 (sem fogo)
                        double x_first_left = x - _over_scanning - _adjustLine;
                        sbAux.Append(String.Format("X{0:0.000}", x_first_left));
                        sbAux.Append(y_or_z_).Append(String.Format("{0:0.000} S0\n", y));
                        gcode_sb.Append(sbAux);
                        
                        // Entra e grava a linha de pixeis
                        x_first_left = x - _adjustLine;
                        sbAux.Clear();
                        sbAux.Append(String.Format("X{0:0.000}\n", x_first_left));
                        gcode_sb.Append(sbAux);
                        sbAux.Clear();
                        
                        //apenas zera registros para manter padrão vs antes do overscanning:
                        _lastX = x - _adjustLine;
                        _lastS = power;
                    }
                }

                // Compared after rounding to the three printed decimals, so an X that would print
                // the same is not repeated.
                if (Math.Round(_lastX, 3) != Math.Round(x - _adjustLine, 3))
                {
                    x -= _adjustLine;
                    _lastX = x;
                    sbAux.Append("X").Append(String.Format("{0:0.000}", x));
                }
                
                // Power is written only together with an X or Y word. A power change on a move
                // with no coordinate change is not stored in _lastS.
                if (_lastS != power && sbAux.Length > 0)
                {
                    // Só adiciona power se já começou a mover em X ou Y
                    sbAux.Append("S");
                    sbAux.Append(power);
                    _lastS = power;
                    sbAux.Append("\n");

                    // Gera a linha anterior ANTES da atualização de potência pois a potência é atualizada no próximo movimento de X ou Y e não no atual que era preto ou branco "alternado"
                    if (_lastLine != null && !_lastLine.Contains('S') && !_lastLine.Contains('F'))
                    {
                        gcode_sb.Append(_lastLine);
                    }
                    gcode_sb.Append(sbAux);
                }
                else if (sbAux.Length > 0)
                {
                    sbAux.Append("\n");
                }

                _lastLine = sbAux.ToString();
            }
            _lastY = y;
        }

        /// <summary>
        /// Writes a move for PngBW_to_GCode_gray, printed to two decimals, with no export offset.
        /// Every line carries X and Y. S and F are added only when they change, and a change of Y,
        /// S or F writes both the held move and this one.
        /// </summary>
        private void AppendLineG(StringBuilder gcode_sb, float x, string y_or_z_, float y, int power, int feed)
        {
            // The first move is written in full with its own G1, S and F, and without _adjustLine.
            if (_firstLine)
            {
                gcode_sb.Append("G1 X");
                gcode_sb.Append(String.Format("{0:0.00}", x));
                gcode_sb.Append(" " + y_or_z_);
                gcode_sb.Append(String.Format("{0:0.00}", y));
                gcode_sb.Append(" S");
                gcode_sb.Append(power);
                gcode_sb.Append(" F");
                gcode_sb.Append(feed);
                gcode_sb.Append("\n");
                _firstLine = false;
            }
            else
            {
                StringBuilder sbAux = new StringBuilder();
                // Later moves shift X by _adjustLine, whose sign the caller sets per row
                // direction.
                x -= (float)_adjustLine;
                sbAux.Append("X");
                sbAux.Append(String.Format("{0:0.00}", x));
                sbAux.Append(" " + y_or_z_);
                sbAux.Append(String.Format("{0:0.00}", y));

                if (_lastY != y || _lastS != power || _lastF != feed)
                {
                    if (_lastS != power)
                    {
                        sbAux.Append(" S");
                        sbAux.Append(power);
                    }
                    if (_lastF != feed)
                    {
                        sbAux.Append(" F");
                        sbAux.Append(feed);
                    }
                    sbAux.Append("\n");

                    // Gera a linha anterior ANTES da atualização de potência pois a potência é atualizada no próximo movimento de X ou Y e não no atual que era preto ou branco "alternado"
                    if (_lastLine != null && !_lastLine.Contains('S') && !_lastLine.Contains('F'))
                    {
                        gcode_sb.Append(_lastLine);
                    }
                    gcode_sb.Append(sbAux);                                        
                }
                else
                {
                    // An unchanged move is only held. It replaces the previously held one and is
                    // written only if the next move changes Y, S or F.
                    sbAux.Append("\n");                    
                }

                // Guarda a linha atual como a próxima 'última'
                _lastLine = sbAux.ToString();
            }
            // Updated on every call, including the first, so the next call compares against this
            // move.
            _lastY = y;
            _lastS = power;
            _lastF = feed;
        }


        private void SaveBitmapBW(Bitmap bitmapBW)
        {
            // Writes to _pngBwPath, which ConvertSvgToGcode sets, so it works only after that
            // method has built the paths.
            bitmapBW.Save(_pngBwPath, ImageFormat.Png);
        }

        private void SaveGcode(string gcode)
        {
            // Overwrites any existing file at _gcodePath.
            File.WriteAllText(_gcodePath, gcode);
        }

        private void SaveGcodeSB(StringBuilder gcode_sb)
        {
            // Same as SaveGcode, taking the StringBuilder that the conversion methods return.
            File.WriteAllText(_gcodePath, gcode_sb.ToString());
        }
    }
}
