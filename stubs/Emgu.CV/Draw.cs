// Stand-in for Emgu.CV: drawing (rasterised with System.Drawing), the Imshow window, and the
// chessboard calls (the detection itself is not available in this stand-in).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using Emgu.CV.Util;

namespace Emgu.CV
{
    public static partial class CvInvoke
    {
        private static Point[][] Polygons(IInputArray points)
        {
            var vv = points as VectorOfVectorOfPoint;
            return vv != null ? vv.ToArrayOfArray() : new[] { Px.Points(points).Select(Point.Round).ToArray() };
        }

        private static void Outline(Graphics g, Color c, Point[] p, int thickness, bool fill)
        {
            if (p.Length == 0) return;
            if (p.Length == 1) { g.FillRectangle(new SolidBrush(c), p[0].X, p[0].Y, 1, 1); return; }
            if (fill) g.FillPolygon(new SolidBrush(c), p);
            using (var pen = new Pen(c, Math.Max(1, thickness))) g.DrawPolygon(pen, p);
        }

        // contourIdx < 0 draws all; thickness < 0 fills.
        public static void DrawContours(IInputOutputArray image, IInputArrayOfArrays contours, int contourIdx, MCvScalar color, int thickness = 1, LineType lineType = LineType.EightConnected, IInputArray hierarchy = null, int maxLevel = int.MaxValue, Point offset = default(Point))
        {
            // hierarchy, maxLevel and lineType are not used, so each selected contour is drawn on
            // its own; OpenCV uses hierarchy and maxLevel to select nested contours.
            Point[][] all = Polygons(contours);
            Px.Draw(image, color, (g, c) =>
            {
                for (int i = 0; i < all.Length; i++)
                    if (contourIdx < 0 || i == contourIdx)
                        Outline(g, c, all[i].Select(p => new Point(p.X + offset.X, p.Y + offset.Y)).ToArray(), thickness, thickness < 0);
            });
        }

        // All polygons filled together; where they overlap an even number of times stays unfilled.
        public static void FillPoly(IInputOutputArray img, IInputArray points, MCvScalar color, LineType lineType = LineType.EightConnected, int shift = 0, Point offset = default(Point))
        {
            Point[][] all = Polygons(points);
            Px.Draw(img, color, (g, c) =>
            {
                using (var path = new GraphicsPath(FillMode.Alternate))
                {
                    foreach (Point[] p in all.Where(q => q.Length > 2))
                        path.AddPolygon(p.Select(q => new Point(q.X + offset.X, q.Y + offset.Y)).ToArray());
                    g.FillPath(new SolidBrush(c), path);
                    using (var pen = new Pen(c, 1)) g.DrawPath(pen, path);
                }
            });
        }

        // org is the bottom-left corner of the text.
        public static void PutText(IInputOutputArray img, string text, Point org, FontFace fontFace, double fontScale, MCvScalar color, int thickness = 1, LineType lineType = LineType.EightConnected, bool bottomLeftOrigin = false)
        {
            Px.Draw(img, color, (g, c) =>
            {
                // fontFace, thickness and bottomLeftOrigin are ignored: the text uses a generic
                // sans-serif font 22 * fontScale pixels high, not OpenCV's Hershey stroke fonts,
                // so its size and shape differ.
                using (var font = new Font(FontFamily.GenericSansSerif, (float)(22 * fontScale), GraphicsUnit.Pixel))
                    g.DrawString(text, font, new SolidBrush(c), org.X, org.Y - font.Height);
            });
        }

        public static void Rectangle(IInputOutputArray img, Rectangle rect, MCvScalar color, int thickness = 1, LineType lineType = LineType.EightConnected, int shift = 0)
        {
            Px.Draw(img, color, (g, c) =>
            {
                if (thickness < 0) g.FillRectangle(new SolidBrush(c), rect);
                else using (var pen = new Pen(c, thickness)) g.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            });
        }

        public static void Line(IInputOutputArray img, Point pt1, Point pt2, MCvScalar color, int thickness = 1, LineType lineType = LineType.EightConnected, int shift = 0)
        {
            Px.Draw(img, color, (g, c) => { using (var pen = new Pen(c, thickness)) g.DrawLine(pen, pt1, pt2); });
        }

        public static void Circle(IInputOutputArray img, Point center, int radius, MCvScalar color, int thickness = 1, LineType lineType = LineType.EightConnected, int shift = 0)
        {
            Px.Draw(img, color, (g, c) =>
            {
                if (thickness < 0) g.FillEllipse(new SolidBrush(c), center.X - radius, center.Y - radius, 2 * radius, 2 * radius);
                else using (var pen = new Pen(c, thickness)) g.DrawEllipse(pen, center.X - radius, center.Y - radius, 2 * radius, 2 * radius);
            });
        }

        public static bool FindChessboardCorners(IInputArray image, Size patternSize, IOutputArray corners, CalibCbType flags = CalibCbType.AdaptiveThresh | CalibCbType.NormalizeImage)
        {
            // Always throws here. Emgu.CV instead searches the image for the pattern's inner
            // corners and reports whether it found them.
            throw new NotSupportedException("Chessboard detection is not available in the Emgu.CV stand-in.");
        }

        public static void CornerSubPix(IInputArray image, IInputOutputArray corners, Size win, Size zeroZone, MCvTermCriteria criteria)
        {
            // Always throws here. Emgu.CV refines the corner positions in place.
            throw new NotSupportedException("Corner refinement is not available in the Emgu.CV stand-in.");
        }

        public static void DrawChessboardCorners(IInputOutputArray image, Size patternSize, IInputArray corners, bool patternWasFound)
        {
            // patternWasFound and patternSize are ignored, so each corner gets the same red
            // circle. OpenCV joins the corners of a found pattern with coloured lines.
            foreach (PointF p in Px.Points(corners)) Circle(image, Point.Round(p), 4, new MCvScalar(0, 0, 255), 1);
        }

        private static readonly Dictionary<string, Form> Windows = new Dictionary<string, Form>();

        // Shows the image in a window titled name (one window per name, on its own UI thread).
        public static void Imshow(string name, IInputArray image)
        {
            Bitmap bmp = Px.ToBitmap(Px.M(image));
            Form form;
            lock (Windows) Windows.TryGetValue(name, out form);
            if (form != null && !form.IsDisposed)
            {
                form.BeginInvoke(new Action(() => ((PictureBox)form.Controls[0]).Image = bmp));
                return;
            }
            var shown = new ManualResetEvent(false);
            var t = new Thread(() =>
            {
                try
                {
                    var f = new Form { Text = name, ClientSize = bmp.Size };
                    f.Controls.Add(new PictureBox { Dock = DockStyle.Fill, Image = bmp, SizeMode = PictureBoxSizeMode.Zoom });
                    f.Shown += (s, e) => { lock (Windows) Windows[name] = f; shown.Set(); };
                    f.FormClosed += (s, e) => { lock (Windows) Windows.Remove(name); };
                    Application.Run(f);
                }
                finally { shown.Set(); }
            });
            t.IsBackground = true;
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            shown.WaitOne();
        }
    }
}
