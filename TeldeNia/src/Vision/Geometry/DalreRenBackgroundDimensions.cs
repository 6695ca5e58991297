/*
 * Holds an integer width and height, named in millimetres, set together by the constructor and
 * settable afterwards.
 */
namespace TeldeNia.Vision.Geometry
{
    public class DalreRenBackgroundDimensions
    {
        public int WidthMm { get; set; }
        public int HeightMm { get; set; }
        public DalreRenBackgroundDimensions(int newWidthMm, int newHeightMm)
        {
            this.WidthMm = newWidthMm;
            this.HeightMm = newHeightMm;
        }
    }
}
