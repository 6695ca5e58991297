namespace TeldeNia.Vision
{
    /// <summary>
    /// Filtros de DalreRenV2.ApplyFilter; gravado como número em FilterTemplates.json, então a ordem importa.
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
