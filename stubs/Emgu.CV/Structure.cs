// Stand-in for Emgu.CV: the colour and scalar structures (Emgu.CV.Structure) TeldeNia uses.
using System.Drawing;

namespace Emgu.CV.Structure
{
    public interface IColor
    {
        int Dimension { get; }
        MCvScalar MCvScalar { get; }
    }

    public struct MCvScalar
    {
        public double V0, V1, V2, V3;

        public MCvScalar(double v0, double v1 = 0, double v2 = 0, double v3 = 0)
        {
            V0 = v0; V1 = v1; V2 = v2; V3 = v3;
        }

        internal double[] ToArray() { return new[] { V0, V1, V2, V3 }; }
    }

    public struct Bgr : IColor
    {
        public double Blue, Green, Red;

        public Bgr(double blue, double green, double red) { Blue = blue; Green = green; Red = red; }
        public Bgr(Color color) : this(color.B, color.G, color.R) { }

        public int Dimension { get { return 3; } }
        public MCvScalar MCvScalar { get { return new MCvScalar(Blue, Green, Red); } }
    }

    public struct Gray : IColor
    {
        public double Intensity;

        public Gray(double intensity) { Intensity = intensity; }

        public int Dimension { get { return 1; } }
        public MCvScalar MCvScalar { get { return new MCvScalar(Intensity); } }
    }

    public struct MCvTermCriteria
    {
        public int MaxIter;
        public double Epsilon;

        public MCvTermCriteria(int maxIteration, double eps) { MaxIter = maxIteration; Epsilon = eps; }
    }
}
