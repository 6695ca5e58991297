/*
 * Queries a local HTTP service on the loopback address for a photo's download status and
 * dimensions. _getPhotoDownloaded and _getPhotoDimensions each send a GET to an endpoint under the
 * base URL and turn every exception into false. _getPhotoDimensions stores the parsed width and
 * height in static fields that _getPhotoWidth and _getPhotoHeight only read back, so it must
 * succeed before those getters return anything but 0.
 */
using System;
using System.Linq;
using System.Net;
using System.IO;

namespace ToolbarStudioInterface
{
    public static class Interface
    {
        /// <summary>
        /// Endpoint names are appended directly, so the trailing slash is required.
        /// </summary>
        private static string _url_toolbar = "http://127.0.0.1:3777/";

        private static int _photoWidth = 0;
        private static int _photoHeight = 0;

        public static int _add(int a, int b)
        {
            return a + b;
        }

        public static bool _getPhotoDownloaded()
        {
            try
            {
                WebRequest request = WebRequest.Create(_url_toolbar + "photo_downloaded");
                WebResponse response = request.GetResponse();
                using (Stream responseStream = response.GetResponseStream())
                {
                    using (StreamReader sr = new StreamReader(responseStream))
                    {
                        string res = sr.ReadToEnd();
                        // Exact, case-sensitive match: a body of "true", or "True" followed by a
                        // newline, yields false.
                        if (string.Equals(res, "True"))
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            catch
            {
                // Network or HTTP errors look the same as a photo that is not downloaded.
                return false;
            }
        }

        public static string _getString()
        {
            return "Teste";
        }

        public static bool _getPhotoDimensions()
        {
            try
            {
                WebRequest request = WebRequest.Create(_url_toolbar + "photo_dimensions");
                WebResponse response = request.GetResponse();
                using (Stream responseStream = response.GetResponseStream())
                {
                    using (StreamReader sr = new StreamReader(responseStream))
                    {
                        string res = sr.ReadToEnd();
                        if (res.Contains(";"))
                        {
                            // Example: "640;480" sets 640 and 480; "640;x" sets height to 0 yet
                            // still returns true.
                            int.TryParse(res.Split(';')[0], out _photoWidth);
                            int.TryParse(res.Split(';')[1], out _photoHeight);
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        public static int _getPhotoWidth()
        {
            return _photoWidth;
        }

        public static int _getPhotoHeight()
        {
            return _photoHeight;
        }
    }
}
