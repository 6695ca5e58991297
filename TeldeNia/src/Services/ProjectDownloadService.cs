/*
 * Downloads a project's file from the portal to a local path, then opens it in an editor that is
 * already running, finding that editor's executable from the process list. DownloadAndOpen deletes
 * any old file, starts an asynchronous WebClient download with the caller's bearer token and
 * returns at once. Progress, status text and errors come back only through the three callbacks.
 * When the download completes, the handler looks up the executable, first by process name and then
 * through WMI, and starts it with the file path.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Net;

namespace TeldeNia.Services
{
    public static class ProjectDownloadService
    {
        public static void DownloadAndOpen(
            string filePath,
            string projectId,
            string userToken,
            Action<int> onProgress,
            Action<string> onStatus,
            Action<Exception> onError = null)
        {
            // A blank path throws to the caller synchronously; every later failure goes to onError
            // and is dropped when onError is null.
            if (string.IsNullOrWhiteSpace(filePath))
                throw new ArgumentException("Caminho do arquivo não pode ser vazio.");

            // If an old file can't be deleted, the error is reported and nothing is downloaded.
            if (File.Exists(filePath))
            {
                try { File.Delete(filePath); }
                catch (Exception ex)
                { onError?.Invoke(new IOException("Erro ao apagar arquivo existente antes do download.", ex)); return; }
            }

            // The same PortalUrl setting as PortalApi's BASE_URL.
            string url = $"{Properties.Settings.Default.PortalUrl}/projects/{projectId}/file";

            // Disposed in the completion handler, or at once if starting the download fails.
            var wc = new WebClient();
            wc.Headers[HttpRequestHeader.Authorization] = "Bearer " + userToken;

            wc.DownloadProgressChanged += (s, e) =>
            {
                onProgress?.Invoke(e.ProgressPercentage);
            };

            wc.DownloadFileCompleted += (s, e) =>
            {
                try
                {
                    if (e.Cancelled)
                    {
                        onStatus?.Invoke("Download cancelado.");
                        return;
                    }
                    // Thrown so the outer catch passes it to onError with the Portuguese message
                    // around it; a cancelled download only reports status.
                    if (e.Error != null)
                        throw new WebException("Erro ao baixar o arquivo do projeto.", e.Error);

                    onStatus?.Invoke("Download concluído. Abrindo no TelraVik...");

                    // An open failure gets its own message, and the downloaded file stays on disk.
                    try { OpenSvgInInkscape(filePath); }
                    catch (Exception ex)
                    {
                        onError?.Invoke(new WebException("Não foi possível abrir ou localizar o .exe do TelraVik.", ex));
                    }
                }
                catch (Exception ex)
                {
                    onError?.Invoke(ex);
                }
                finally
                {
                    wc.Dispose();
                }
            };

            onStatus?.Invoke("Iniciando download...");
            try { wc.DownloadFileAsync(new Uri(url), filePath); }
            catch (Exception ex)
            {
                wc.Dispose();
                onError?.Invoke(new WebException("Falha ao iniciar o download.", ex));
            }
        }

        /// <summary>
        /// Both lookups search running processes, so this only works while the editor is open. When
        /// neither lookup finds it, a FileNotFoundException is thrown for the completion handler to
        /// wrap.
        /// </summary>
        private static void OpenSvgInInkscape(string filePath)
        {
            // 1. Tenta localizar no processo já em execução
            string exePath = GetInkscapeExecutablePath() ?? GetInkscapeExecutablePathViaWmi(); // fallback de compat. (Win7)

            if (!string.IsNullOrEmpty(exePath))
            {
                Process.Start(new ProcessStartInfo
                {
                    FileName = exePath,
                    // Use aspas caso o caminho tenha espaços
                    Arguments = $"\"{filePath}\"",
                    UseShellExecute = false,
                    CreateNoWindow = true
                });
            }
            else
            {
                throw new FileNotFoundException();
            }
        }

        /// <summary>
        /// Encontra o caminho do executável de um processo pelo nome.
        /// </summary>
        private static string GetInkscapeExecutablePath()
        {
            // With several instances running, the first in the returned array is used.
            var procs = Process.GetProcessesByName("inkscape");
            if (procs.Length == 0) return null;

            try
            {
                // MainModule pode falhar se o processo tiver privilégios diferentes ou 32-bit/64-bit,
                // por isso envolvemos em try/catch.
                return procs[0].MainModule.FileName;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Alternativa via WMI (funciona em versões mais antigas do Windows, se necessário).
        /// </summary>
        private static string GetInkscapeExecutablePathViaWmi()
        {
            try
            {
                // Returns ExecutablePath of the first matching row; it returns null when there are
                // no rows, when the value is null, or on any WMI error.
                using (var query = new ManagementObjectSearcher(
                    "SELECT ExecutablePath FROM Win32_Process WHERE Name = 'inkscape.exe'"))
                using (ManagementObjectCollection rows = query.Get())
                {
                    foreach (ManagementObject mo in rows)
                    {
                        using (mo)
                            return mo["ExecutablePath"]?.ToString();
                    }
                }
            }
            catch (Exception)
            {
                // Erros de privilégio, etc.
            }
            return null;
        }
    }
}
