// Stand-in for Emgu.CV: the enums (Emgu.CV.CvEnum) TeldeNia uses, with OpenCV's numeric values.
namespace Emgu.CV.CvEnum
{
    public enum Inter { Nearest = 0, Linear = 1, Cubic = 2, Area = 3 }
    public enum Warp { Default = 0, FillOutliers = 8, InverseMap = 16 }
    public enum BorderType { Constant = 0, Replicate = 1, Reflect = 2, Wrap = 3, Reflect101 = 4, Default = 4 }
    public enum DepthType { Default = -1, Cv8U = 0, Cv8S = 1, Cv16U = 2, Cv16S = 3, Cv32S = 4, Cv32F = 5, Cv64F = 6 }
    public enum ThresholdType { Binary = 0, BinaryInv = 1, Trunc = 2, ToZero = 3, ToZeroInv = 4, Otsu = 8 }
    public enum AdaptiveThresholdType { MeanC = 0, GaussianC = 1 }
    public enum ImreadModes { Unchanged = -1, Grayscale = 0, Color = 1, AnyDepth = 2, AnyColor = 4 }
    public enum CalibCbType { Default = 0, AdaptiveThresh = 1, NormalizeImage = 2, FilterQuads = 4, FastCheck = 8, Exhaustive = 16, Accuracy = 32 }
    public enum MorphOp { Erode = 0, Dilate = 1, Open = 2, Close = 3 }
    public enum RotateFlags { Rotate90Clockwise = 0, Rotate180 = 1, Rotate90CounterClockwise = 2 }
    public enum ElementShape { Rectangle = 0, Cross = 1, Ellipse = 2 }
    public enum RetrType { External = 0, List = 1, Ccomp = 2, Tree = 3 }
    public enum ChainApproxMethod { ChainApproxNone = 1, ChainApproxSimple = 2 }
    public enum LineType { Filled = -1, FourConnected = 4, EightConnected = 8, AntiAlias = 16 }
    /// <summary>
    /// Only HersheySimplex is defined here; Emgu.CV's FontFace also has the other Hershey faces.
    /// </summary>
    public enum FontFace { HersheySimplex = 0 }
    public enum CapProp { PosFrames = 1, FrameWidth = 3, FrameHeight = 4, Fps = 5 }
}
