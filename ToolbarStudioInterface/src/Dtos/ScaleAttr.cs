/*
 * Plain data holder pairing original width, height and ratio with a ratio and scaled size;
 * computes nothing.
 */
namespace ToolbarStudioInterface.Dtos
{
    public class ScaleAttr
    {
        public int OrigWidth { get; set; }
        public int OrigHeight { get; set; }
        public double OrigRatio { get; set; }
        public double Ratio { get; set; }
        public int ScaledWidth {get;set;}
        public int ScaledHeight {get;set;}
    }
}
