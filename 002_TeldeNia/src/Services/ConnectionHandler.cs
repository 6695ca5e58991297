using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Threading.Tasks;
using TeldeNia.Globals;
using TeldeNia.Interfaces;
using TeldeNia.Utils;

namespace TeldeNia.Services
{
    /// <summary>
    /// Procura máquinas na rede e na USB e avisa o listener de cada uma encontrada.
    /// Cada busca roda em sua própria tarefa, repete a cada SearchInterval e para em CancelTokens.
    /// </summary>
    public class ConnectionHandler
    {
        private const int SearchInterval = 5000;
        private readonly DataSet _ds;
        private readonly IConnectionListener _listener;
        private readonly List<CancellationTokenSource> _tokens = new List<CancellationTokenSource>();

        public ConnectionHandler(DataSet ds, IConnectionListener listener)
        {
            _ds = ds;
            _listener = listener;
        }

        /// <summary>
        /// A máquina no cabo USB é avisada pelo ip que ela informa no MachineInfo.
        /// </summary>
        public void SearchDevicesUsb()
        {
            StartSearch(() =>
            {
                string ip = TelraVik.MachineInfo.ip;
                if (FlowUsbConnection.UsbFound && !string.IsNullOrEmpty(ip))
                    _listener.OnDeviceFound(ip);
                return Task.CompletedTask;
            });
        }

        /// <summary>
        /// Pelo cabo ou pela rede da própria máquina (AP), a controladora responde no endereço padrão.
        /// </summary>
        public void SearchDevicesCableAP()
        {
            StartSearch(() => Probe(Properties.Settings.Default.MachineIp));
        }

        /// <summary>
        /// Procura nos endereços de rede deste computador.
        /// </summary>
        public void SearchDevicesRecursevly()
        {
            StartSearch(async () =>
            {
                foreach (var ip in Network.GetLocalIPAddresses())
                    await Probe(ip);
            });
        }

        public void CancelTokens()
        {
            foreach (var tokenSource in _tokens)
                tokenSource.Cancel();
        }

        /// <summary>
        /// Only while no Wi-Fi machine is connected: TestConnection also sets the Wi-Fi machine type.
        /// </summary>
        private async Task Probe(string ip)
        {
            if (!EltaToApiEsp32.Connected && await EltaToApiEsp32.TestConnection(ip))
                _listener.OnDeviceFound(ip);
        }

        private void StartSearch(Func<Task> search)
        {
            var tokenSource = new CancellationTokenSource();
            var token = tokenSource.Token;
            _tokens.Add(tokenSource);
            Program.SearchTasksTokens.Add(tokenSource);

            Task.Run(async () =>
            {
                while (!token.IsCancellationRequested)
                {
                    try
                    {
                        await search();
                    }
                    catch (Exception)
                    {
                    }
                    // The wait ends early when the search is cancelled.
                    token.WaitHandle.WaitOne(SearchInterval);
                }
            }, token);
        }
    }
}
