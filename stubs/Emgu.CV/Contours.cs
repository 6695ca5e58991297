// Stand-in for Emgu.CV: contour finding (Suzuki-Abe border following) and contour measures.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Emgu.CV.CvEnum;
using Emgu.CV.Util;

namespace Emgu.CV
{
    public static partial class CvInvoke
    {
        // Neighbours counter-clockwise on screen from east: (row step, column step).
        private static readonly int[] DI = { 0, -1, -1, -1, 0, 1, 1, 1 };
        private static readonly int[] DJ = { 1, 1, 0, -1, -1, -1, 0, 1 };

        // Borders of the non-zero regions, in the order a raster scan meets them. Hierarchy (when
        // given) gets 1 x N entries of [next, previous, first child, parent], -1 for none.
        public static void FindContours(IInputOutputArray image, IOutputArray contours, IOutputArray hierarchy, RetrType mode, ChainApproxMethod method = ChainApproxMethod.ChainApproxSimple, Point offset = default(Point))
        {
            Mat m = Px.M(image);
            int w = m.Cols + 2, h = m.Rows + 2;
            var f = new int[w * h];
            // Only the first channel of each pixel is read, so this stub accepts a multichannel
            // image, where OpenCV takes a single-channel image only.
            for (int r = 0; r < m.Rows; r++)
                for (int c = 0; c < m.Cols; c++)
                    f[(r + 1) * w + c + 1] = m[(r * m.Cols + c) * m.Ch] != 0 ? 1 : 0;

            // Border number n (from 2; 1 is the frame) is at index n - 2.
            var pts = new List<List<Point>>();
            var hole = new List<bool>();
            var parent = new List<int>();
            int nbd = 1;
            for (int i = 1; i < h - 1; i++)
            {
                int lnbd = 1;
                for (int j = 1; j < w - 1; j++)
                {
                    int v = f[i * w + j];
                    if (v == 0) continue;
                    bool outer = v == 1 && f[i * w + j - 1] == 0;
                    bool isHole = !outer && v >= 1 && f[i * w + j + 1] == 0;
                    if (outer || isHole)
                    {
                        nbd++;
                        if (isHole && v > 1) lnbd = v;
                        bool lastHole = lnbd == 1 || hole[lnbd - 2];
                        int lastParent = lnbd == 1 ? 1 : parent[lnbd - 2];
                        parent.Add(outer == lastHole ? lnbd : lastParent);
                        hole.Add(isHole);
                        pts.Add(Follow(f, w, i, j, outer ? 4 : 0, nbd));
                    }
                    if (f[i * w + j] != 1) lnbd = Math.Abs(f[i * w + j]);
                }
            }

            // Which borders the mode keeps, and each one's parent among them.
            var keep = new List<int>();
            var par = new Dictionary<int, int>();
            for (int n = 0; n < pts.Count; n++)
            {
                if (mode == RetrType.External && (hole[n] || parent[n] != 1)) continue;
                keep.Add(n);
                par[n] = mode == RetrType.Tree ? parent[n] - 2 : mode == RetrType.Ccomp && hole[n] ? parent[n] - 2 : -1;
            }

            var vv = (VectorOfVectorOfPoint)contours;
            vv.Clear();
            foreach (int n in keep)
            {
                // Any method other than ChainApproxSimple keeps every border pixel here, so
                // OpenCV's Teh-Chin approximations are not applied.
                List<Point> p = method == ChainApproxMethod.ChainApproxSimple ? Simple(pts[n]) : pts[n];
                vv.Push(new VectorOfPoint(p.Select(q => new Point(q.X + offset.X, q.Y + offset.Y)).ToArray()));
            }
            if (hierarchy == null) return;
            var hier = keep.Count == 0 ? new Mat() : new Mat(1, keep.Count, DepthType.Cv32S, 4);
            for (int a = 0; a < keep.Count; a++)
            {
                int pa = par[keep[a]];
                int[] sib = Enumerable.Range(0, keep.Count).Where(b => par[keep[b]] == pa).ToArray();
                int s = Array.IndexOf(sib, a);
                hier[a * 4] = s + 1 < sib.Length ? sib[s + 1] : -1;
                hier[a * 4 + 1] = s > 0 ? sib[s - 1] : -1;
                int child = Enumerable.Range(0, keep.Count).FirstOrDefault(b => par[keep[b]] == keep[a] && b > a);
                hier[a * 4 + 2] = child > a ? child : -1;
                hier[a * 4 + 3] = pa < 0 ? -1 : keep.IndexOf(pa);
            }
            Px.Set(hierarchy, hier);
        }

        // Follows one border from (i, j), marking it in f with nbd (or -nbd where the pixel to the
        // right is background), and returns its pixels (without the one-pixel frame).
        private static List<Point> Follow(int[] f, int w, int i, int j, int startDir, int nbd)
        {
            var list = new List<Point>();
            int d1 = -1;
            for (int k = 0; k < 8 && d1 < 0; k++)
            {
                int d = (startDir - k + 8) % 8;
                if (f[(i + DI[d]) * w + j + DJ[d]] != 0) d1 = d;
            }
            if (d1 < 0)
            {
                f[i * w + j] = -nbd;
                list.Add(new Point(j - 1, i - 1));
                return list;
            }
            int i1 = i + DI[d1], j1 = j + DJ[d1], i2 = i1, j2 = j1, i3 = i, j3 = j;
            while (true)
            {
                int d2 = Dir(i2 - i3, j2 - j3), d4 = -1;
                bool eastZero = false;
                for (int k = 1; k <= 8; k++)
                {
                    int d = (d2 + k) % 8;
                    if (f[(i3 + DI[d]) * w + j3 + DJ[d]] != 0) { d4 = d; break; }
                    if (d == 0) eastZero = true;
                }
                list.Add(new Point(j3 - 1, i3 - 1));
                if (eastZero) f[i3 * w + j3] = -nbd;
                else if (f[i3 * w + j3] == 1) f[i3 * w + j3] = nbd;
                int i4 = i3 + DI[d4], j4 = j3 + DJ[d4];
                if (i4 == i && j4 == j && i3 == i1 && j3 == j1) return list;
                i2 = i3; j2 = j3; i3 = i4; j3 = j4;
            }
        }

        private static int Dir(int di, int dj)
        {
            for (int d = 0; d < 8; d++) if (DI[d] == di && DJ[d] == dj) return d;
            return 0;
        }

        // Keeps only the points where the direction changes (straight runs become their ends).
        private static List<Point> Simple(List<Point> p)
        {
            if (p.Count < 3) return p;
            var r = new List<Point>();
            for (int k = 0; k < p.Count; k++)
            {
                Point a = p[(k + p.Count - 1) % p.Count], b = p[k], c = p[(k + 1) % p.Count];
                if (b.X - a.X != c.X - b.X || b.Y - a.Y != c.Y - b.Y) r.Add(b);
            }
            return r.Count == 0 ? p : r;
        }

        // Shoelace area of the closed polygon; signed when oriented.
        public static double ContourArea(IInputArray contour, bool oriented = false)
        {
            PointF[] p = Px.Points(contour);
            double a = 0;
            for (int i = 0; i < p.Length; i++)
            {
                PointF q = p[(i + 1) % p.Length];
                a += (double)p[i].X * q.Y - (double)q.X * p[i].Y;
            }
            return oriented ? a / 2 : Math.Abs(a) / 2;
        }

        public static double ArcLength(IInputArray curve, bool isClosed)
        {
            PointF[] p = Px.Points(curve);
            double len = 0;
            int segments = p.Length < 2 ? 0 : isClosed ? p.Length : p.Length - 1;
            for (int i = 0; i < segments; i++) len += Dist(p[i], p[(i + 1) % p.Length]);
            return len;
        }

        private static double Dist(PointF a, PointF b) { return Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y)); }

        public static Rectangle BoundingRectangle(IInputArray points)
        {
            PointF[] p = Px.Points(points);
            if (p.Length == 0) return System.Drawing.Rectangle.Empty;
            int x0 = (int)Math.Floor(p.Min(q => q.X)), y0 = (int)Math.Floor(p.Min(q => q.Y));
            int x1 = (int)Math.Floor(p.Max(q => q.X)), y1 = (int)Math.Floor(p.Max(q => q.Y));
            return new Rectangle(x0, y0, x1 - x0 + 1, y1 - y0 + 1);
        }

        // Douglas-Peucker: keeps the points farther than epsilon from the chord of their run. A
        // closed curve is split at its first point and the point farthest from it.
        public static void ApproxPolyDP(IInputArray curve, IOutputArray approxCurve, double epsilon, bool closed)
        {
            PointF[] p = Px.Points(curve);
            int n = p.Length;
            var keep = new List<int>();
            if (n <= 2) keep.AddRange(Enumerable.Range(0, n));
            else if (closed)
            {
                int far = 0;
                for (int i = 1; i < n; i++) if (Dist(p[0], p[i]) > Dist(p[0], p[far])) far = i;
                Dp(p, 0, far, epsilon, keep);
                Dp(p, far, n, epsilon, keep);
            }
            else
            {
                Dp(p, 0, n - 1, epsilon, keep);
                keep.Add(n - 1);
            }
            PointF[] r = keep.Select(k => p[k]).ToArray();
            Px.Set(approxCurve, Px.PointsMat(r, curve is VectorOfPointF ? DepthType.Cv32F : DepthType.Cv32S));
        }

        // Adds the kept indices in [a, b) (b may be n, meaning point 0).
        private static void Dp(PointF[] p, int a, int b, double eps, List<int> keep)
        {
            PointF pa = p[a], pb = p[b % p.Length];
            double best = -1;
            int at = -1;
            double len = Dist(pa, pb);
            for (int i = a + 1; i < b; i++)
            {
                double d = len == 0 ? Dist(pa, p[i]) : Math.Abs((pb.X - pa.X) * (pa.Y - p[i].Y) - (pa.X - p[i].X) * (pb.Y - pa.Y)) / len;
                if (d > best) { best = d; at = i; }
            }
            if (at >= 0 && best > eps)
            {
                Dp(p, a, at, eps, keep);
                Dp(p, at, b, eps, keep);
            }
            else keep.Add(a);
        }
    }
}
