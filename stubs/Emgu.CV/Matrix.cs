// Stand-in for Emgu.CV: Matrix<TDepth>, a small one-channel matrix (camera matrix, distortion
// coefficients). It serializes (ISerializable, so also through Newtonsoft.Json) as Rows, Cols,
// NumberOfChannels, CompressionRatio and Bytes: the elements row by row as little-endian doubles.
using System;
using System.Runtime.Serialization;
using Emgu.CV.CvEnum;

namespace Emgu.CV
{
    [Serializable]
    public class Matrix<TDepth> : IInputOutputArray, IArr, ISerializable, IDisposable where TDepth : new()
    {
        private double[] _data;

        public int Rows { get; private set; }
        public int Cols { get; private set; }

        public Matrix(int rows, int cols)
        {
            Rows = rows; Cols = cols; _data = new double[rows * cols];
        }

        protected Matrix(SerializationInfo info, StreamingContext context)
        {
            int compression = 0;
            byte[] bytes = null;
            foreach (SerializationEntry e in info)
            {
                if (e.Name == "Rows") Rows = info.GetInt32("Rows");
                else if (e.Name == "Cols") Cols = info.GetInt32("Cols");
                else if (e.Name == "CompressionRatio") compression = info.GetInt32("CompressionRatio");
                else if (e.Name == "Bytes") bytes = (byte[])info.GetValue("Bytes", typeof(byte[]));
            }
            _data = new double[Rows * Cols];
            if (bytes == null || bytes.Length != _data.Length * 8)
                throw new SerializationException("Matrix data of " + (compression != 0 ? "compressed" : "unexpected") + " form.");
            Buffer.BlockCopy(bytes, 0, _data, 0, bytes.Length);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            var bytes = new byte[_data.Length * 8];
            Buffer.BlockCopy(_data, 0, bytes, 0, bytes.Length);
            info.AddValue("Rows", Rows);
            info.AddValue("Cols", Cols);
            info.AddValue("NumberOfChannels", 1);
            info.AddValue("CompressionRatio", 0);
            info.AddValue("Bytes", bytes);
        }

        public TDepth this[int row, int col]
        {
            get { return (TDepth)System.Convert.ChangeType(_data[row * Cols + col], typeof(TDepth)); }
            set { _data[row * Cols + col] = System.Convert.ToDouble(value); }
        }

        public void Dispose() { }

        Mat IArr.ToMat()
        {
            var m = new Mat(Rows, Cols, DepthType.Cv64F, 1);
            Array.Copy(_data, m.V, _data.Length);
            return m;
        }

        void IArr.FromMat(Mat m)
        {
            Rows = m.Rows; Cols = m.Cols * m.Ch; _data = new double[Rows * Cols];
            for (int i = 0; i < _data.Length; i++) _data[i] = m[i];
        }
    }
}
