// Stand-in for Emgu.CV: Mat, a dense Rows x Cols array of pixels with one or more channels, kept in
// managed arrays (bytes for Cv8U, doubles for the other depths), and the array interfaces.
using System;
using System.Drawing;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;

namespace Emgu.CV
{
    public interface IInputArray { }
    public interface IOutputArray { }
    public interface IInputOutputArray : IInputArray, IOutputArray { }
    public interface IInputArrayOfArrays : IInputArray { }
    public interface IOutputArrayOfArrays : IOutputArray { }

    // How CvInvoke reads an argument as a Mat and hands a result back to it.
    internal interface IArr
    {
        Mat ToMat();
        void FromMat(Mat m);
    }

    public class Mat : IInputOutputArray, IArr, IDisposable
    {
        internal int Ch = 1;
        internal DepthType D = DepthType.Cv8U;
        internal byte[] B = new byte[0];
        internal double[] V = new double[0];

        public int Rows { get; private set; }
        public int Cols { get; private set; }

        public Mat() { }

        /// <summary>
        /// Allocates zero-filled arrays, whereas OpenCV leaves a newly allocated Mat's data
        /// uninitialised.
        /// </summary>
        public Mat(int rows, int cols, DepthType type, int channels)
        {
            Rows = rows; Cols = cols; Ch = channels; D = type;
            if (type == DepthType.Cv8U) B = new byte[rows * cols * channels];
            else V = new double[rows * cols * channels];
        }

        public int Width { get { return Cols; } }
        public int Height { get { return Rows; } }
        public Size Size { get { return new Size(Cols, Rows); } }
        public int NumberOfChannels { get { return Ch; } }
        public bool IsEmpty { get { return Rows * Cols == 0; } }
        internal int Length { get { return Rows * Cols * Ch; } }

        internal double this[int i]
        {
            get { return D == DepthType.Cv8U ? B[i] : V[i]; }
            set
            {
                // Cv8U rounds and saturates to 0..255 as OpenCV does, but other depths keep full
                // double precision. Cv32F values are not narrowed to float, and Cv32S values are
                // rounded but not clamped to the int range.
                if (D == DepthType.Cv8U) B[i] = (byte)Math.Max(0, Math.Min(255, Math.Round(value)));
                else V[i] = D == DepthType.Cv32S ? Math.Round(value) : value;
            }
        }

        // Rows x Cols x channels (Rows x Cols for one channel), typed by depth; null when empty.
        public Array GetData(bool jagged = true)
        {
            if (IsEmpty) return null;
            Type t = D == DepthType.Cv8U ? typeof(byte) : D == DepthType.Cv32S ? typeof(int) : D == DepthType.Cv32F ? typeof(float) : typeof(double);
            Array a = Ch == 1 ? Array.CreateInstance(t, Rows, Cols) : Array.CreateInstance(t, Rows, Cols, Ch);
            for (int r = 0; r < Rows; r++)
                for (int c = 0; c < Cols; c++)
                    for (int k = 0; k < Ch; k++)
                    {
                        object v = Convert.ChangeType(this[(r * Cols + c) * Ch + k], t);
                        if (Ch == 1) a.SetValue(v, r, c); else a.SetValue(v, r, c, k);
                    }
            return a;
        }

        // Per channel minimum and maximum with their (column, row) locations.
        public void MinMax(out double[] minValues, out double[] maxValues, out Point[] minLocations, out Point[] maxLocations)
        {
            minValues = new double[Ch]; maxValues = new double[Ch];
            minLocations = new Point[Ch]; maxLocations = new Point[Ch];
            for (int k = 0; k < Ch; k++)
            {
                minValues[k] = double.MaxValue; maxValues[k] = double.MinValue;
                for (int i = 0; i < Rows * Cols; i++)
                {
                    double v = this[i * Ch + k];
                    if (v < minValues[k]) { minValues[k] = v; minLocations[k] = new Point(i % Cols, i / Cols); }
                    if (v > maxValues[k]) { maxValues[k] = v; maxLocations[k] = new Point(i % Cols, i / Cols); }
                }
            }
        }

        public Image<TColor, TDepth> ToImage<TColor, TDepth>(bool tryShareData = false)
            where TColor : struct, IColor where TDepth : new()
        {
            return new Image<TColor, TDepth>(tryShareData ? this : Clone());
        }

        public Bitmap ToBitmap() { return Px.ToBitmap(this); }

        public void Save(string fileName) { Px.Save(this, fileName); }

        public Mat Clone()
        {
            var m = new Mat(Rows, Cols, D, Ch);
            if (D == DepthType.Cv8U) Array.Copy(B, m.B, B.Length); else Array.Copy(V, m.V, V.Length);
            return m;
        }

        /// <summary>
        /// Does nothing here; Emgu.CV's Mat releases its native data.
        /// </summary>
        public void Dispose() { }

        Mat IArr.ToMat() { return this; }

        void IArr.FromMat(Mat m)
        {
            Rows = m.Rows; Cols = m.Cols; Ch = m.Ch; D = m.D; B = m.B; V = m.V;
        }
    }

    // A constant used as an array argument (CvInvoke.Multiply).
    public class ScalarArray : IInputArray, IArr
    {
        private readonly double _value;

        public ScalarArray(double scalar) { _value = scalar; }

        Mat IArr.ToMat()
        {
            var m = new Mat(1, 1, DepthType.Cv64F, 1);
            m.V[0] = _value;
            return m;
        }

        void IArr.FromMat(Mat m) { throw new NotSupportedException(); }
    }
}
