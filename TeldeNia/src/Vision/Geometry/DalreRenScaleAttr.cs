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
            this.OrigRatio = (double)origWidth / (double)origHeight;
            this.Ratio = (double)origHeight / (double)newHeight;
            this.ScaledWidth = (int)((double)(newHeight) * OrigRatio);
            this.ScaledHeight = (int)(newHeight);
        }
    }

}
