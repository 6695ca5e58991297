namespace TeldeNia.Services
{
    /// <summary>
    /// Homography of the table (the camera's perspective calibration); frmConfig imports it.
    /// </summary>
    public static class Homografia
    {
    }
}
