// Stand-in for ManagedWinapi: a window is the program that shows it, closed the way a user closes it under X.
using System.Diagnostics;

namespace ManagedWinapi.Windows
{
    public class SystemWindow
    {
        private readonly Process _process;

        public SystemWindow(Process process)
        {
            _process = process;
        }

        /// <summary>
        /// Pede ao programa da janela que feche (SIGTERM), como o botão fechar.
        /// </summary>
        public void SendClose()
        {
            if (!_process.HasExited)
                Process.Start("kill", "-TERM " + _process.Id).WaitForExit();
        }
    }
}
