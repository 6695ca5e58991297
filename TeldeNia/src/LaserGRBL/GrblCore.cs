using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TeldeNia.ComWrapper;
using TeldeNia.Services;

namespace TeldeNia.LaserGRBL
{
    /// <summary>
    /// GRBL core over the serial port (USB). A reader thread of its own takes every line the
    /// machine sends: "ok"/"error:N" answer the oldest line still waiting, a status report
    /// ("&lt;...&gt;") gives MachineStatus, WorkPosition, WorkingOffset and the sensors, and every
    /// line goes to SerialMsgInterpreter, which tells when the machine has answered
    /// (FlowUsbConnection.UsbFound). The same thread asks for a status report ('?') every 250 ms.
    /// Lines go out while they fit in the machine's 127-byte receive buffer (each "ok" frees its
    /// line), queued commands before the lines of the open file.
    /// </summary>
    public class GrblCore
    {
        public enum MacStatus
        {
            NotConnected,
            Connecting,
            Idle,
            Run,
            Hold,
            Door,
            Home,
            Alarm,
            Check,
            Jog,
            Queue,
            Cooling
        }

        private const int RxBufferSize = 127;
        private const int StatusInterval = 250;

        public static GPoint WorkingOffset = new GPoint();

        public GPoint WorkPosition = new GPoint();
        public bool WaterLevel;
        public float WaterFlow;
        public float Temperature;

        public MacStatus MachineStatus { get; private set; } = MacStatus.NotConnected;

        /// <summary>
        /// Commands sent (as "&gt; cmd") and the machine's answers, for the terminal's log; status
        /// reports and the "ok" of the file's lines are left out.
        /// </summary>
        public event Action<string> LineLogged;

        private readonly object _lock = new object();
        private UsbSerial _com;
        private Thread _reader;
        private string _portName;
        private int _baudRate;
        private readonly Queue<GrblCommand> _queue = new Queue<GrblCommand>();
        private readonly Queue<GrblCommand> _pending = new Queue<GrblCommand>();
        private int _pendingBytes;
        private readonly List<GrblCommand> _file = new List<GrblCommand>();
        private int _fileSent, _fileDone;

        public GrblCore(Form parent)
        {
        }

        /// <summary>
        /// True while the open file is being sent, until the machine has answered its last line.
        /// </summary>
        public bool Running { get; private set; }

        /// <summary>Part of the file's lines the machine has answered, 0 to 100.</summary>
        public int Progress
        {
            get { lock (_lock) return _file.Count == 0 ? 0 : 100 * _fileDone / _file.Count; }
        }

        /// <summary>conf: the port name and the baud rate. An open port is closed first.</summary>
        public void Configure(ComWrapper.WrapperType wrapper, params object[] conf)
        {
            CloseCom(false);
            _portName = (string)conf[0];
            _baudRate = Convert.ToInt32(conf[1]);
        }

        /// <summary>
        /// Opens the port (8N1) and starts reading; false when it cannot be opened. Nothing has
        /// answered on this port yet, so FlowUsbConnection.UsbFound is cleared until the machine
        /// does.
        /// </summary>
        public bool OpenComDue()
        {
            FlowUsbConnection.UsbFound = false;
            var com = new UsbSerial();
            try
            {
                com.com.PortName = _portName;
                com.com.BaudRate = _baudRate;
                com.com.ReadTimeout = 100;
                com.com.Open();
                com.com.DiscardInBuffer();
            }
            catch (Exception)
            {
                return false;
            }
            lock (_lock)
            {
                _com = com;
                ClearQueues();
                MachineStatus = MacStatus.Connecting;
                _reader = new Thread(ReadLoop) { IsBackground = true, Name = "GrblCore " + _portName };
                _reader.Start(com);
            }
            return true;
        }

        public void CloseCom(bool user)
        {
            UsbSerial com;
            Thread reader;
            lock (_lock)
            {
                com = _com;
                reader = _reader;
                _com = null;
                _reader = null;
                ClearQueues();
                MachineStatus = MacStatus.NotConnected;
                // With no link left, the windows show the machine as closed, as the Wi-Fi link does
                // when it ends.
                if (!EltaToApiEsp32.Connected)
                    Program.FlowState = "Fechado";
            }
            // The reader leaves its read (within the 100 ms timeout) before the port is closed, so
            // that no read is left on a descriptor that the next port opened may get.
            if (reader != null && reader != Thread.CurrentThread)
                reader.Join();
            if (com != null)
                com.com.Close();
        }

        public void GrblUnlock()
        {
            EnqueueCommand(new GrblCommand("$X"));
        }

        /// <summary>
        /// Soft reset (0x18): the machine drops its job and what it was given, and so does the
        /// core.
        /// </summary>
        public void GrblReset()
        {
            lock (_lock)
            {
                SendImmediate(0x18);
                ClearQueues();
            }
        }

        /// <summary>
        /// A realtime byte (?, !, ~, 0x18, 0xA2): the machine acts on it at once, outside the
        /// lines.
        /// </summary>
        public void SendImmediate(byte b)
        {
            lock (_lock)
            {
                if (_com != null)
                    _com.com.Write(new[] { b }, 0, 1);
            }
        }

        public void EnqueueCommand(GrblCommand command)
        {
            lock (_lock)
            {
                if (_com == null)
                    return;
                _queue.Enqueue(command);
                SendNext();
            }
        }

        /// <summary>
        /// Loads the G-code file's lines (blank lines left out), after those already loaded when
        /// append is set.
        /// </summary>
        public void OpenFile(Form parent, string path, bool append = false)
        {
            var lines = File.ReadAllLines(path).Select(l => l.Trim()).Where(l => l != "");
            lock (_lock)
            {
                if (!append)
                    _file.Clear();
                _file.AddRange(lines.Select(l => new GrblCommand(l) { InFile = true }));
                _fileSent = _fileDone = 0;
                Running = false;
            }
        }

        /// <summary>Streams the open file from its first line.</summary>
        public void RunProgram(Form parent)
        {
            lock (_lock)
            {
                if (_com == null || _file.Count == 0)
                    return;
                _fileSent = _fileDone = 0;
                Running = true;
                SendNext();
            }
        }

        private void ClearQueues()
        {
            _queue.Clear();
            _pending.Clear();
            _pendingBytes = 0;
            Running = false;
        }

        /// <summary>
        /// Sends queued commands, then the file's lines, while they fit in the machine's receive
        /// buffer.
        /// </summary>
        private void SendNext()
        {
            while (true)
            {
                GrblCommand next = _queue.Count > 0 ? _queue.Peek() : Running && _fileSent < _file.Count ? _file[_fileSent] : null;
                if (next == null || (_pending.Count > 0 && _pendingBytes + next.Command.Length + 1 > RxBufferSize))
                    return;
                if (_queue.Count > 0)
                    _queue.Dequeue();
                else
                    _fileSent++;
                _com.com.Write(next.Command + "\n");
                _pending.Enqueue(next);
                _pendingBytes += next.Command.Length + 1;
                if (!next.InFile)
                    LineLogged?.Invoke("> " + next.Command);
            }
        }

        private void ReadLoop(object state)
        {
            var com = (UsbSerial)state;
            // The machine writes numbers with a decimal point, and the decoders parse with the
            // thread's culture.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            DateTime poll = DateTime.MinValue;
            while (com == _com)
            {
                try
                {
                    if (DateTime.Now >= poll)
                    {
                        poll = DateTime.Now.AddMilliseconds(StatusInterval);
                        SendImmediate((byte)'?');
                    }
                    string line = com.ReadLineBlocking().Trim();
                    if (line != "" && com == _com)
                        Received(line);
                }
                catch (TimeoutException)
                {
                }
                catch (Exception)
                {
                    // The port went away (closed here, or the cable pulled).
                    lock (_lock)
                    {
                        if (com == _com)
                            CloseCom(false);
                    }
                    return;
                }
            }
        }

        private void Received(string line)
        {
            bool log = true;
            if (line.StartsWith("<"))
            {
                ReadStatus(line);
                log = false;
            }
            else if (line == "ok" || line.StartsWith("error"))
            {
                lock (_lock)
                {
                    if (_pending.Count > 0)
                    {
                        var answered = _pending.Dequeue();
                        _pendingBytes -= answered.Command.Length + 1;
                        if (answered.InFile)
                        {
                            log = line != "ok";
                            if (++_fileDone == _file.Count)
                                Running = false;
                        }
                    }
                    if (_com != null)
                        SendNext();
                }
            }
            if (log)
                LineLogged?.Invoke(line);
            if (SerialMsgInterpreter.InterpretMsg(line))
                FlowUsbConnection.UsbFound = true;
        }

        /// <summary>
        /// A report such as "&lt;Idle|MPos:1.000,-1.000,0.000|FS:0,0|WCO:0.000,0.000,0.000|
        /// Sen:25.0,1,100.0|In:0,0,0&gt;" (one line, wrapped here); a "Sen:n" state (a sensor
        /// holds the machine: too hot, no water, too little flow) reads as Cooling.
        /// </summary>
        private void ReadStatus(string line)
        {
            string[] parts = line.Trim('<', '>').Split('|');
            string state = parts[0].Split(':')[0];
            if (state == "Sen")
                MachineStatus = MacStatus.Cooling;
            else if (Enum.TryParse(state, out MacStatus status) && status != MacStatus.NotConnected)
                MachineStatus = status;

            float[] mpos = null, wpos = null;
            foreach (string part in parts.Skip(1))
            {
                int colon = part.IndexOf(':');
                if (colon < 0)
                    continue;
                string name = part.Substring(0, colon);
                string[] values = part.Substring(colon + 1).Split(',');
                if (name == "MPos")
                    mpos = Numbers(values);
                else if (name == "WPos")
                    wpos = Numbers(values);
                else if (name == "WCO")
                {
                    float[] wco = Numbers(values);
                    WorkingOffset = new GPoint { X = wco[0], Y = wco[1], Z = wco[2] };
                }
                else if (name == "Sen")
                {
                    float[] sensors = Numbers(values);
                    Temperature = sensors[0];
                    WaterLevel = sensors[1] == 1;
                    WaterFlow = sensors[2];
                }
            }
            if (mpos != null)
                wpos = new[] { mpos[0] - WorkingOffset.X, mpos[1] - WorkingOffset.Y, mpos[2] - WorkingOffset.Z };
            if (wpos != null)
                WorkPosition = new GPoint { X = wpos[0], Y = wpos[1], Z = wpos[2] };
        }

        private static float[] Numbers(string[] values)
        {
            return values.Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();
        }
    }

    public class GrblCommand
    {
        public string Command;
        /// <summary>A line of the file opened with OpenFile.</summary>
        public bool InFile;

        public GrblCommand(string line, int repeat = 0, bool immediate = false)
        {
            Command = line;
        }
    }

    public class GPoint
    {
        public float X;
        public float Y;
        public float Z;
    }
}
