using Emgu.CV;
using Emgu.CV.CvEnum;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace TeldeNia.Vision
{
    /// <summary>
    /// A câmera USB da área de trabalho.
    /// </summary>
    public static class CameraApi
    {
        public static bool CameraFound = false;
        // Foto como veio da câmera e a foto já tratada.
        public static string CamPhotoFullPath = Path.Combine(Path.GetTempPath() + "EltaToFiles", "CamPhoto.jpg");
        public static string CameraPhotoPath = Path.Combine(Path.GetTempPath() + "EltaToFiles", "CameraPhoto.jpg");

        private static bool _Searching = false;

        // Procura a câmera em segundo plano, de segundo em segundo, até encontrá-la
        public static void SearchForCamera()
        {
            if (_Searching) return;
            _Searching = true;
            Task.Run(() =>
            {
                while (!CameraFound)
                {
                    using (VideoCapture capture = new VideoCapture(0))
                    {
                        CameraFound = capture.IsOpened;
                    }
                    if (!CameraFound) Thread.Sleep(1000);
                }
                _Searching = false;
            });
        }

        // Foto em baixa resolução
        public static void GetPhotoLow()
        {
            GetPhoto(640, 480);
        }

        // Foto em alta resolução
        public static void GetPhotoHigh()
        {
            GetPhoto(1920, 1080);
        }

        // Grava um quadro da câmera em CamPhotoFullPath; sem câmera o arquivo não existe depois
        private static void GetPhoto(int width, int height)
        {
            if (File.Exists(CamPhotoFullPath))
                File.Delete(CamPhotoFullPath);

            using (VideoCapture capture = new VideoCapture(0))
            {
                if (!capture.IsOpened) return;
                capture.Set(CapProp.FrameWidth, width);
                capture.Set(CapProp.FrameHeight, height);
                Mat frame = capture.QueryFrame();
                if (frame != null)
                    frame.Save(CamPhotoFullPath);
            }
        }
    }
}
