// Stand-in for Emgu.CV: VideoCapture, the USB camera. Device 0 is a folder of photos (PNG, JPG or
// BMP): the folder named by the environment variable TELDENIA_CAMERA_DIR, or else the "camera"
// folder beside Emgu.CV.dll. The camera opens only if the folder has photos; each frame is the
// next photo in name order (again from the first after the last), resized to the asked size.
using System;
using System.IO;
using System.Linq;
using Emgu.CV.CvEnum;

namespace Emgu.CV
{
    public class VideoCapture : IDisposable
    {
        public enum API { Any = 0, DShow = 700, Msmf = 1400 }

        private string[] _files;
        private int _next, _width, _height;
        private Mat _frame;

        public VideoCapture(int camIndex = 0, API captureApi = API.Any)
        {
            string dir = Environment.GetEnvironmentVariable("TELDENIA_CAMERA_DIR");
            if (string.IsNullOrEmpty(dir))
                dir = Path.Combine(Path.GetDirectoryName(typeof(VideoCapture).Assembly.Location), "camera");
            string[] ext = { ".png", ".jpg", ".jpeg", ".bmp" };
            _files = camIndex == 0 && Directory.Exists(dir)
                ? Directory.GetFiles(dir).Where(f => ext.Contains(Path.GetExtension(f).ToLowerInvariant())).OrderBy(f => f, StringComparer.Ordinal).ToArray()
                : new string[0];
        }

        public bool IsOpened { get { return _files.Length > 0; } }

        public int Width { get { return (int)Get(CapProp.FrameWidth); } }
        public int Height { get { return (int)Get(CapProp.FrameHeight); } }

        public bool Grab()
        {
            if (!IsOpened) return false;
            Mat m = Px.Load(_files[_next++ % _files.Length]);
            if (_width > 0 || _height > 0)
            {
                int w = _width > 0 ? _width : (int)Math.Round(m.Cols * _height / (double)m.Rows);
                int h = _height > 0 ? _height : (int)Math.Round(m.Rows * _width / (double)m.Cols);
                if (w != m.Cols || h != m.Rows) m = Px.Resize(m, w, h, w < m.Cols ? Inter.Area : Inter.Linear);
            }
            _frame = m;
            return true;
        }

        public bool Retrieve(IOutputArray image, int flag = 0)
        {
            if (_frame == null) return false;
            Px.Set(image, _frame.Clone());
            return true;
        }

        public bool Read(IOutputArray image) { return Grab() && Retrieve(image); }

        public Mat QueryFrame()
        {
            var m = new Mat();
            return Read(m) ? m : null;
        }

        // Only the frame size can be set.
        public bool Set(CapProp property, double value)
        {
            if (property == CapProp.FrameWidth) _width = (int)value;
            else if (property == CapProp.FrameHeight) _height = (int)value;
            else return false;
            return IsOpened;
        }

        public double Get(CapProp property)
        {
            if (!IsOpened || (property != CapProp.FrameWidth && property != CapProp.FrameHeight)) return 0;
            if (_frame == null) Grab();
            return property == CapProp.FrameWidth ? _frame.Cols : _frame.Rows;
        }

        public void Dispose() { _files = new string[0]; _frame = null; }
    }
}
