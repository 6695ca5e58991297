using System;

namespace TeldeNia.Vision
{
    /// <summary>
    /// A câmera USB da área de trabalho.
    /// </summary>
    public static class CameraApi
    {
        public static bool CameraFound = false;
        // Foto como veio da câmera e a foto já tratada.
        public static string CamPhotoFullPath = "";
        public static string CameraPhotoPath = "";

        public static void SearchForCamera()
        {
            throw new NotImplementedException("[Camera]");
        }

        public static void GetPhotoLow()
        {
            throw new NotImplementedException("[Camera]");
        }

        public static void GetPhotoHigh()
        {
            throw new NotImplementedException("[Camera]");
        }
    }
}
