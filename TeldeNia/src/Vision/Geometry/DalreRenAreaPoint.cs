/*
 * Pairs an area value with a point array; the array reference is stored as given, not copied.
 */
using System.Drawing;

namespace TeldeNia.Vision.Geometry
{
    public class DalreRenAreaPoint
    {
        public double Area { get; set; }
        public Point[] Pnt { get; set; }

        public DalreRenAreaPoint(double area, Point[] pnt)
        {
            this.Area = area;
            this.Pnt = pnt;
        }
    }
}
