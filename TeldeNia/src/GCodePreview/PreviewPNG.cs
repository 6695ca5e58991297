/*
 * Turns an SVG file into a processed raster preview by running an Inkscape executable and then
 * rewriting the PNG's pixels in memory. GetPngPreview stores the SVG path, asks Inkscape for the
 * drawing's bounding box, exports a white-backed PNG beside the SVG at the configured DPI and
 * records its path. Png_to_PngBW later reloads that PNG and applies the mode chosen by
 * SetupUserParams: threshold black and white, 5x5 block halftone or stepped greyscale. All
 * settings and both paths live in static fields shared by every caller. GetPngPreview must
 * therefore run before Png_to_PngBW, and each SetupUserParams call affects all later conversions.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using TeldeNia.Utils;
using File = System.IO.File;

namespace TeldeNia.GCodePreview
{
    public class PreviewPNG
    {
        /// <summary>
        /// Step between grey levels in the greyscale mode. The initializer of 50 holds only until
        /// SetupUserParams runs and recomputes it; that method's own default argument of 50 gives
        /// 131.
        /// </summary>
        private static int _greyscale_resolution = 50;
        private static int _dpi = 72; //resolution
        private static int _type = 1; // 1 > Preto e branco / 2 > meio tom / 3 > cinza
        private static int _threshold = 250; // pixel >= threshold = branco

        /// <summary>
        /// Set by GetPngPreview and read by ConvertSvgToPng to build both Inkscape commands.
        /// </summary>
        private static string _svgPath;
        /// <summary>
        /// Null until ConvertSvgToPng runs. While it is unset, Png_to_PngBW returns null, because
        /// File.Exists gives false for a null path.
        /// </summary>
        private static string _pngPath;

        public static string GetPngPreview(string svgPath)
        {
            // The clone's "." decimal separator lets float.TryParse in ConvertSvgToPng read query
            // output such as "12.5". A culture that uses "," as the decimal separator would
            // misread that text. The changed culture is assigned to the calling thread and stays
            // there after this method returns.
            CultureInfo newCi = (System.Globalization.CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            newCi.NumberFormat.NumberDecimalSeparator = ".";
            Thread.CurrentThread.CurrentCulture = newCi;

            _svgPath = svgPath;
            ConvertSvgToPng();
            return _pngPath;
        }

        /// <summary>
        /// Maps the option strings to internal settings. An unrecognised resolution or type string
        /// leaves the previous _dpi or _type in place rather than resetting it to a default.
        /// </summary>
        public static void SetupUserParams(string resolution = "Muito baixa", string type = "Preto e branco", int threshold = 250, int greyscale_resolution = 50)
        {
            if (resolution == "Muito baixa")
            {
                _dpi = 72;
            }
            else if(resolution == "Baixa")
            {
                _dpi = 127;
            }
            else if (resolution == "Media")
            {
                _dpi = 254;
            }
            else if (resolution == "Alta")
            {
                _dpi = 508;
            }

            if (type == "Preto e branco")
            {
                _type = 1;
            }
            else if (type == "Meio tom")
            {
                _type = 2;
            }
            else if(type == "Escala de cinza")
            {
                _type = 3;
            }

            //Clamp
            if (threshold >= 255)
            {
                // Out-of-range thresholds are pinned to 0..255, so 300 becomes 255 and -5 becomes
                // 0. At 0 every pixel passes the >= test and turns white; at 255 only pure white
                // stays white.
                _threshold = 255;
            } 
            else if(threshold <= 0)
            {
                _threshold = 0;
            } else
            {
                _threshold = threshold;
            }

            //Greyscale res setup
            float gs_res = (((greyscale_resolution - 1) / (float)99) * 254 + 1);
            // gs_res maps greyscale_resolution 1..100 linearly onto 1..255, and the step is 257
            // minus its truncated value. An input of 1 gives step 256 and 100 gives 2. An input of
            // 50 gives 49/99*254+1 ≈ 126.7, truncated to 126, so the step is 131. Higher inputs
            // therefore give finer grey steps.
            _greyscale_resolution = 257 - (int)gs_res;
        }

        /// <summary>
        /// Runs Inkscape twice, first to query the drawing's bounding box and then to export it,
        /// and then derives the PNG path from the SVG path.
        /// </summary>
        private static void ConvertSvgToPng()
        {
            /* The commands calculate the exact area of the preview and a slight space addition. */
            string projectArea = ExecuteInkCommand("inkscape --query-x --query-y --query-width --query-height \"" + _svgPath + "\"");
            // Holds x, y, width and height in that order. Any line that is missing or fails to
            // parse leaves its slot at 0.
            float[] previewArea = new float[4];

            using (StringReader reader = new StringReader(projectArea))
            {
                int count = 0;
                string line = reader.ReadLine();
                // The count < 4 test stops after four values, so any further output lines are
                // ignored.
                while (line != null && count < 4)
                {
                    float.TryParse(line, out previewArea[count++]);
                    line = reader.ReadLine();
                }
            }

            // The export area always starts at the document origin 0,0 and reaches the far edge of
            // the bounding box, so blank space left of or above the drawing is kept.
            float x2 = previewArea[0] + previewArea[2];
            float y2 = previewArea[1] + previewArea[3];

            // Adds a margin of 2 and rounds up to a whole number. For example, x = 10 and width
            // 50.3 give x2 = 60.3 and area_x = 63. Whole numbers also keep any decimal separator
            // out of the command line.
            float area_x = (float)Math.Ceiling(x2 + 2.0f);
            float area_y = (float)Math.Ceiling(y2 + 2.0f);

            //Exports a opaque preview of the design. 
            ExecuteInkCommand("inkscape --export-area=0:0:" + area_x + ":" + area_y + " --export-background=white --export-type=\"png\" \"" + _svgPath + "\" --export-dpi=\"" + _dpi + "\"");

            // The path is built from the SVG's directory and base name with a .png extension,
            // which is the name Inkscape writes when --export-type is given without an output
            // filename. This method does not check that the file was created.
            string filename = Path.GetFileNameWithoutExtension(_svgPath);
            string dir = Path.GetDirectoryName(_svgPath);
            _pngPath = Path.Combine(dir, filename + ".png");
        }

        /// <summary>
        /// Starts .\inkscape.exe relative to the current working directory, with args as its
        /// argument string, no window and standard output captured. Reading until EndOfStream
        /// blocks until the process closes its output, so the caller continues only after Inkscape
        /// is done. Each line comes back followed by "\n", and ConvertSvgToPng splits the result
        /// again with a StringReader.
        /// </summary>
        private static string ExecuteInkCommand(string args)
        {
            Process process = new Process
            {
                StartInfo = new ProcessStartInfo
                {
                    FileName = ".\\inkscape.exe",
                    Arguments = args,
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    CreateNoWindow = true
                }
            };

            process.Start();
            string output = "";
            while (!process.StandardOutput.EndOfStream)
            {
                output += process.StandardOutput.ReadLine() + "\n";
            }
            process.Close();
            return output;
        }

        /// <summary>
        /// Reloads the PNG at _pngPath, rewrites its pixels according to _type and returns the
        /// modified Bitmap, which the caller owns and must dispose. It returns null when the file
        /// does not exist. Each pixel is read as blue, green and red bytes at its start, so the
        /// format needs at least three bytes per pixel.
        /// </summary>
        public static Bitmap Png_to_PngBW()
        {
            if (!File.Exists(_pngPath))
            {
                return null;
            }

            Bitmap bmp = new Bitmap(_pngPath);

            #region "byte[] texture"
            // Locking in the bitmap's own pixel format keeps the file's byte layout, including any
            // padding at the end of each row. That is why rows are addressed by y * Stride and not
            // by y * width * bytesPerPixel.
            BitmapData bmpData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadWrite, bmp.PixelFormat);

            // For example, a 32-bit format gives 4 bytes per pixel and a 24-bit format gives 3.
            int bytesPerPixel = Image.GetPixelFormatSize(bmp.PixelFormat) / 8;

            byte[] pixels = new byte[bmpData.Stride * bmp.Height];
            IntPtr intPtr = bmpData.Scan0;
            // The loops work on this managed copy. Their changes reach the bitmap only when the
            // bytes are copied back into Scan0 before UnlockBits.
            Marshal.Copy(intPtr, pixels, 0, pixels.Length);

            int heightInPixels = bmpData.Height;
            int widthInPixels = bmpData.Width;
            byte white = 255;
            byte black = 0;

            // Modes 1 and 3 rewrite each pixel in place. Any _type other than 1, 2 or 3 still
            // walks the loops but changes nothing, so the PNG comes back as loaded.
            if (_type != 2)
            {
                for (int y = 0; y < heightInPixels; y++)
                {
                    int currentLine = y * bmpData.Stride;

                    for (int x = 0; x < widthInPixels; x++)
                    {
                        byte pixelIntensity = GetPixelIntensity(pixels, x, currentLine, bytesPerPixel);

                        if (_type == 1)
                        {
                            // With the default threshold of 250, an intensity of 249 turns black
                            // and 250 turns white.
                            if (pixelIntensity >= _threshold)
                            {
                                SetPixelIntensity(pixels, x, currentLine, bytesPerPixel, white);
                            }
                            else
                            {
                                SetPixelIntensity(pixels, x, currentLine, bytesPerPixel, black);
                            }
                        }
                        else if (_type == 3)
                        {
                            // Near-black values (0–1) and near-white values (254–255) are forced
                            // to the extremes, so no step size can shift them.
                            if (pixelIntensity <= 1)
                            {
                                SetPixelIntensity(pixels, x, currentLine, bytesPerPixel, black);
                            }
                            else if (pixelIntensity >= 254)
                            {
                                SetPixelIntensity(pixels, x, currentLine, bytesPerPixel, white);
                            }
                            else
                            {
                                // Rounds down to a multiple of the step. With step 131, intensity
                                // 200 becomes 131 and 100 becomes 0; with step 2, 201 becomes 200.
                                // The result never exceeds the input, so the cast to byte cannot
                                // overflow.
                                byte pixelFinal = (byte)(Math.Floor((pixelIntensity / (float)_greyscale_resolution)) * _greyscale_resolution);
                                SetPixelIntensity(pixels, x, currentLine, bytesPerPixel, pixelFinal);
                            }
                        }
                    }
                }
            }
            else // Meio tom - blocos de 5x5 pixels
            {
                #region "Gets the main bitmap"
                // Halftone reads block averages from the first bitmap's pixels and writes patterns
                // into pixelsSrc, a second load of the same file, which is later copied into the
                // first bitmap's locked buffer. Both come from one file, so their buffers have the
                // same size.
                Bitmap bmpSrc = new Bitmap(_pngPath);

                // Lock the bitmap's bits.  
                BitmapData bmpDataSrc = bmpSrc.LockBits(new Rectangle(0, 0, bmpSrc.Width, bmpSrc.Height), ImageLockMode.ReadWrite, bmpSrc.PixelFormat);

                int bytesPerPixelSrc = Image.GetPixelFormatSize(bmpSrc.PixelFormat) / 8;

                byte[] pixelsSrc = new byte[bmpDataSrc.Stride * bmpSrc.Height];

                // Copy the pixels into the array.
                Marshal.Copy(bmpDataSrc.Scan0, pixelsSrc, 0, pixelsSrc.Length);

                int heightInPixelsSrc = bmpDataSrc.Height;
                int widthInPixelsSrc = bmpDataSrc.Width;
                #endregion

                // Each table is a 5x5 block of white and black for one grey band. grey1 is
                // entirely white, grey2 has 5 black pixels, grey3 has 13 and grey4 has 19, so
                // darker averages get more black.
                byte[][] grey1 = 
                {
                    new byte[] { white, white, white, white, white },
                    new byte[] { white, white, white, white, white },
                    new byte[] { white, white, white, white, white },
                    new byte[] { white, white, white, white, white },
                    new byte[] { white, white, white, white, white }
                };

                byte[][] grey2 =
                {
                    new byte[] { white, white, white, white, white },
                    new byte[] { white, white, black, white, white },
                    new byte[] { white, black, black, black, white },
                    new byte[] { white, white, black, white, white },
                    new byte[] { white, white, white, white, white }
                };

                byte[][] grey3 =
                {
                    new byte[] { white, white, black, white, white },
                    new byte[] { white, black, black, black, white },
                    new byte[] { black, black, black, black, black },
                    new byte[] { white, black, black, black, white },
                    new byte[] { white, white, black, white, white }
                };

                byte[][] grey4 =
                {
                    new byte[] { white, black, black, black, white },
                    new byte[] { black, black, black, black, black },
                    new byte[] { white, black, black, black, white },
                    new byte[] { black, black, black, black, black },
                    new byte[] { white, black, black, black, white }
                };
                int medPixel;

                // Only whole 5x5 blocks are processed. When the width or height is not a multiple
                // of 5, the last 1–4 columns or rows keep their original pixels from pixelsSrc;
                // for example, a 23-pixel-wide image gets 4 blocks across and leaves columns 20–22
                // as loaded.
                for (int y = 0; y < (heightInPixelsSrc / 5); y++)
                {
                    for (int x = 0; x < (widthInPixelsSrc / 5); x++)
                    {
                        int multLineBmpData;
                        #region "Get medPixel"
                        medPixel = 0;
                        for (int j = 0; j < 5; j++)
                        {
                            // Row offsets use bmpData.Stride for both buffers, which holds because
                            // both bitmaps were loaded from the same file.
                            multLineBmpData = ((y * 5) + j) * bmpData.Stride;

                            for (int i = 0; i < 5; i++)
                            {
                                // Passing x * 5 with pos i addresses pixel x*5+i of the row,
                                // because GetPixelIntensity adds i * bytesPerPixel to the offset.
                                medPixel += GetPixelIntensity(pixels, (x) * 5, multLineBmpData, bytesPerPixel, i);
                            }
                        }
                        // Integer division averages the 25 intensities, so medPixel always lies in
                        // 0..255 and matches exactly one of the disjoint bands below.
                        medPixel /= 25;
                        #endregion

                        for (int j = 0; j < 5; j++)
                        {
                            multLineBmpData = ((y * 5) + j) * bmpData.Stride;

                            for (int i = 0; i < 5; i++)
                            {
                                // The bands are 250–255 white, 190–249 grey1, 130–189 grey2,
                                // 70–129 grey3, 10–69 grey4 and 0–9 black; a block averaging 150,
                                // for example, gets grey2's plus of 5 black pixels. The tables are
                                // indexed [i][j] with i as the column, so each is drawn
                                // transposed. Only grey4 looks different from its transpose.
                                if (medPixel >= 250 && medPixel <= 255)
                                {
                                    SetPixelIntensity(pixelsSrc, (x) * 5, multLineBmpData, bytesPerPixelSrc, white, i);
                                }
                                if (medPixel >= 190 && medPixel < 250)
                                {
                                    SetPixelIntensity(pixelsSrc, (x) * 5, multLineBmpData, bytesPerPixelSrc, grey1[i][j], i);
                                }
                                if (medPixel >= 130 && medPixel < 190)
                                {
                                    SetPixelIntensity(pixelsSrc, (x) * 5, multLineBmpData, bytesPerPixelSrc, grey2[i][j], i);
                                }
                                if (medPixel >= 70 && medPixel < 130)
                                {
                                    SetPixelIntensity(pixelsSrc, (x) * 5, multLineBmpData, bytesPerPixelSrc, grey3[i][j], i);
                                }
                                if (medPixel >= 10 && medPixel < 70)
                                {
                                    SetPixelIntensity(pixelsSrc, (x) * 5, multLineBmpData, bytesPerPixelSrc, grey4[i][j], i);
                                }
                                if (medPixel >= 0 && medPixel < 10)
                                {
                                    SetPixelIntensity(pixelsSrc, (x) * 5, multLineBmpData, bytesPerPixelSrc, black, i);
                                }
                            }
                        }
                    }
                }

                // Copy the RGB values back to the bitmap
                Marshal.Copy(pixelsSrc, 0, intPtr, pixelsSrc.Length);
                // Unlocking bmp commits the halftone bytes just copied in. bmpSrc is then unlocked
                // and disposed, and only bmp is returned.
                bmp.UnlockBits(bmpData);
                bmpSrc.UnlockBits(bmpDataSrc);
                bmpSrc.Dispose();
                return bmp;
            }
            

            // Copy the RGB values back to the bitmap
            Marshal.Copy(pixels, 0, intPtr, pixels.Length);
            // Unlocking commits the bytes copied back above, because the lock was taken with
            // ImageLockMode.ReadWrite.
            bmp.UnlockBits(bmpData);

            #endregion
            return bmp;
        }

        /// <summary>
        /// Returns the plain average of the blue, green and red bytes of pixel x + pos in the row
        /// starting at line; for example, 30, 60 and 90 give 60. Integer division truncates, and
        /// the sum is at most 765, so the result always fits in a byte.
        /// </summary>
        private static byte GetPixelIntensity(byte[] pixels, int x, int line, int bytesPerPixel, int pos = 0)
        {
            int posCalc = pos * bytesPerPixel;

            int offset = (x * bytesPerPixel) + posCalc;
            int offsetG = offset + 1;
            int offsetR = offset + 2;

            //Not the ultimate gray scaling, and it doesnt take alpha into account (may need cleaning for PNG transparency).
            int pxI = pixels[line + offsetR] + pixels[line + offsetG] + pixels[line + offset];

            return (byte)(pxI / 3);
        }

        /// <summary>
        /// Writes one value into the blue, green and red bytes of pixel x + pos and leaves any
        /// further byte of the pixel untouched. Its offsets match GetPixelIntensity, so the two
        /// methods must change together.
        /// </summary>
        private static void SetPixelIntensity(byte[] pixels, int x, int line, int bytesPerPixel, byte pxIntensity, int pos = 0)
        {
            int posCalc = pos * bytesPerPixel;

            int offset = (x * bytesPerPixel) + posCalc;
            int offsetG = offset + 1;
            int offsetR = offset + 2;

            pixels[line + offset] = pxIntensity;
            pixels[line + offsetG] = pxIntensity;
            pixels[line + offsetR] = pxIntensity;
        }
    }
}
