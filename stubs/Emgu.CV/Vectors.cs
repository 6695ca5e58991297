// Stand-in for Emgu.CV: the point vectors (Emgu.CV.Util) TeldeNia uses, as managed lists.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Emgu.CV.CvEnum;

namespace Emgu.CV.Util
{
    public class VectorOfPoint : IInputOutputArray, IInputArrayOfArrays, IArr, IDisposable
    {
        internal List<Point> P = new List<Point>();

        public VectorOfPoint() { }
        public VectorOfPoint(Point[] values) { P.AddRange(values); }

        public int Size { get { return P.Count; } }
        public Point this[int index] { get { return P[index]; } }
        public void Push(Point[] value) { P.AddRange(value); }
        public void Clear() { P.Clear(); }
        public Point[] ToArray() { return P.ToArray(); }
        public void Dispose() { }

        Mat IArr.ToMat() { return Px.PointsMat(P.Select(p => (PointF)p).ToArray(), DepthType.Cv32S); }
        void IArr.FromMat(Mat m) { P = Px.MatPoints(m).Select(Point.Round).ToList(); }
    }

    public class VectorOfPointF : IInputOutputArray, IArr, IDisposable
    {
        internal List<PointF> P = new List<PointF>();

        public VectorOfPointF() { }
        public VectorOfPointF(PointF[] values) { P.AddRange(values); }

        public int Size { get { return P.Count; } }
        public PointF this[int index] { get { return P[index]; } }
        public void Push(PointF[] value) { P.AddRange(value); }
        public void Clear() { P.Clear(); }
        public PointF[] ToArray() { return P.ToArray(); }
        public void Dispose() { }

        Mat IArr.ToMat() { return Px.PointsMat(P.ToArray(), DepthType.Cv32F); }
        void IArr.FromMat(Mat m) { P = Px.MatPoints(m).ToList(); }
    }

    public class VectorOfVectorOfPoint : IInputOutputArray, IInputArrayOfArrays, IOutputArrayOfArrays, IDisposable
    {
        internal List<VectorOfPoint> V = new List<VectorOfPoint>();

        public VectorOfVectorOfPoint() { }
        public VectorOfVectorOfPoint(Point[][] values) { foreach (var p in values) V.Add(new VectorOfPoint(p)); }
        public VectorOfVectorOfPoint(params VectorOfPoint[] values) { V.AddRange(values); }

        public int Size { get { return V.Count; } }
        public VectorOfPoint this[int index] { get { return V[index]; } }
        public void Push(VectorOfPoint value) { V.Add(value); }
        public void Clear() { V.Clear(); }
        public Point[][] ToArrayOfArray() { return V.Select(v => v.ToArray()).ToArray(); }
        public void Dispose() { }
    }
}
