/*
 * Derives a scaled width from the original aspect ratio for a given height. Example: 1200 by 800
 * scaled to height 400 gives OrigRatio 1.5, Ratio 2.0 and ScaledWidth 600, truncated toward zero.
 */
namespace TeldeNia.Vision.Geometry
{
    public class DalreRenScaleAttr
    {
        public int OrigWidth { get; set; }
        public int OrigHeight { get; set; }
        public double OrigRatio { get; set; }
        public double Ratio { get; set; }
        public int ScaledWidth { get; set; }
        public int ScaledHeight { get; set; }
        public DalreRenScaleAttr(int origWidth, int origHeight, int newHeight)
        {
            this.OrigWidth = origWidth;
            this.OrigHeight = origHeight;
            this.OrigRatio = (double)origWidth / origHeight;
            this.Ratio = (double)origHeight / newHeight;
            this.ScaledWidth = (int)(newHeight * OrigRatio);
            this.ScaledHeight = newHeight;
        }
    }

}
