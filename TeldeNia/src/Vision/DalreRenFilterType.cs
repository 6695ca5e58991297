namespace TeldeNia.Vision
{
    /// <summary>
    /// Filters of DalreRenV2.ApplyFilter; stored as a number in FilterTemplates.json, so the order
    /// matters.
    /// </summary>
    public enum DalreRenFilterType
    {
        Brightness,
        Blur,
        Thresshold,
        Dilate,
        Erode
    }
}
