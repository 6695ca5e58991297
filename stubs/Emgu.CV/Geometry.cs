// Stand-in for Emgu.CV: perspective transform and warp, lens undistortion (pinhole camera with
// OpenCV's radial/tangential distortion model: k1, k2, p1, p2[, k3[, k4, k5, k6]]) and remapping.
using System;
using System.Drawing;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;

namespace Emgu.CV
{
    public static partial class CvInvoke
    {
        // The 3x3 homography (h33 = 1) taking each src point to its dest point.
        public static Mat GetPerspectiveTransform(PointF[] src, PointF[] dest)
        {
            var a = new double[8, 9];
            for (int i = 0; i < 4; i++)
            {
                double x = src[i].X, y = src[i].Y, u = dest[i].X, v = dest[i].Y;
                double[] r1 = { x, y, 1, 0, 0, 0, -x * u, -y * u, u }, r2 = { 0, 0, 0, x, y, 1, -x * v, -y * v, v };
                for (int c = 0; c < 9; c++) { a[2 * i, c] = r1[c]; a[2 * i + 1, c] = r2[c]; }
            }
            // Gaussian elimination with partial pivoting.
            for (int c = 0; c < 8; c++)
            {
                int piv = c;
                for (int r = c + 1; r < 8; r++) if (Math.Abs(a[r, c]) > Math.Abs(a[piv, c])) piv = r;
                for (int k = 0; k < 9; k++) { double t = a[c, k]; a[c, k] = a[piv, k]; a[piv, k] = t; }
                if (a[c, c] == 0) throw new ArgumentException("Degenerate point set.");
                for (int r = 0; r < 8; r++)
                {
                    if (r == c) continue;
                    double q = a[r, c] / a[c, c];
                    for (int k = c; k < 9; k++) a[r, k] -= q * a[c, k];
                }
            }
            var m = new Mat(3, 3, DepthType.Cv64F, 1);
            for (int i = 0; i < 8; i++) m.V[i] = a[i, 8] / a[i, i];
            m.V[8] = 1;
            return m;
        }

        // dst(x, y) = src(M^-1 (x, y)) (or src(M (x, y)) with Warp.InverseMap).
        public static void WarpPerspective(IInputArray src, IOutputArray dst, IInputArray mapMatrix, Size dsize, Inter interpolationType = Inter.Linear, Warp warpType = Warp.Default, BorderType borderMode = BorderType.Constant, MCvScalar borderValue = default(MCvScalar))
        {
            double[] h = Values(mapMatrix);
            if ((warpType & Warp.InverseMap) == 0) h = Inverse(h);
            // borderMode is not passed on, so pixels that map outside src always take borderValue,
            // as with BorderType.Constant. OpenCV also honours Replicate, Reflect and the other
            // border modes.
            Px.Set(dst, Px.Warp(Px.M(src), dsize.Width, dsize.Height, (int x, int y, out double sx, out double sy) =>
            {
                double z = h[6] * x + h[7] * y + h[8];
                sx = z == 0 ? -1e9 : (h[0] * x + h[1] * y + h[2]) / z;
                sy = z == 0 ? -1e9 : (h[3] * x + h[4] * y + h[5]) / z;
            }, borderValue.ToArray(), interpolationType));
        }

        // For each pixel of the corrected image, where to read it in the distorted one.
        public static void InitUndistortRectifyMap(IInputArray cameraMatrix, IInputArray distCoeffs, IInputArray R, IInputArray newCameraMatrix, Size size, DepthType depthType, IOutputArray map1, IOutputArray map2)
        {
            double[] k = Values(cameraMatrix), d = Coeffs(distCoeffs), kn = Values(newCameraMatrix), r = Values(R);
            if (kn.Length < 9) kn = k;
            if (r.Length < 9) r = new double[] { 1, 0, 0, 0, 1, 0, 0, 0, 1 };
            double[] ir = Inverse(Mul(kn, r));
            // depthType is ignored: both maps are always single-channel Cv32F. OpenCV can also
            // produce its packed fixed-point CV_16SC2 form.
            Mat mx = new Mat(size.Height, size.Width, DepthType.Cv32F, 1), my = new Mat(size.Height, size.Width, DepthType.Cv32F, 1);
            for (int v = 0; v < size.Height; v++)
                for (int u = 0; u < size.Width; u++)
                {
                    double z = ir[6] * u + ir[7] * v + ir[8];
                    double x = (ir[0] * u + ir[1] * v + ir[2]) / z, y = (ir[3] * u + ir[4] * v + ir[5]) / z;
                    Distort(d, ref x, ref y);
                    mx.V[v * size.Width + u] = (float)(k[0] * x + k[1] * y + k[2]);
                    my.V[v * size.Width + u] = (float)(k[4] * y + k[5]);
                }
            Px.Set(map1, mx);
            Px.Set(map2, my);
        }

        // dst(x, y) = src(map1(x, y), map2(x, y)).
        public static void Remap(IInputArray src, IOutputArray dst, IInputArray map1, IInputArray map2, Inter interpolation, BorderType borderMode = BorderType.Constant, MCvScalar borderValue = default(MCvScalar))
        {
            Mat mx = Px.M(map1), my = Px.M(map2);
            // As in WarpPerspective, borderMode is not used, and reads outside src always take
            // borderValue.
            Px.Set(dst, Px.Warp(Px.M(src), mx.Cols, mx.Rows, (int x, int y, out double sx, out double sy) =>
            {
                sx = mx[y * mx.Cols + x];
                sy = my[y * mx.Cols + x];
            }, borderValue.ToArray(), interpolation));
        }

        // New camera matrix: alpha 0 keeps only valid pixels, alpha 1 keeps every source pixel.
        // validPixROI gets the part of the new image where every pixel is valid.
        public static Mat GetOptimalNewCameraMatrix(IInputArray cameraMatrix, IInputArray distCoeffs, Size imageSize, double alpha, Size newImgSize, ref Rectangle validPixROI)
        {
            double[] k = Values(cameraMatrix), d = Coeffs(distCoeffs);
            if (newImgSize.IsEmpty) newImgSize = imageSize;
            const int N = 9;
            double ox0 = double.MaxValue, oy0 = double.MaxValue, ox1 = double.MinValue, oy1 = double.MinValue;
            double ix0 = double.MinValue, iy0 = double.MinValue, ix1 = double.MaxValue, iy1 = double.MaxValue;
            for (int i = 0; i < N; i++)
                for (int j = 0; j < N; j++)
                {
                    double u = j * (imageSize.Width - 1) / (double)(N - 1), v = i * (imageSize.Height - 1) / (double)(N - 1);
                    double x, y;
                    Undistort(k, d, u, v, out x, out y);
                    ox0 = Math.Min(ox0, x); ox1 = Math.Max(ox1, x); oy0 = Math.Min(oy0, y); oy1 = Math.Max(oy1, y);
                    if (j == 0) ix0 = Math.Max(ix0, x);
                    if (j == N - 1) ix1 = Math.Min(ix1, x);
                    if (i == 0) iy0 = Math.Max(iy0, y);
                    if (i == N - 1) iy1 = Math.Min(iy1, y);
                }
            double fx0 = newImgSize.Width / (ix1 - ix0), fy0 = newImgSize.Height / (iy1 - iy0);
            double fx1 = newImgSize.Width / (ox1 - ox0), fy1 = newImgSize.Height / (oy1 - oy0);
            double fx = fx0 * (1 - alpha) + fx1 * alpha, fy = fy0 * (1 - alpha) + fy1 * alpha;
            double cx = -fx0 * ix0 * (1 - alpha) - fx1 * ox0 * alpha, cy = -fy0 * iy0 * (1 - alpha) - fy1 * oy0 * alpha;
            var m = new Mat(3, 3, DepthType.Cv64F, 1);
            double[] vals = { fx, 0, cx, 0, fy, cy, 0, 0, 1 };
            Array.Copy(vals, m.V, 9);
            int rx = (int)Math.Ceiling(ix0 * fx + cx), ry = (int)Math.Ceiling(iy0 * fy + cy);
            var roi = System.Drawing.Rectangle.FromLTRB(rx, ry, (int)Math.Floor(ix1 * fx + cx), (int)Math.Floor(iy1 * fy + cy));
            validPixROI = System.Drawing.Rectangle.Intersect(roi, new System.Drawing.Rectangle(Point.Empty, newImgSize));
            return m;
        }

        private static double[] Values(IInputArray a)
        {
            if (a == null) return new double[0];
            Mat m = Px.M(a);
            var v = new double[m.Length];
            for (int i = 0; i < v.Length; i++) v[i] = m[i];
            return v;
        }

        private static double[] Coeffs(IInputArray a)
        {
            double[] v = Values(a), d = new double[8];
            Array.Copy(v, d, Math.Min(8, v.Length));
            return d;
        }

        // Normalised undistorted (x, y) to distorted, with d = k1, k2, p1, p2, k3, k4, k5, k6.
        private static void Distort(double[] d, ref double x, ref double y)
        {
            double r2 = x * x + y * y;
            double radial = (1 + r2 * (d[0] + r2 * (d[1] + r2 * d[4]))) / (1 + r2 * (d[5] + r2 * (d[6] + r2 * d[7])));
            double xd = x * radial + 2 * d[2] * x * y + d[3] * (r2 + 2 * x * x);
            double yd = y * radial + d[2] * (r2 + 2 * y * y) + 2 * d[3] * x * y;
            x = xd; y = yd;
        }

        // Distorted pixel to normalised undistorted coordinates, by fixed-point iteration.
        private static void Undistort(double[] k, double[] d, double u, double v, out double x, out double y)
        {
            double y0 = (v - k[5]) / k[4], x0 = (u - k[2] - k[1] * y0) / k[0];
            x = x0; y = y0;
            for (int n = 0; n < 20; n++)
            {
                double r2 = x * x + y * y;
                double icdist = (1 + r2 * (d[5] + r2 * (d[6] + r2 * d[7]))) / (1 + r2 * (d[0] + r2 * (d[1] + r2 * d[4])));
                double dx = 2 * d[2] * x * y + d[3] * (r2 + 2 * x * x), dy = d[2] * (r2 + 2 * y * y) + 2 * d[3] * x * y;
                x = (x0 - dx) * icdist;
                y = (y0 - dy) * icdist;
            }
        }

        private static double[] Mul(double[] a, double[] b)
        {
            var c = new double[9];
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    for (int k = 0; k < 3; k++) c[i * 3 + j] += a[i * 3 + k] * b[k * 3 + j];
            return c;
        }

        private static double[] Inverse(double[] m)
        {
            double det = m[0] * (m[4] * m[8] - m[5] * m[7]) - m[1] * (m[3] * m[8] - m[5] * m[6]) + m[2] * (m[3] * m[7] - m[4] * m[6]);
            if (det == 0) throw new ArgumentException("Singular matrix.");
            return new[]
            {
                (m[4] * m[8] - m[5] * m[7]) / det, (m[2] * m[7] - m[1] * m[8]) / det, (m[1] * m[5] - m[2] * m[4]) / det,
                (m[5] * m[6] - m[3] * m[8]) / det, (m[0] * m[8] - m[2] * m[6]) / det, (m[2] * m[3] - m[0] * m[5]) / det,
                (m[3] * m[7] - m[4] * m[6]) / det, (m[1] * m[6] - m[0] * m[7]) / det, (m[0] * m[4] - m[1] * m[3]) / det
            };
        }
    }
}
