// Stand-in for Emgu.CV: CvInvoke's image functions, computed in managed code (reading, resize,
// rotate, brightness, thresholds, blurs, morphology kernels, arithmetic).
using System;
using System.Drawing;
using Emgu.CV.CvEnum;

namespace Emgu.CV
{
    public static partial class CvInvoke
    {
        public static Mat Imread(string fileName, ImreadModes loadType = ImreadModes.Color)
        {
            Mat m = Px.Load(fileName);
            return loadType == ImreadModes.Grayscale ? Px.Channels(m, 1) : m;
        }

        public static void Resize(IInputArray src, IOutputArray dst, Size dsize, double fx = 0, double fy = 0, Inter interpolation = Inter.Linear)
        {
            Mat s = Px.M(src);
            if (dsize.IsEmpty) dsize = new Size((int)Math.Round(s.Cols * fx), (int)Math.Round(s.Rows * fy));
            Px.Set(dst, Px.Resize(s, dsize.Width, dsize.Height, interpolation));
        }

        public static void Rotate(IInputArray src, IOutputArray dst, RotateFlags rotateCode)
        {
            Mat s = Px.M(src);
            int w = s.Cols, h = s.Rows;
            Mat d = rotateCode == RotateFlags.Rotate180 ? new Mat(h, w, s.D, s.Ch) : new Mat(w, h, s.D, s.Ch);
            for (int y = 0; y < d.Rows; y++)
                for (int x = 0; x < d.Cols; x++)
                {
                    int sx = rotateCode == RotateFlags.Rotate90Clockwise ? y : rotateCode == RotateFlags.Rotate180 ? w - 1 - x : w - 1 - y;
                    int sy = rotateCode == RotateFlags.Rotate90Clockwise ? h - 1 - x : rotateCode == RotateFlags.Rotate180 ? h - 1 - y : x;
                    for (int k = 0; k < s.Ch; k++) d[(y * d.Cols + x) * s.Ch + k] = s[(sy * w + sx) * s.Ch + k];
                }
            Px.Set(dst, d);
        }

        // dst = saturate(|scale * src + shift|), 8-bit.
        public static void ConvertScaleAbs(IInputArray src, IOutputArray dst, double scale, double shift)
        {
            Mat s = Px.M(src);
            var d = new Mat(s.Rows, s.Cols, DepthType.Cv8U, s.Ch);
            for (int i = 0; i < s.Length; i++) d[i] = Math.Abs(scale * s[i] + shift);
            Px.Set(dst, d);
        }

        // Returns the threshold used; with Otsu it is the one maximising the between-class variance.
        public static double Threshold(IInputArray src, IOutputArray dst, double threshold, double maxValue, ThresholdType thresholdType)
        {
            Mat s = Px.M(src);
            if ((thresholdType & ThresholdType.Otsu) != 0)
            {
                var hist = new double[256];
                for (int i = 0; i < s.Length; i++) hist[(int)s[i]]++;
                double total = s.Length, sumAll = 0, sum0 = 0, w0 = 0, best = -1;
                for (int i = 0; i < 256; i++) sumAll += i * hist[i];
                for (int t = 0; t < 256; t++)
                {
                    w0 += hist[t]; sum0 += t * hist[t];
                    if (w0 == 0 || w0 == total) continue;
                    double m0 = sum0 / w0, m1 = (sumAll - sum0) / (total - w0), v = w0 * (total - w0) * (m0 - m1) * (m0 - m1);
                    if (v > best) { best = v; threshold = t; }
                }
            }
            ThresholdType type = thresholdType & (ThresholdType)7;
            Mat d = s.Clone();
            for (int i = 0; i < d.Length; i++)
            {
                double v = s[i];
                bool over = v > threshold;
                d[i] = type == ThresholdType.Binary ? (over ? maxValue : 0) : type == ThresholdType.BinaryInv ? (over ? 0 : maxValue)
                    : type == ThresholdType.Trunc ? (over ? threshold : v) : type == ThresholdType.ToZero ? (over ? v : 0) : (over ? 0 : v);
            }
            Px.Set(dst, d);
            return threshold;
        }

        // Per pixel threshold: the mean (MeanC) or Gaussian-weighted mean (GaussianC) of the
        // blockSize window, minus param1.
        public static void AdaptiveThreshold(IInputArray src, IOutputArray dst, double maxValue, AdaptiveThresholdType adaptiveType, ThresholdType thresholdType, int blockSize, double param1)
        {
            Mat s = Px.Channels(Px.M(src), 1);
            var mean = new Mat(s.Rows, s.Cols, DepthType.Cv64F, 1);
            for (int i = 0; i < s.Length; i++) mean.V[i] = s.B[i];
            double[] k = Px.Gaussian(blockSize, 0);
            if (adaptiveType == AdaptiveThresholdType.MeanC) for (int i = 0; i < k.Length; i++) k[i] = 1.0 / blockSize;
            mean = Px.Separable(mean, k, k);
            var d = new Mat(s.Rows, s.Cols, DepthType.Cv8U, 1);
            for (int i = 0; i < s.Length; i++)
            {
                // Any thresholdType other than BinaryInv acts as Binary here, where OpenCV accepts
                // only Binary and BinaryInv.
                bool over = s.B[i] > mean.V[i] - param1;
                d[i] = (thresholdType == ThresholdType.BinaryInv ? !over : over) ? maxValue : 0;
            }
            Px.Set(dst, d);
        }

        // ksize x ksize median per channel, edges replicated.
        public static void MedianBlur(IInputArray src, IOutputArray dst, int ksize)
        {
            Mat s = Px.M(src), d = s.Clone();
            int r = ksize / 2;
            var win = new double[ksize * ksize];
            for (int y = 0; y < s.Rows && r > 0; y++)
                for (int x = 0; x < s.Cols; x++)
                    for (int k = 0; k < s.Ch; k++)
                    {
                        int n = 0;
                        for (int j = -r; j <= r; j++)
                            for (int i = -r; i <= r; i++)
                            {
                                int xx = Math.Max(0, Math.Min(s.Cols - 1, x + i)), yy = Math.Max(0, Math.Min(s.Rows - 1, y + j));
                                win[n++] = s[(yy * s.Cols + xx) * s.Ch + k];
                            }
                        Array.Sort(win);
                        d[(y * s.Cols + x) * s.Ch + k] = win[win.Length / 2];
                    }
            Px.Set(dst, d);
        }

        public static void Blur(IInputArray src, IOutputArray dst, Size ksize, Point anchor, BorderType borderType = BorderType.Default)
        {
            // ksize is passed on but anchor and borderType are not, so unlike OpenCV they have no
            // effect here.
            Px.Set(dst, Px.BoxBlur(Px.M(src), ksize.Width, ksize.Height));
        }

        /// <summary>
        /// anchor is ignored, so a Cross always runs through the centre here. In OpenCV the cross
        /// passes through the anchor.
        /// </summary>
        public static Mat GetStructuringElement(ElementShape shape, Size ksize, Point anchor)
        {
            var m = new Mat(ksize.Height, ksize.Width, DepthType.Cv8U, 1);
            double cx = (ksize.Width - 1) / 2.0, cy = (ksize.Height - 1) / 2.0;
            for (int y = 0; y < ksize.Height; y++)
                for (int x = 0; x < ksize.Width; x++)
                {
                    bool on = shape == ElementShape.Rectangle
                        || (shape == ElementShape.Cross && (x == (int)cx || y == (int)cy))
                        || (shape == ElementShape.Ellipse && Math.Pow((x - cx) / (cx + 0.5), 2) + Math.Pow((y - cy) / (cy + 0.5), 2) <= 1);
                    m.B[y * ksize.Width + x] = (byte)(on ? 1 : 0);
                }
            return m;
        }

        public static void BitwiseNot(IInputArray src, IOutputArray dst)
        {
            Mat s = Px.M(src), d = s.Clone();
            for (int i = 0; i < d.B.Length; i++) d.B[i] = (byte)(255 - d.B[i]);
            Px.Set(dst, d);
        }

        // Element by element; a one-value src2 multiplies every element.
        public static void Multiply(IInputArray src1, IInputArray src2, IOutputArray dst, double scale = 1, DepthType dtype = DepthType.Default)
        {
            // The result is a clone of src1 overwritten element by element, so dtype has no effect
            // here. In OpenCV, a dtype other than the default sets the result's depth.
            Mat a = Px.M(src1), b = Px.M(src2), d = a.Clone();
            for (int i = 0; i < a.Length; i++) d[i] = a[i] * (b.Length == 1 ? b[0] : b[i]) * scale;
            Px.Set(dst, d);
        }
    }
}
