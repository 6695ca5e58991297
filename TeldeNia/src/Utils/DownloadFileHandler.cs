using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading.Tasks;

namespace TeldeNia.Utils
{
    internal class DownloadFileHandler
    {
        public static async Task DownloadFileAsync(string url, string filename, string localPath=null)
        {
            string filePath ="";

            if(localPath != null)
            {
                filePath = System.IO.Path.Combine(localPath, filename);
            }
            else
            {
                filePath = System.IO.Path.Combine(GetUserDownloadsFolderPath(), filename);
            }
            using (WebClient webClient = new WebClient())
                await webClient.DownloadFileTaskAsync(url, filePath);

            // Open an installer
            System.Diagnostics.Process.Start(filePath);
        }

        private static string GetUserDownloadsFolderPath()
        {
            // UserProfile is %USERPROFILE% on Windows and $HOME on Mono, where USERPROFILE is unset
            // and the folder may not exist yet.
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads");
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
