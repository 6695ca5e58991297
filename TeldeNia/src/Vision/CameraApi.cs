using Emgu.CV;
using Emgu.CV.CvEnum;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace TeldeNia.Vision
{
    /// <summary>
    /// The USB camera of the work area.
    /// </summary>
    public static class CameraApi
    {
        public static bool CameraFound = false;
        // The photo as it came from the camera, and the photo already processed.
        public static string CamPhotoFullPath = Path.Combine(Path.GetTempPath() + "EltaToFiles", "CamPhoto.jpg");
        public static string CameraPhotoPath = Path.Combine(Path.GetTempPath() + "EltaToFiles", "CameraPhoto.jpg");

        private static bool _Searching = false;

        // Searches for the camera in the background, once a second, until it finds it.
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

        // Low-resolution photo.
        public static void GetPhotoLow()
        {
            GetPhoto(640, 480);
        }

        // High-resolution photo.
        public static void GetPhotoHigh()
        {
            GetPhoto(1920, 1080);
        }

        // Saves a frame of the camera to CamPhotoFullPath; without a camera the file does not exist
        // afterwards.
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
