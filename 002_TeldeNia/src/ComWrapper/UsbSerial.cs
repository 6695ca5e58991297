using System;
using System.IO.Ports;

namespace TeldeNia.ComWrapper
{
    public enum WrapperType
    {
        UsbSerial
    }

    /// <summary>
    /// Porta serial da máquina com leitura de linha bloqueante.
    /// </summary>
    public class UsbSerial
    {
        public SerialPort com = new SerialPort();

        public string ReadLineBlocking()
        {
            throw new NotImplementedException("[USB]");
        }
    }
}
