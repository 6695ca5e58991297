using System;
using System.Data;
using TeldeNia.Interfaces;

namespace TeldeNia.Services
{
    /// <summary>
    /// Procura máquinas na rede e na USB e avisa o listener de cada uma encontrada.
    /// </summary>
    public class ConnectionHandler
    {
        private readonly DataSet _ds;
        private readonly IConnectionListener _listener;

        public ConnectionHandler(DataSet ds, IConnectionListener listener)
        {
            _ds = ds;
            _listener = listener;
        }

        public void SearchDevicesUsb()
        {
            throw new NotImplementedException("[Wi-Fi]");
        }

        public void SearchDevicesCableAP()
        {
            throw new NotImplementedException("[Wi-Fi]");
        }

        public void SearchDevicesRecursevly()
        {
            throw new NotImplementedException("[Wi-Fi]");
        }

        public void CancelTokens()
        {
            throw new NotImplementedException("[Wi-Fi]");
        }
    }
}
