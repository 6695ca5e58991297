/*
 * Sends a G-code file over a serial port with XModem and shows progress on the shared converter
 * progress form. SendFile first writes a request command naming Program.FileName. It then waits
 * until the ready message has been read from the port, either by the DataReceived handler or by
 * the polling in WaitForResponse. After that it detaches the handler and hands the port to an
 * XModemCommunicator, whose events update the form through Program.fMain.Invoke. The instance
 * keeps the port and the text it has received, so two calls on one instance would share that text.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using XModemProtocol;
using XModemProtocol.EventData;

namespace TeldeNia.Services.XModem
{
    public class XModemFileTransfer
    {
        private SerialPort _serialPort;
        private AutoResetEvent readyEvent;
        private AutoResetEvent transferReadyEvent;
        private bool _doneTransfer;
        /// <summary>
        /// Text read since the request was written; emptied at the start of each SendFile.
        /// </summary>
        private string _received = "";

        public event EventHandler SystemReady;
        public event EventHandler TransferReady;

        /// <summary>
        /// SendFile appends Program.FileName and ".g" to this prefix, so a name of "part1" sends
        /// "[ESP775]part1.g" followed by the port's NewLine.
        /// </summary>
        private string _espCmd = "[ESP775]";
        private string _runCmd = "[ESP220]";
        /// <summary>
        /// This is matched as a substring of all the text read since the request was written, so
        /// the message may arrive over several reads.
        /// </summary>
        private string _readyTransferMsg = "[MSG:Ready to transfer file]";

        public XModemFileTransfer(SerialPort serialPort)
        {
            _serialPort = serialPort;
            readyEvent = new AutoResetEvent(false);
            transferReadyEvent = new AutoResetEvent(false);
        }

        /// <summary>
        /// Returns true once the XModem send has run, whether Completed or Aborted fired. It
        /// returns false on a timeout or on any exception, which is only written to the console.
        /// willRun only changes what the form shows at the end.
        /// </summary>
        public bool SendFile(string filePath, bool willRun)
        {
            try
            {
                MethodInvoker showStart = delegate
                {
                    if (!Program.fSvgConverterProgress.Visible)
                    {
                        Program.fSvgConverterProgress.Show();
                    }

                    Program.fSvgConverterProgress.SetLabelStatusText("Enviando arquivo G-Code pela USB...");
                    Program.fSvgConverterProgress.ProgressSVGChanged(0);
                };

                // Invoke blocks until the form has been updated on the UI thread.
                Program.fMain.Invoke(showStart);

                // The handler is attached before the command is written, so a fast reply is not
                // missed. Text and a ready signal left from an earlier call are dropped.
                _received = "";
                transferReadyEvent.Reset();
                _serialPort.DataReceived += SerialPort_DataReceived;

                Console.WriteLine("Will send message to request transfer");

                string espCommand = _espCmd + Program.FileName + ".g";
                _serialPort.WriteLine(espCommand);
                Console.WriteLine("Sent:" + espCommand);

                // Blocks the calling thread for up to 20 s.
                if (!WaitForResponse(transferReadyEvent))
                {
                    Console.WriteLine("Failed to receive transfer ready confirmation.");
                    return false;
                }

                // The handler must be off before XModem starts, or its ReadExisting would take
                // bytes out of the port buffer that the protocol reads.
                _serialPort.DataReceived -= SerialPort_DataReceived;
                Console.WriteLine("Starting transfer now.");

                Stopwatch sw = Stopwatch.StartNew();
                int packetsCount = 0;

                var xmodem = new XModemCommunicator();
                xmodem.Port = _serialPort;

                xmodem.Completed += (s, e) =>
                {
                    Console.WriteLine("Operation completed.");
                    MethodInvoker showCompleted = delegate
                    {
                        if (willRun)
                        {
                            Program.fSvgConverterProgress.SetLabelStatusText("A máquina iniciará o trabalho em alguns segundos...");
                            Program.fSvgConverterProgress.ProgressSVGChanged(100);
                        }
                        else
                        {
                            Program.fSvgConverterProgress.Hide();
                        }
                    };

                    Program.fMain.Invoke(showCompleted);
                };

                xmodem.Aborted += (s, e) =>
                {
                    Console.WriteLine("Operation Aborted.");
                    MethodInvoker showAborted = delegate
                    {
                        Program.fSvgConverterProgress.SetLabelStatusText("Envio de arquivo G-Code cancelado.");
                        Program.fSvgConverterProgress.ProgressSVGChanged(0);
                    };

                    Program.fMain.Invoke(showAborted);
                };
                // Progress is skipped until PacketsBuilt has set the count, which avoids dividing
                // by zero. For example, with 40 packets, packet 10 gives (100*10)/40 = 25 percent;
                // integer division drops any fraction.
                xmodem.PacketToSend += (s, e) =>
                {
                    if (packetsCount == 0)
                    {
                        return;
                    }
                    int progress = (100 * e.PacketNumber) / packetsCount;
                    Console.WriteLine("S: " + progress);
                    Console.WriteLine(e.PacketToSend.Count());

                    MethodInvoker showProgress = delegate
                    {
                        Program.fSvgConverterProgress.ProgressSVGChanged(progress);
                    };

                    Program.fMain.Invoke(showProgress);
                };

                xmodem.PacketsBuilt += (s, e) =>
                {
                    Console.WriteLine("e.Packets.Count: " + e.Packets.Count);
                    packetsCount = e.Packets.Count;
                };

                xmodem.Data = File.ReadAllBytes(filePath);

                xmodem.Send();
                // Any state other than Cold after Send counts as unfinished, and the operation is
                // cancelled; the method still returns true.
                if (xmodem.State != XModemStates.Cold)
                {
                    xmodem.CancelOperation();
                }

                sw.Stop();
                Console.WriteLine("Upload time (ms): " + sw.ElapsedMilliseconds);

                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("An error occurred: " + ex.Message);
                return false;
            }
            finally
            {
                // A failed or timed-out wait leaves the port without the handler as well.
                _serialPort.DataReceived -= SerialPort_DataReceived;
            }
        }

        /// <summary>
        /// Returns true as soon as the event is set. After each 100 ms timeout it drains the port
        /// by calling the handler directly with null event arguments, which the handler does not
        /// read.
        /// </summary>
        private bool WaitForResponse(AutoResetEvent autoResetEvent)
        {
            // Wait for response. Mono never raises DataReceived, so the port is also read here,
            // every 100 ms for up to 20 s.
            for (int i = 0; i < 200; i++)
            {
                if (autoResetEvent.WaitOne(100))
                    return true;
                if (_serialPort.BytesToRead > 0)
                    SerialPort_DataReceived(_serialPort, null);
            }
            return false;
        }

        /// <summary>
        /// Appends whatever is buffered and, once the ready message is in the text, raises
        /// TransferReady and sets the event WaitForResponse waits on. It can run on the port's
        /// event thread or on the waiting thread.
        /// </summary>
        private void SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            string data = _serialPort.ReadExisting();
            Console.Write(data);
            _received += data;
            if (_received.Contains(_readyTransferMsg))
            {
                TransferReady?.Invoke(this, EventArgs.Empty);
                transferReadyEvent.Set();
            }
        }
    }
}
