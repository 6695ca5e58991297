namespace TeldeNia.SVGConverter
{
    /// <summary>
    /// Os tipos de gravação de DueConfiguration.Values.EngravingType.
    /// </summary>
    public enum RasterMode
    {
        PretoEBranco,
        MeioTom,
        EscalaDeCinza
    }
}
