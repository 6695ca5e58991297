namespace TeldeNia.SVGConverter
{
    /// <summary>
    /// The engraving types of DueConfiguration.Values.EngravingType.
    /// </summary>
    public enum RasterMode
    {
        PretoEBranco,
        MeioTom,
        EscalaDeCinza
    }
}
