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
    /// Searches for machines on the network and on USB and tells the listener about each one found.
    /// Each search runs in its own task, repeats every SearchInterval and stops on CancelTokens.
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
        /// The machine on the USB cable is reported by the IP address it gives in MachineInfo.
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
        /// Over the cable or over the machine's own network (AP), the controller answers at the
        /// default address.
        /// </summary>
        public void SearchDevicesCableAP()
        {
            StartSearch(() => Probe(Properties.Settings.Default.MachineIp));
        }

        /// <summary>
        /// Searches the network addresses of this computer.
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
        /// Only while no Wi-Fi machine is connected: TestConnection also sets the Wi-Fi machine
        /// type.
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
