// Stand-in for the laser machine (customised Grbl_Esp32 + WebUI firmware): its serial side (the USB cable).
// socat makes a pseudo-terminal at the given name (e.g. /dev/ttyUSB0, which Mono's SerialPort.GetPortNames lists)
// and joins its other end to this program's stdin/stdout. The machine answers there as Grbl does: the banner when
// the port is opened and on reset, "ok"/"error:N" per line, realtime ?, !, ~, 0x18 and 0xA2 at once, and an XModem
// receiver after [ESP775]<name>.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace MachineStandIn
{
    class SerialLine
    {
        const byte SOH = 0x01, STX = 0x02, EOT = 0x04, ACK = 0x06, NAK = 0x15, CAN = 0x18;
        const uint IN_OPEN = 0x20, IN_CLOSE = 0x08 | 0x10;

        [DllImport("libc", SetLastError = true)]
        static extern int inotify_init();
        [DllImport("libc", SetLastError = true)]
        static extern int inotify_add_watch(int fd, string path, uint mask);
        [DllImport("libc", SetLastError = true)]
        static extern IntPtr read(int fd, byte[] buffer, IntPtr count);

        readonly Machine machine;
        readonly string link;
        Process socat;
        Stream toLine;
        readonly object writeLock = new object();
        readonly BlockingCollection<string> lines = new BlockingCollection<string>();
        BlockingCollection<int> xmodemBytes;
        int opened;

        public SerialLine(Machine machine, string link)
        {
            this.machine = machine;
            this.link = link;
        }

        public void Start()
        {
            socat = Process.Start(new ProcessStartInfo("socat", "PTY,link=" + link + ",rawer,ignoreeof STDIO")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            });
            toLine = socat.StandardInput.BaseStream;
            for (int i = 0; i < 50 && !File.Exists(link); i++)
                Thread.Sleep(100);
            if (!File.Exists(link))
                throw new IOException("socat did not make " + link);
            int fd = inotify_init();
            if (fd < 0 || inotify_add_watch(fd, link, IN_OPEN | IN_CLOSE) < 0)
                throw new IOException("inotify on " + link + " failed: errno " + Marshal.GetLastWin32Error());
            Background(() => WatchOpens(fd));
            Background(ReadBytes);
            Background(RunLines);
        }

        public void Stop()
        {
            if (socat != null && !socat.HasExited)
                socat.Kill();
        }

        static void Background(ThreadStart work)
        {
            new Thread(work) { IsBackground = true }.Start();
        }

        /// <summary>Messages the machine sends on its own go out only while someone has the port open.</summary>
        public void Announce(string line)
        {
            if (Volatile.Read(ref opened) > 0 && xmodemBytes == null)
                Write(line);
        }

        void Write(string line)
        {
            WriteRaw(Encoding.ASCII.GetBytes(line + "\r\n"));
        }

        void WriteRaw(params byte[] data)
        {
            lock (writeLock)
            {
                toLine.Write(data, 0, data.Length);
                toLine.Flush();
            }
        }

        /// <summary>Opening the port makes the board print its banner shortly after, as the DTR reset does on the real cable.</summary>
        void WatchOpens(int fd)
        {
            var buffer = new byte[4096];
            while (true)
            {
                int n = (int)read(fd, buffer, (IntPtr)buffer.Length);
                if (n <= 0)
                    return;
                for (int at = 0; at + 16 <= n; at += 16 + BitConverter.ToInt32(buffer, at + 12))
                {
                    uint mask = BitConverter.ToUInt32(buffer, at + 4);
                    if ((mask & IN_OPEN) != 0)
                    {
                        Interlocked.Increment(ref opened);
                        ThreadPool.QueueUserWorkItem(_ =>
                        {
                            Thread.Sleep(300);
                            foreach (var line in machine.BannerLines())
                                Announce(line);
                        });
                    }
                    if ((mask & IN_CLOSE) != 0 && Interlocked.Decrement(ref opened) < 0)
                        Interlocked.Exchange(ref opened, 0);
                }
            }
        }

        /// <summary>Realtime bytes act at once wherever they come; the rest is cut into lines at '\n'.</summary>
        void ReadBytes()
        {
            var fromLine = socat.StandardOutput.BaseStream;
            var line = new StringBuilder();
            int b;
            while ((b = fromLine.ReadByte()) >= 0)
            {
                var xmodem = xmodemBytes;
                if (xmodem != null)
                {
                    xmodem.Add(b);
                    continue;
                }
                if (b == '?' || b == '!' || b == '~' || b == 0x18 || b == 0xA2)
                {
                    if (b == 0x18)
                    {
                        // a reset drops what was waiting
                        while (lines.TryTake(out _)) { }
                        line.Clear();
                    }
                    foreach (var reply in machine.Realtime((char)b))
                        Write(reply);
                }
                else if (b == '\n')
                {
                    lines.Add(line.ToString());
                    line.Clear();
                }
                else if (b != '\r' && b < 0x80)
                    line.Append((char)b);
            }
        }

        void RunLines()
        {
            foreach (var line in lines.GetConsumingEnumerable())
            {
                if (line.StartsWith("[ESP775]"))
                    ReceiveXModem(line.Substring(8).Trim());
                else
                    foreach (var reply in machine.Execute(line))
                        Write(reply);
            }
        }

        int TakeByte(int timeoutMs)
        {
            return xmodemBytes.TryTake(out int b, timeoutMs) ? b : -1;
        }

        /// <summary>
        /// XModem receiver: asks with 'C' (1K or 128-byte blocks with CRC-16) and, after ten unanswered tries, with NAK
        /// (128-byte blocks with a checksum). Each good block is ACKed, EOT stores the whole file (without the 0x1A
        /// padding), CAN aborts without storing.
        /// </summary>
        void ReceiveXModem(string name)
        {
            xmodemBytes = new BlockingCollection<int>();
            Write("[MSG:Ready to transfer file]");
            var file = new MemoryStream();
            bool crc = true, started = false;
            int tries = 0, expected = 1;
            while (true)
            {
                int b = TakeByte(started ? 10000 : 1000);
                if (b < 0)
                {
                    if (started || ++tries > 20)
                        break;
                    crc = tries <= 10;
                    WriteRaw(crc ? (byte)'C' : NAK);
                    continue;
                }
                if (b == EOT)
                {
                    var data = file.ToArray();
                    int length = data.Length;
                    while (length > 0 && data[length - 1] == 0x1A)
                        length--;
                    Array.Resize(ref data, length);
                    machine.PutFile(name, data);
                    // back to lines before the last ACK, so a command sent right after it is not lost
                    xmodemBytes = null;
                    WriteRaw(ACK);
                    return;
                }
                if (b == CAN)
                    break;
                if (b != SOH && b != STX)
                    continue;
                int size = b == SOH ? 128 : 1024;
                var packet = new byte[2 + size + (crc ? 2 : 1)];
                int got = 0;
                while (got < packet.Length && (b = TakeByte(1000)) >= 0)
                    packet[got++] = (byte)b;
                if (got < packet.Length || packet[0] + packet[1] != 255 || !CheckOk(packet, size, crc))
                {
                    WriteRaw(NAK);
                    continue;
                }
                started = true;
                if (packet[0] == (byte)expected)
                {
                    file.Write(packet, 2, size);
                    expected++;
                    WriteRaw(ACK);
                }
                else if (packet[0] == (byte)(expected - 1))
                    WriteRaw(ACK);
                else
                {
                    WriteRaw(CAN, CAN);
                    break;
                }
            }
            xmodemBytes = null;
        }

        static bool CheckOk(byte[] packet, int size, bool crc)
        {
            if (!crc)
            {
                int sum = 0;
                for (int i = 0; i < size; i++)
                    sum += packet[2 + i];
                return (byte)sum == packet[2 + size];
            }
            int c = 0;
            for (int i = 0; i < size; i++)
            {
                c ^= packet[2 + i] << 8;
                for (int bit = 0; bit < 8; bit++)
                    c = (c & 0x8000) != 0 ? (c << 1) ^ 0x1021 : c << 1;
            }
            return (c & 0xFFFF) == (packet[2 + size] << 8 | packet[3 + size]);
        }
    }
}
