namespace TeldeNia.Services
{
    /// <summary>
    /// Homografia da mesa (calibração de perspectiva da câmera); frmConfig a importa.
    /// </summary>
    public static class Homografia
    {
    }
}
