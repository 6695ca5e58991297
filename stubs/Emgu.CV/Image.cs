// Stand-in for Emgu.CV: Image<TColor, TDepth>, an 8-bit image (Bgr: 3 channels, Gray: 1) over a Mat.
using System;
using System.Drawing;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;

namespace Emgu.CV
{
    public class Image<TColor, TDepth> : IInputOutputArray, IArr, IDisposable
        where TColor : struct, IColor where TDepth : new()
    {
        internal Mat M;

        private static int Dim { get { return default(TColor).Dimension; } }

        /// <summary>
        /// Every constructor stores 8-bit data whatever TDepth is. In Emgu.CV, a float or double
        /// TDepth gives an image of that depth.
        /// </summary>
        public Image(int width, int height) { M = new Mat(height, width, DepthType.Cv8U, Dim); }
        public Image(string fileName) { M = Px.Channels(Px.Load(fileName), Dim); }
        public Image(Bitmap bitmap) { M = Px.Channels(Px.FromBitmap(bitmap), Dim); }
        internal Image(Mat m) { M = Px.Channels(m, Dim); }

        public int Width { get { return M.Cols; } }
        public int Height { get { return M.Rows; } }
        public Size Size { get { return M.Size; } }

        // Region of interest; Copy() returns only this part. Empty means the whole image.
        public Rectangle ROI { get; set; }

        public Bitmap ToBitmap() { return Px.ToBitmap(M); }
        public void Save(string fileName) { Px.Save(M, fileName); }

        public Image<TColor, TDepth> Clone() { return new Image<TColor, TDepth>(M.Clone()) { ROI = ROI }; }

        public Image<TColor, TDepth> Copy()
        {
            if (ROI.IsEmpty) return new Image<TColor, TDepth>(M.Clone());
            Rectangle r = Rectangle.Intersect(ROI, new Rectangle(Point.Empty, Size));
            return new Image<TColor, TDepth>(Px.Crop(M, r));
        }

        // Keeps the pixels where the mask is not zero; the rest become 0.
        public Image<TColor, TDepth> Copy(Image<Gray, byte> mask)
        {
            Mat r = M.Clone();
            for (int i = 0; i < r.Rows * r.Cols; i++)
                if (mask.M.B[i] == 0)
                    for (int k = 0; k < r.Ch; k++) r.B[i * r.Ch + k] = 0;
            return new Image<TColor, TDepth>(r);
        }

        public void CopyTo(Image<TColor, TDepth> dest) { dest.M = M.Clone(); }

        public Image<TColor, TDepth> CopyBlank() { return new Image<TColor, TDepth>(Width, Height); }

        public Image<TOtherColor, TOtherDepth> Convert<TOtherColor, TOtherDepth>()
            where TOtherColor : struct, IColor where TOtherDepth : new()
        {
            return new Image<TOtherColor, TOtherDepth>(M.Clone());
        }

        public Image<TColor, TDepth> Resize(int width, int height, Inter interpolationType)
        {
            return new Image<TColor, TDepth>(Px.Resize(M, width, height, interpolationType));
        }

        // preserveScale: fit inside width x height keeping the aspect ratio.
        public Image<TColor, TDepth> Resize(int width, int height, Inter interpolationType, bool preserveScale)
        {
            if (preserveScale)
            {
                double s = Math.Min(width / (double)Width, height / (double)Height);
                width = (int)(Width * s); height = (int)(Height * s);
            }
            return Resize(width, height, interpolationType);
        }

        // Per channel: value > threshold ? maxValue : 0.
        public Image<TColor, TDepth> ThresholdBinary(TColor threshold, TColor maxValue)
        {
            double[] t = threshold.MCvScalar.ToArray(), mx = maxValue.MCvScalar.ToArray();
            Mat r = M.Clone();
            for (int i = 0; i < r.B.Length; i++) r[i] = r.B[i] > t[i % r.Ch] ? mx[i % r.Ch] : 0;
            return new Image<TColor, TDepth>(r);
        }

        public Image<TColor, TDepth> Erode(int iterations) { return new Image<TColor, TDepth>(Px.Morph(M, null, 1, 1, iterations, false)); }
        public Image<TColor, TDepth> Dilate(int iterations) { return new Image<TColor, TDepth>(Px.Morph(M, null, 1, 1, iterations, true)); }

        public Image<TColor, TDepth> MorphologyEx(MorphOp operation, IInputArray kernel, Point anchor, int iterations, BorderType borderType, MCvScalar borderValue)
        {
            // borderType and borderValue are ignored, and iterations repeats the whole operation.
            // So Open with 2 iterations runs erode, dilate, erode, dilate here, where OpenCV runs
            // erode twice and then dilate twice.
            Mat k = Px.M(kernel), r = M;
            for (int n = 0; n < iterations; n++)
                switch (operation)
                {
                    case MorphOp.Erode: r = Px.Morph(r, k, anchor.X, anchor.Y, 1, false); break;
                    case MorphOp.Dilate: r = Px.Morph(r, k, anchor.X, anchor.Y, 1, true); break;
                    case MorphOp.Open: r = Px.Morph(Px.Morph(r, k, anchor.X, anchor.Y, 1, false), k, anchor.X, anchor.Y, 1, true); break;
                    case MorphOp.Close: r = Px.Morph(Px.Morph(r, k, anchor.X, anchor.Y, 1, true), k, anchor.X, anchor.Y, 1, false); break;
                }
            return new Image<TColor, TDepth>(r.Clone());
        }

        // Mean over a width x height window.
        public Image<TColor, TDepth> SmoothBlur(int width, int height)
        {
            return new Image<TColor, TDepth>(Px.BoxBlur(M, width, height));
        }

        // Rotates by angle degrees clockwise about the centre; crop keeps the size, otherwise the
        // image grows to hold all of it. Uncovered pixels take the background colour.
        public Image<TColor, TDepth> Rotate(double angle, TColor background, bool crop = true)
        {
            return new Image<TColor, TDepth>(Px.Rotate(M, angle, background.MCvScalar.ToArray(), crop));
        }

        public Image<Gray, byte> Canny(double thresh, double threshLinking)
        {
            return new Image<Gray, byte>(Px.Canny(Px.Channels(M, 1), Math.Min(thresh, threshLinking), Math.Max(thresh, threshLinking)));
        }

        public Image<Gray, byte> GrabCut(Rectangle rect, int iteration)
        {
            // Always throws here. Emgu.CV segments the foreground inside rect.
            throw new NotSupportedException("GrabCut is not available in the Emgu.CV stand-in.");
        }

        public void Draw(Rectangle rect, TColor color, int thickness = 1, LineType lineType = LineType.EightConnected, int shift = 0)
        {
            CvInvoke.Rectangle(this, rect, color.MCvScalar, thickness, lineType, shift);
        }

        /// <summary>
        /// Does nothing, since the pixels live in managed arrays; in Emgu.CV this releases the
        /// native image.
        /// </summary>
        public void Dispose() { }

        Mat IArr.ToMat() { return M; }
        void IArr.FromMat(Mat m) { M = Px.Channels(m, Dim); }
    }
}
