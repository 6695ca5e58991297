namespace GCodePreview.PreviewLines
{
    /// <summary>
    /// End of a G-code move: the position in mm (posY with its sign flipped), the power and the
    /// layer's colour ("red" cut, "purple" contour, "blue" fill, "grey" laser off).
    /// </summary>
    public class PreviewLine
    {
        public float posX;
        public float posY;
        public float intensity;
        public string color;
    }
}
