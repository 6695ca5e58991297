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
                string downloadsFolderPath = GetUserDownloadsFolderPath();
                filePath = System.IO.Path.Combine(downloadsFolderPath, filename);
            }
            WebClient webClient = new WebClient();
            await webClient.DownloadFileTaskAsync(url, filePath);

            // Open an installer
            System.Diagnostics.Process.Start(filePath);
        }

        private static string GetUserDownloadsFolderPath()
        {
            return Path.Combine(Environment.GetEnvironmentVariable("USERPROFILE"), "Downloads");
        }
    }
}
