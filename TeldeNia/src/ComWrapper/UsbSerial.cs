using System;
using System.IO;
using System.IO.Ports;
using System.Text;

namespace TeldeNia.ComWrapper
{
    public enum WrapperType
    {
        UsbSerial
    }

    /// <summary>
    /// The machine's serial port, with a blocking line read.
    /// </summary>
    public class UsbSerial
    {
        public SerialPort com = new SerialPort();

        private readonly byte[] _buffer = new byte[256];
        private readonly StringBuilder _line = new StringBuilder();
        private int _at, _count;

        /// <summary>
        /// Waits for a whole line and returns it without the "\n"; the "\r" the machine sends
        /// before it stays, so an answer reads "ok\r". With a ReadTimeout set on com, a
        /// TimeoutException comes when nothing arrives in time, and the part of a line already read
        /// is kept for the next call.
        /// </summary>
        public string ReadLineBlocking()
        {
            while (true)
            {
                while (_at < _count)
                {
                    char c = (char)_buffer[_at++];
                    if (c == '\n')
                    {
                        string line = _line.ToString();
                        _line.Clear();
                        return line;
                    }
                    _line.Append(c);
                }
                _at = _count = 0;
                _count = com.Read(_buffer, 0, _buffer.Length);
                if (_count == 0)
                    throw new IOException("A porta " + com.PortName + " foi fechada.");
            }
        }
    }
}
