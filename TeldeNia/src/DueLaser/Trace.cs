using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

namespace DueLaser
{
    /// <summary>
    /// Contours of a black-and-white bitmap as SVG paths. Each black shape gives one closed path
    /// along its border and one per hole; the corners lie on the pixel vertices and the steps of
    /// the diagonals are trimmed by up to 1 pixel.
    /// </summary>
    public static class Trace
    {
        // Paths of the last trace (points in pixels) and the size of the bitmap.
        private static List<PointF[]> _Paths = new List<PointF[]>();
        private static int _Width, _Height;

        public static void Clear()
        {
            _Paths.Clear();
            _Width = 0;
            _Height = 0;
        }

        // Traces the black shapes (grey below 128) and adds each path, a PointF[], to listOfPathes.
        public static void DueLaser_Trace(Bitmap bitmap, ArrayList listOfPathes)
        {
            int w = bitmap.Width, h = bitmap.Height;
            bool[] black = new bool[w * h];
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            byte[] row = new byte[w * 4];
            for (int y = 0; y < h; y++)
            {
                Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, row.Length);
                for (int x = 0; x < w; x++)
                    black[y * w + x] = 0.114 * row[x * 4] + 0.587 * row[x * 4 + 1] + 0.299 * row[x * 4 + 2] < 128;
            }
            bitmap.UnlockBits(data);
            _Width = w;
            _Height = h;

            // Edges between a black and a white pixel, oriented with the black on the right, stored
            // at the vertex they leave from: bit 0 = +x, 1 = +y, 2 = -x, 3 = -y.
            int[] dx = { 1, 0, -1, 0 }, dy = { 0, 1, 0, -1 };
            int vw = w + 1;
            byte[] edges = new byte[vw * (h + 1)];
            Func<int, int, bool> isBlack = (x, y) => x >= 0 && y >= 0 && x < w && y < h && black[y * w + x];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    if (!black[y * w + x]) continue;
                    if (!isBlack(x, y - 1)) edges[y * vw + x] |= 1;
                    if (!isBlack(x + 1, y)) edges[y * vw + x + 1] |= 2;
                    if (!isBlack(x, y + 1)) edges[(y + 1) * vw + x + 1] |= 4;
                    if (!isBlack(x - 1, y)) edges[(y + 1) * vw + x] |= 8;
                }

            for (int start = 0; start < edges.Length; start++)
            {
                if (edges[start] == 0) continue;
                var corners = new List<PointF>();
                int v = start, dir = -1;
                do
                {
                    // Turns right, goes straight or turns left: shapes that touch only at a
                    // diagonal stay apart.
                    int next = -1;
                    foreach (int turn in new[] { 1, 0, 3, 2 })
                    {
                        int d = dir < 0 ? turn : (dir + turn) % 4;
                        if ((edges[v] & (1 << d)) != 0) { next = d; break; }
                    }
                    if (next != dir)
                        corners.Add(new PointF(v % vw, v / vw));
                    edges[v] &= (byte)~(1 << next);
                    v += dx[next] + dy[next] * vw;
                    dir = next;
                } while (v != start);
                PointF[] path = Simplify(corners);
                _Paths.Add(path);
                listOfPathes.Add(path);
            }
        }

        // SVG with one path per contour in a layer named name; strokeWidth in pixels, and
        // scalePercent applied to the coordinates and to the size of the document (px at 96 dpi).
        public static string getSVG(string name, int strokeWidth, int scalePercent)
        {
            float s = scalePercent / 100f;
            Func<float, string> n = f => (f * s).ToString("0.###", CultureInfo.InvariantCulture);
            var sb = new StringBuilder();
            sb.AppendLine("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"no\"?>");
            sb.AppendLine("<svg xmlns=\"http://www.w3.org/2000/svg\" xmlns:inkscape=\"http://www.inkscape.org/namespaces/inkscape\" width=\""
                + n(_Width) + "\" height=\"" + n(_Height) + "\" viewBox=\"0 0 " + n(_Width) + " " + n(_Height) + "\">");
            sb.AppendLine("<g id=\"" + name + "\" inkscape:label=\"" + name + "\" inkscape:groupmode=\"layer\">");
            foreach (PointF[] path in _Paths)
            {
                sb.Append("<path style=\"fill:none;stroke:#000000;stroke-width:" + strokeWidth + "\" d=\"M");
                for (int i = 0; i < path.Length; i++)
                    sb.Append((i == 1 ? " L " : " ") + n(path[i].X) + "," + n(path[i].Y));
                sb.AppendLine(" Z\"/>");
            }
            sb.AppendLine("</g>");
            sb.Append("</svg>");
            return sb.ToString();
        }

        // Douglas-Peucker with a tolerance of 1 pixel over the closed contour.
        private static PointF[] Simplify(List<PointF> corners)
        {
            var keep = new bool[corners.Count + 1];
            keep[0] = keep[corners.Count] = true;
            var ranges = new Stack<int[]>();
            ranges.Push(new[] { 0, corners.Count });
            while (ranges.Count > 0)
            {
                int[] r = ranges.Pop();
                PointF a = corners[r[0]], b = corners[r[1] % corners.Count];
                double len = Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y));
                int far = -1;
                double farDist = 1;
                for (int i = r[0] + 1; i < r[1]; i++)
                {
                    PointF p = corners[i];
                    double dist = len == 0
                        ? Math.Sqrt((p.X - a.X) * (p.X - a.X) + (p.Y - a.Y) * (p.Y - a.Y))
                        : Math.Abs((b.X - a.X) * (a.Y - p.Y) - (a.X - p.X) * (b.Y - a.Y)) / len;
                    if (dist > farDist) { farDist = dist; far = i; }
                }
                if (far < 0) continue;
                keep[far] = true;
                ranges.Push(new[] { r[0], far });
                ranges.Push(new[] { far, r[1] });
            }
            var result = new List<PointF>();
            for (int i = 0; i < corners.Count; i++)
                if (keep[i]) result.Add(corners[i]);
            return result.ToArray();
        }
    }
}
