/*
 * Attaches a text label to a floating-point coordinate. The empty constructor leaves Text null and
 * Point at (0,0).
 */
using System.Drawing;

namespace TeldeNia.Vision.Geometry
{
    public class DuePointF
    {
        private string _Text;
        private PointF _Point;
        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }

        public PointF Point
        {
            get { return _Point; }
            set { _Point = value; }
        }

        public DuePointF() { }

        public DuePointF(string Text, PointF Point)
        {
            this._Text = Text;
            this.Point = Point;
        }
    }
}
