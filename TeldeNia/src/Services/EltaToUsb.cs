/*
 * Two static classes keep a USB serial link to a machine and pass commands, status replies and
 * G-code files over it. EltaToUsb drives its own UsbSerial wrapper: a polling task alternates
 * pending user commands with status requests, and each send does a blocking write and read.
 * FlowUsbConnection probes serial ports through GrblCore at each rate in baudRates and waits for
 * UsbFound to be set. Once connected, a task forwards buffered user commands to Core, and uploads
 * go over a separate SerialPort as streamed lines, bracket-tagged chunks or XModem. The static
 * flags _busyUploading and _busyStreaming pause the command loop and the port scan, and the state
 * is shared between background tasks and the UI thread, which is reached through Invoke.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Collections.Generic;
using TeldeNia.LaserGRBL;
using TeldeNia.ComWrapper;
using TeldeNia.Services.XModem;
using TeldeNia.Utils;
using File = System.IO.File;



namespace TeldeNia.Services
{
    public static class EltaToUsb
    {
        /// <summary>
        /// The one port wrapper every EltaToUsb method uses; its com is opened on demand by
        /// SendCommand and UploadFileToUsb.
        /// </summary>
        public static readonly UsbSerial usbSerialEltaTo = new UsbSerial();
        public static bool UsbFound = false;
        public static string PortName = "";
        public static string Ip = "";

        static int _maxRetries = 5;
        static int _retries = 0;

        /// <summary>
        /// Gates ConnectionLoop: SendCommand sets it after interpreting a reply other than "ok\r",
        /// and the loop clears it before issuing the next request, so requests do not pile up ahead
        /// of replies.
        /// </summary>
        static bool _receivedStatusMsg = false;
        /// <summary>
        /// True only while UploadFileToUsb runs its handshake and the progress form's upload, so
        /// the polling loop sends nothing during that time.
        /// </summary>
        public static bool _busyUploading = false;

        /// <summary>
        /// The result depends only on UsbFound; no query is made to the device.
        /// </summary>
        public static string GetVersion()
        {
            var version = "No connection";
            if (UsbFound)
            {
                version = "Version";
            }
            return version;
        }

        /// <summary>
        /// A background task sends one status request and then, every 2 s while UsbFound holds,
        /// sends the next request only once a reply has been flagged. The task ends when UsbFound
        /// turns false, for example after SendCommand fails to open the port.
        /// </summary>
        public static void ConnectionLoop()
        {
            Task.Factory.StartNew
            (
                () =>
                {
                    EltaToApiEsp32.AskReportStatus();
                    while (UsbFound)
                    {
                        if (_receivedStatusMsg && !_busyUploading)
                        {
                            _receivedStatusMsg = false;
                            // A pending user command takes the slot ahead of the status request,
                            // and the buffer is emptied so that the same command is not sent on
                            // the next tick.
                            if (Program.UserCmdInputBuffer != "")
                            {
                                EltaToApiEsp32.SendCustomCmd(Program.UserCmdInputBuffer);
                                Program.UserCmdInputBuffer = "";
                            }
                            else
                            {
                                EltaToApiEsp32.AskReportStatus();
                            }
                        }

                        // The 2 s pause applies on every pass, including passes that sent nothing,
                        // so a reply is acted on up to 2 s late.
                        System.Threading.Thread.Sleep(2000);
                    }
                }
            );
        }

        /// <summary>
        /// Opens the port if needed. If the open fails, it clears UsbFound, which also stops
        /// ConnectionLoop, and returns "". Otherwise it writes cmd, logs the first line read, and
        /// skips any further "ok\r" lines so that the returned line is a real message.
        /// </summary>
        public static string SendCommand(string cmd)
        {
            var response = "";

            if (UsbFound)
            {
                // Abrir porta se estiver fechada
                if (!usbSerialEltaTo.com.IsOpen)
                {
                    try
                    {
                        usbSerialEltaTo.com.Open();
                    }
                    catch
                    {
                        UsbFound = false;
                        return "";
                    }
                }

                usbSerialEltaTo.com.WriteLine(cmd);
                response = usbSerialEltaTo.ReadLineBlocking();

                MethodInvoker next = delegate ()
                {
                    Program.fConfig.LogLine(response);
                };
                // Invoke waits for the UI thread, so calling this method from the UI thread while
                // that thread is blocked would stall it.
                Program.fMain.Invoke(next);

                _retries = 0;
                // Example: replies "ok\r", "ok\r", "<Idle…>\r" are read in turn, and the third is
                // interpreted and returned. Only the first, "ok\r", reached the log.
                while (response == "ok\r")
                {
                    response = usbSerialEltaTo.ReadLineBlocking();
                }

                if (response != "ok\r")
                {
                    // Interpreting the reply and raising _receivedStatusMsg is what lets
                    // ConnectionLoop issue its next request.
                    SerialMsgInterpreter.InterpretMsg(response);
                    _receivedStatusMsg = true;
                }
            }
            return response;
        }

        /// <summary>
        /// Sends the [ESP776] handshake, then shows the progress form and starts its upload on the
        /// UI thread. Without a connection it shows an error box instead. An exception from Open
        /// here is not caught.
        /// </summary>
        public static void UploadFileToUsb(string file)
        {
            if (UsbFound)
            {
                if (!usbSerialEltaTo.com.IsOpen)
                {
                    usbSerialEltaTo.com.Open();
                }

                _busyUploading = true;

                usbSerialEltaTo.com.WriteLine("[ESP776]");
                // The handshake reply is read and discarded so that it is not taken as the answer
                // to a later command.
                usbSerialEltaTo.ReadLineBlocking();

                MethodInvoker next = delegate ()
                {
                    Program.fSvgConverterProgress.Show();
                    Program.fSvgConverterProgress.StartUpload(file);
                };
                Program.fMain.Invoke(next);

                _busyUploading = false;
            }
            else
            {
                MessageBox.Show("Erro ao conectar com a máquina");
            }
        }

    }

    /// <summary>
    /// All members are static, so the whole program shares one connection state.
    /// </summary>
    public class FlowUsbConnection
    {
        /// <summary>
        /// Set through PortDisconnect. While true, FindFlowOnUsb skips its port scan.
        /// </summary>
        public static bool UpdatingFirmware = false;
        public static bool UsbFound = false;
        /// <summary>
        /// FindFlowOnUsb clears this after each scan. ConnectToUsbPort can raise it for one attempt
        /// and then restores the earlier value.
        /// </summary>
        public static bool UsbPriority = true;
        public static string PortName = "";
        /// <summary>
        /// The public rate records which entry of baudRates last connected; _baudrate is the rate
        /// the probe and the scan carry over between calls.
        /// </summary>
        public static int Baudrate = 230400;
        public static string Ip = "";
        public static bool Enabled = true;
        static int _baudrate = 230400;
        /// <summary>
        /// Replaced by FindPorts for each probe and by UploadFileXModem for each transfer.
        /// StartUpload reads and writes whichever instance is current.
        /// </summary>
        static SerialPort _serialPort;
        /// <summary>
        /// ReadSerialPort waits while this is true; port_DataReceived clears it on the first data.
        /// </summary>
        static bool _continue = true;
        static bool _busyUploading = false;
        /// <summary>
        /// Both are set after an XModem upload. On the next reconnect through FindFlowOnUsb, the
        /// uploaded file is run only if the port name matches.
        /// </summary>
        static bool _executeUploaded = false;
        static string _uploadedFilePortName = "";
        /// <summary>
        /// Set by ForceReconnection and consumed by ConnectionLoop, which disconnects and ends.
        /// </summary>
        static bool _forceReconnect = false;
        static bool _busyStreaming = false;
        /// <summary>
        /// Checked before each streamed line in StartUpload and reset when streaming stops.
        /// </summary>
        static bool _cancelStreaming = false;
        static int _countUnlock = 0;
        static int _maxCountUnlock = 5; //Número máximo de tentivas de desbloqueio antes de desistir
        /// <summary>
        /// Holds commands beyond the one in Program.UserCmdInputBuffer, in FIFO order.
        /// </summary>
        static Queue<string> _inputCmdsBuffer = new Queue<string>();
        /// <summary>
        /// Tried in this order, so a device at 230400 connects on the first attempt and one at
        /// 2000000 costs one 2.5 s wait first.
        /// </summary>
        private static int[] baudRates = { 230400, 2000000 };

        public static ComWrapper.WrapperType currentWrapper;
        public static GrblCore Core;

        /// <summary>
        /// SendCommand clears this and polls until other code fills it.
        /// </summary>
        public static string LastReceivedMessage = "";

        /// <summary>
        /// Probes every port at the current _baudrate. The loop does not stop at a match, so
        /// PortName ends as the last port that answered.
        /// </summary>
        public static void FindPorts()
        {
            string[] ports = SerialPort.GetPortNames();

            foreach (string port in ports)
            {
                _serialPort = new SerialPort(port, _baudrate, Parity.None, 8, StopBits.One);

                ReadSerialPort();
            }
        }

        /// <summary>
        /// Resets state if Core is disconnected, then scans the ports unless a firmware update or
        /// an upload holds the port. The scan stops at the first port that connects at either rate.
        /// An Alarm state is unlocked at the end of each call, whether or not a scan ran.
        /// </summary>
        public static void FindFlowOnUsb()
        {
            if (Core == null)
            {
                return;
            }

            if (Core.MachineStatus == GrblCore.MacStatus.NotConnected)
            {
                // Machine identity is cleared only when the ESP32 network link is down too, so a
                // network connection keeps its info.
                UsbFound = false;

                if (!EltaToApiEsp32.Connected)
                {
                    EltaToApiEsp32._currentMachineUsb = EltaToApiEsp32.DueMachine.none;
                    PortName = "";
                    Globals.TelraVik.MachineInfo = new Dtos.MachineInfoEsp32.MachineInfo();
                }
            }

            // An XModem upload holds the port on a SerialPort of its own; a probe would open it too.
            if (Core.MachineStatus == GrblCore.MacStatus.NotConnected && !UpdatingFirmware && !_busyUploading)
            {
                var ports = SerialPort.GetPortNames();
                foreach (var port in ports)
                {
                    // The CH340 list is read again for each port. If it is null or empty, that
                    // port is not probed at all.
                    var listPortaCH340 = FakeCH340DriverFixer.Program.PortasCH340();
                    if (listPortaCH340 != null && listPortaCH340.Count > 0)
                    {
                        var portaCH340 = listPortaCH340.Find(x => x.PortName == port);
                        if (FakeCH340DriverFixer.Program.PortaCH340Incompativel(portaCH340))
                        {
                            // CorrigirDriverUsb waits for the fixer to exit, after which the probe
                            // continues on this same port.
                            DevExpress.XtraEditors.XtraMessageBox.Show("Foi detectado que o driver USB para a máquina está em uma versão incompatível: \r\n--- Porta: " + portaCH340.PortName + " " + portaCH340.DriverVersion + "\r\n\r\nNo próximo diálogo aceite os privilégios de administrador e\r\ndepois siga as instruções na tela que será aberta.", "Aviso");
                            CorrigirDriverUsb();
                        }

                        // An exception on this port drops its remaining rates, and the scan moves
                        // on to the next port.
                        try
                        {
                            foreach (var baudRate in baudRates)
                            {
                                Core.Configure(currentWrapper, port, baudRate);
                                Core.OpenComDue();
                                Program.fConfig.commandLog1.SetCom(Core);
                                // Each rate gets up to 2.5 s, polled every 100 ms, so a silent
                                // port costs about 5 s before the next one is tried.
                                DateTime limitDate = DateTime.Now;

                                while (!UsbFound && DateTime.Now < limitDate.AddMilliseconds(2500))
                                {
                                    Thread.Sleep(100);
                                }

                                if (UsbFound)
                                {
                                    _baudrate = baudRate;
                                    break;
                                }
                                // Closing before the next rate lets Configure and OpenComDue start
                                // on a closed port.
                                Core.CloseCom(true);
                            }

                            if (UsbFound)
                            {
                                PortName = port;
                                Baudrate = _baudrate;

                                // After 8 s, machine info is requested if no IP is known yet. A
                                // pending XModem execute then hides the progress form and runs
                                // Program.FileName + ".g" only on the port it was sent to. The
                                // execute flags are cleared in either case, and any exception is
                                // swallowed.
                                Task.Run(() =>
                                {
                                    try
                                    {
                                        Thread.Sleep(8000);

                                        if (Globals.TelraVik.MachineInfo.ip == null || Globals.TelraVik.MachineInfo.ip == "")
                                        {
                                            EltaToApiEsp32.GetMachineInfo();
                                        }

                                        if (_executeUploaded)
                                        {
                                            Program.fSvgConverterProgress.Invoke(new MethodInvoker(() =>
                                            {
                                                Program.fSvgConverterProgress.Hide();
                                            }));
                                            _executeUploaded = false;
                                            if (PortName == _uploadedFilePortName)
                                            {
                                                EltaToApiEsp32.RunSDFile(Program.FileName + ".g", false);
                                            }
                                            _uploadedFilePortName = "";
                                        }
                                    }
                                    catch (Exception) { }
                                });
                                break;
                            }
                        }
                        catch (Exception) { }
                    }
                }
                // Cleared after every scan, whether a device was found or not.
                UsbPriority = false;
            }

            if (Core.MachineStatus == GrblCore.MacStatus.Alarm)
            {
                Core.GrblUnlock();
            }
        }

        /// <summary>
        /// Launches CH340Fixer.exe from the application folder with the runas verb, which needs
        /// shell execution, and blocks until it exits. A missing file shows its own error. Any
        /// exception from Start, such as a refused elevation prompt, shows the administrator
        /// message.
        /// </summary>
        public static void CorrigirDriverUsb()
        {
            string exePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CH340Fixer.exe");
            // Verifica se o arquivo existe
            if (!File.Exists(exePath))
            {
                MessageBox.Show("Instalador do driver USB não encontrado.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Configura o processo para executar como administrador
            System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo
            {
                FileName = exePath,
                Verb = "runas", // Executa como administrador
                UseShellExecute = true
            };
            try
            {
                // Executa o processo
                using (System.Diagnostics.Process process = System.Diagnostics.Process.Start(startInfo))
                {
                    // Aguarda a finalização
                    process?.WaitForExit();
                }
            }
            catch
            {
                MessageBox.Show("A correção do driver requer privilégios de administrador.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs the same rate loop as FindFlowOnUsb, but on the given port and without the CH340
        /// check. "Connected" is returned whenever the loop ends without an exception, even if
        /// UsbFound stayed false, so callers must check UsbFound.
        /// </summary>
        public static string ConnectToUsbPort(string port = "", bool setUsbPriority = false)
        {
            if (Core == null)
            {
                return "CoreNull";
            }

            // The earlier priority is restored on both the success and the exception path.
            bool priority = UsbPriority;
            if (setUsbPriority)
            {
                UsbPriority = true;
            }

            try
            {
                foreach (var baudRate in baudRates)
                {
                    Core.Configure(currentWrapper, port, baudRate);
                    Core.OpenComDue();
                    Program.fConfig.commandLog1.SetCom(Core);
                    DateTime limitDate = DateTime.Now;

                    while (!UsbFound && DateTime.Now < limitDate.AddMilliseconds(2500))
                    {
                        Thread.Sleep(100);
                    }

                    if (UsbFound)
                    {
                        _baudrate = baudRate;
                        break;
                    }
                    Core.CloseCom(true);
                }

                if (UsbFound)
                {
                    PortName = port;
                    Baudrate = _baudrate;

                    // Unlike the scan, this asks for machine info at once and asks again after 8 s
                    // if the IP is still missing.
                    Task.Run(() =>
                    {
                        try
                        {
                            EltaToApiEsp32.GetMachineInfo();
                            Thread.Sleep(8000);

                            if (Globals.TelraVik.MachineInfo.ip == null || Globals.TelraVik.MachineInfo.ip == "")
                            {
                                EltaToApiEsp32.GetMachineInfo();
                            }
                        }
                        catch (Exception) { }
                    });
                }
                UsbPriority = priority;
                return "Connected";

            }
            catch (Exception)
            {

            }
            UsbPriority = priority;
            return "NoConnection";
        }

        /// <summary>
        /// Attaches the data handler, opens the port, clears both buffers and holds DTR and RTS
        /// high for 100 ms before dropping them. It then waits up to 2 s for port_DataReceived to
        /// clear _continue. A timeout or an exception calls PortDisconnect.
        /// </summary>
        static void ReadSerialPort()
        {
            _serialPort.DataReceived += new SerialDataReceivedEventHandler(port_DataReceived);
            try
            {
                _serialPort.Open();
                _serialPort.DiscardInBuffer();
                _serialPort.DiscardOutBuffer();
                _serialPort.DtrEnable = true;
                _serialPort.RtsEnable = true;
                Thread.Sleep(100);
                _serialPort.DtrEnable = false;
                _serialPort.RtsEnable = false;
                Thread.Sleep(100);

                // The 2 s limit is counted from after the DTR and RTS pulse and uses UTC, so a
                // change of local clock does not move it.
                DateTime limitDate = DateTime.UtcNow;

                _continue = true;
                // The loop checks without sleeping until the handler or the timeout ends it.
                while (_continue)
                {
                    if (limitDate.AddMilliseconds(2000) < DateTime.UtcNow)
                    {
                        LogMsgTerminal("Tempo de resposta esgotado.");
                        PortDisconnect(false);
                        break;
                    }
                }

                // Removing works with a new delegate instance because delegates compare equal by
                // target and method.
                _serialPort.DataReceived -= new SerialDataReceivedEventHandler(port_DataReceived);
                _serialPort.DiscardInBuffer();
                _serialPort.DiscardOutBuffer();
                _serialPort.Close();
            }
            catch (Exception)
            {
                PortDisconnect(false);
            }
        }

        /// <summary>
        /// Sends at most one user command per second, and none while uploading or streaming. After
        /// a send, the next queued command moves into Program.UserCmdInputBuffer, keeping the order
        /// set by InsertCmdIntoBuffer. The port is Core's, which reads the replies; the loop ends
        /// when UsbFound is cleared.
        /// </summary>
        public static void ConnectionLoop()
        {
            if (!Enabled)
            {
                return;
            }
            LogMsgTerminal("--- Conexão USB iniciada.");
            Task.Factory.StartNew
            (
                () =>
                {
                    try
                    {
                        while (UsbFound)
                        {
                            // Disabling or forcing a reconnect closes the connection and ends the
                            // loop; a firmware update under way keeps the scan stopped.
                            if (!Enabled || _forceReconnect)
                            {
                                _forceReconnect = false;
                                PortDisconnect(UpdatingFirmware);
                                return;
                            }

                            if (!_busyUploading && !_busyStreaming)
                            {
                                if (Program.UserCmdInputBuffer != "")
                                {
                                    Core.EnqueueCommand(new GrblCommand(Program.UserCmdInputBuffer));
                                    // Example: buffer "G0 X1" and queue ["G0 X2"]. The first tick
                                    // sends X1 and moves X2 into the buffer; the next tick sends
                                    // X2 and leaves the buffer empty.
                                    if (_inputCmdsBuffer.Count > 0)
                                    {
                                        Program.UserCmdInputBuffer = _inputCmdsBuffer.Dequeue();
                                    }
                                    else
                                    {
                                        Program.UserCmdInputBuffer = "";
                                    }
                                }
                            }

                            Thread.Sleep(1000);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception in the loop is logged, disconnects the port and ends the
                        // task.
                        LogMsgTerminal(ex.Message);
                        PortDisconnect(false);
                        return;
                    }
                }
            );
        }

        /// <summary>
        /// Enqueues the command on Core and polls every 100 ms for LastReceivedMessage until waitMs
        /// runs out; with the default 500 ms, that is about five checks. On a timeout it returns
        /// "".
        /// </summary>
        public static string SendCommand(string command, int waitMs = 500)
        {
            LastReceivedMessage = "";
            Core.EnqueueCommand(new GrblCommand(command, 0, true));
            DateTime limitDate = DateTime.Now;

            while (LastReceivedMessage == "" && DateTime.Now < limitDate.AddMilliseconds(waitMs))
            {
                Thread.Sleep(100);
            }

            return LastReceivedMessage;
        }

        /// <summary>
        /// Runs on the caller's thread and blocks on _serialPort reads. It copies the file to a
        /// fixed temp path and then either streams it line by line (UsbRun) or sends it in chunks
        /// framed by [ESP776], [ESP777] and [ESP778].
        /// </summary>
        static void StartUpload(string file, bool UsbRun)
        {
            var start = DateTime.Now.ToString();
            MethodInvoker inv = delegate ()
            {
                if (!Program.fSvgConverterProgress.Visible)
                {
                    Program.fSvgConverterProgress.Show();
                }

                Program.fSvgConverterProgress.StatusLabelChanged(true);
                Program.fSvgConverterProgress.ProgressSVGChanged(0);
            };
            Program.fMain.Invoke(inv);

            string sourcePath = file;
            // File.Copy overwrites the target. An IOException, including one for a missing folder,
            // is written to the console and ends the upload with the progress form hidden, so an
            // older file at the target path is never sent.
            string targetPath = Path.GetTempPath() + @"\EltaToFiles\ultimo_usb.g";

            try
            {
                File.Copy(sourcePath, targetPath, true);
            }
            catch (IOException iox)
            {
                Console.WriteLine(iox.Message);
                Program.fMain.Invoke(new MethodInvoker(() => Program.fSvgConverterProgress.Hide()));
                return;
            }

            // The form is set to 100 and hidden before streaming begins. Each line waits for one
            // reply line before the next is sent, so the machine's replies pace the stream.
            if (UsbRun)
            {
                Program.fSvgConverterProgress.Invoke(new MethodInvoker(() =>
                {
                    Program.fSvgConverterProgress.ProgressSVGChanged(100);
                    Program.fSvgConverterProgress.Hide();
                }));

                var fileContent = File.ReadAllLines(targetPath);
                foreach (var line in fileContent)
                {
                    // Cancellation, a closed port and a failed read all end the stream silently
                    // and reset the streaming flags.
                    if (_cancelStreaming)
                    {
                        _busyStreaming = false;
                        _cancelStreaming = false;
                        return;
                    }

                    if (_serialPort.IsOpen)
                    {
                        _serialPort.WriteLine(line);
                    }
                    else
                    {
                        _busyStreaming = false;
                        _cancelStreaming = false;
                        return;
                    }

                    try
                    {
                        // ReadLine blocks until a newline arrives or the port's ReadTimeout
                        // expires; a timeout lands in the catch and ends the stream.
                        var response = _serialPort.ReadLine().Trim();
                        SerialMsgInterpreter.InterpretMsg(response);
                        LogMsgTerminal(response);
                        _busyStreaming = true;
                    }
                    catch (Exception)
                    {
                        _busyStreaming = false;
                        return;
                    }
                }

                _busyStreaming = false;
            }
            else
            {
                // The text is trimmed, single quotes are escaped with a backslash, and each run of
                // CR/LF becomes "_". Example: "G0 X1\r\nG1 Y'2'\r\n" becomes "G0 X1_G1 Y\'2\'".
                var text = File.ReadAllText(targetPath);

                text = (text.Trim() ?? "").Replace("'", "\\'").Trim();
                string normalizedText = Regex.Replace(text, @"[\r\n]+", "_");
                File.WriteAllText(targetPath, normalizedText);

                _serialPort.WriteLine("[ESP776]");

                // Only a reply containing "ok" opens the chunk transfer; any other reply skips
                // straight to [ESP778].
                if (_serialPort.ReadLine().Contains("ok"))
                {
                    using (Stream source = File.OpenRead(targetPath))
                    {
                        // 245-byte chunks are sent, and each needs an "ok" reply before the next.
                        // Example: 600 bytes go as 245, 245 and 110, with progress 245/600,
                        // 490/600 and 600/600.
                        Byte[] buffer = new Byte[245];
                        int totalBytesRead = 0;
                        int totalSize = (int)source.Length;
                        int bytesRead;

                        string command = "[ESP777]";
                        Encoding.ASCII.GetBytes(command);

                        while ((bytesRead = source.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            // Line breaks were replaced earlier, so no chunk contains a newline
                            // that would split it across lines.
                            var data = System.Text.Encoding.Default.GetString(buffer, 0, bytesRead);

                            _serialPort.WriteLine($"[ESP777]{data}");

                            if (_serialPort.ReadLine().Contains("ok"))
                            {
                                totalBytesRead += bytesRead;

                                inv = delegate ()
                                {
                                    Program.fSvgConverterProgress.SetProgressSVG(totalBytesRead, totalSize);
                                };
                                Program.fMain.Invoke(inv);
                            }
                            else
                            {
                                // A reply without "ok" returns at once, with no [ESP778] sent and
                                // the progress form still shown.
                                return;
                            }

                            // Zeroes the buffer before the next read. Only the bytes read are
                            // decoded, so a short last chunk is sent without padding.
                            Array.Clear(buffer, 0, buffer.Length);
                        }

                    }
                }

                // [ESP778] closes the transfer. An "ok" reply completes the progress and runs
                // "_ultimo.g" on the device; any other reply resets the form to 0.
                _serialPort.WriteLine("[ESP778]");

                if (_serialPort.ReadLine().Contains("ok"))
                {
                    inv = delegate ()
                    {
                        Program.fSvgConverterProgress.ProgressSVGChanged(100);
                        Program.fSvgConverterProgress.Hide();
                    };
                    Program.fMain.Invoke(inv);

                    EltaToApiEsp32.RunSDFile("_ultimo.g", false);
                }
                else
                {
                    inv = delegate ()
                    {
                        Program.fSvgConverterProgress.ProgressSVGChanged(0);
                        Program.fSvgConverterProgress.Hide();
                    };
                    Program.fMain.Invoke(inv);
                }
                // Start and finish times are printed only for the chunked path.
                Console.WriteLine("\r\nI : " + start);
                Console.WriteLine("F : " + DateTime.Now.ToString());
            }
        }

        /// <summary>
        /// Loads the file into Core, unlocks and waits 1 s before running, so the run starts after
        /// the unlock.
        /// </summary>
        public static void RunProgram(string gcodePath)
        {
            Core.OpenFile(Program.fMain, gcodePath, false);
            Core.GrblUnlock();

            Thread.Sleep(1000);

            Core.RunProgram(Program.fMain);
        }




        /// <summary>
        /// The port name and rate are saved before PortDisconnect, which can clear PortName. Core's
        /// port is closed so that a dedicated SerialPort can open it for the XModem transfer on the
        /// thread pool. _busyUploading keeps FindFlowOnUsb from probing during the transfer, and
        /// any exception, even one after the await, reaches the catch.
        /// </summary>
        public static async void UploadFileXModem(string filePath, bool executeUploaded = false)
        {
            if (UsbFound)
            {
                try
                {
                    _busyUploading = true;

                    string portName = PortName;
                    int bauds = Baudrate;
                    PortDisconnect(false);
                    // DTR and RTS stay low here, unlike the pulse in ReadSerialPort, and the 1 s
                    // ReadTimeout bounds each blocking read of the transfer.
                    _serialPort = new SerialPort(portName, bauds, Parity.None, 8, StopBits.One)
                    {
                        DtrEnable = false,
                        RtsEnable = false,
                        ReadTimeout = 1000
                    };
                    _serialPort.Open();
                    // Removing a handler that was never attached to this new port does nothing.
                    _serialPort.DataReceived -= new SerialDataReceivedEventHandler(port_DataReceived);
                    _serialPort.DiscardInBuffer();
                    _serialPort.DiscardOutBuffer();

                    var xmodem = new XModemFileTransfer(_serialPort);

                    await Task.Run(() =>
                    {
                        xmodem.SendFile(filePath, executeUploaded);
                    });

                    _serialPort.Close();

                    _busyUploading = false;
                    // Set only after a completed transfer, so a failed upload never triggers the
                    // run on reconnect.
                    _executeUploaded = executeUploaded;
                    _uploadedFilePortName = portName;
                }
                catch (Exception)
                {
                    MessageBox.Show("Sem conexão USB com a máquina.");
                    _serialPort?.Close();
                    _busyUploading = false;
                }
            }
            else
            {
                MessageBox.Show("Sem conexão USB com a máquina.");
            }
        }


        /// <summary>
        /// Both modes run synchronously. The upload mode detaches port_DataReceived so that its
        /// ReadExisting cannot consume the replies StartUpload reads, and reattaches it afterwards.
        /// The streaming mode sets _busyStreaming so that ConnectionLoop forwards no commands
        /// meanwhile.
        /// </summary>
        public static void UploadFileToUsb(string file, bool UsbRun = false)
        {
            if (UsbFound)
            {
                if (!UsbRun)
                {
                    _busyUploading = true;

                    _serialPort.DataReceived -= new SerialDataReceivedEventHandler(port_DataReceived);
                    _serialPort.DiscardInBuffer();
                    _serialPort.DiscardOutBuffer();

                    StartUpload(file, UsbRun);

                    _serialPort.DiscardInBuffer();
                    _serialPort.DiscardOutBuffer();
                    _serialPort.DataReceived += new SerialDataReceivedEventHandler(port_DataReceived);

                    _busyUploading = false;
                }
                else
                {
                    _busyStreaming = true;

                    _serialPort.DiscardInBuffer();
                    _serialPort.DiscardOutBuffer();
                    StartUpload(file, UsbRun);
                    // Streaming can end with the port closed, so the buffers are cleared only if
                    // it is still open.
                    if (_serialPort.IsOpen)
                    {
                        _serialPort.DiscardInBuffer();
                        _serialPort.DiscardOutBuffer();
                    }

                    _busyStreaming = false;
                }
            }
            else
            {
                MessageBox.Show("Erro ao conectar com a máquina");
            }
        }

        /// <summary>
        /// Waits 500 ms so that a fuller reply has arrived before reading everything buffered. An
        /// accepted reply marks the device found on this port. _continue is cleared either way so
        /// that ReadSerialPort stops waiting.
        /// </summary>
        private static void port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            System.Threading.Thread.Sleep(500);
            try
            {
                var response = _serialPort.ReadExisting().Trim();
                if (SerialMsgInterpreter.InterpretMsg(response))
                {
                    UsbFound = true;
                    PortName = _serialPort.PortName;
                }

                LogMsgTerminal(response);

                _continue = false;
            }
            catch (Exception ex)
            {
                LogMsgTerminal(ex.Message);
                PortDisconnect(false);
            }
        }

        /// <summary>
        /// Records the firmware flag, closes Core's port and clears machine identity unless the
        /// ESP32 network link is up. UsbFound is left as is; FindFlowOnUsb clears it once Core
        /// reports NotConnected.
        /// </summary>
        public static void PortDisconnect(bool updatingFirmware = false)
        {
            UpdatingFirmware = updatingFirmware;
            Core.CloseCom(true);

            if (!EltaToApiEsp32.Connected)
            {
                EltaToApiEsp32._currentMachineUsb = EltaToApiEsp32.DueMachine.none;
                PortName = "";
                Globals.TelraVik.MachineInfo = new Dtos.MachineInfoEsp32.MachineInfo();
            }
        }

        /// <summary>
        /// ConnectionLoop sees this within about one 1 s tick, then disconnects and ends.
        /// </summary>
        public static void ForceReconnection()
        {
            _forceReconnect = true;
        }

        /// <summary>
        /// Drops a bare "ok", strips "\r\nok" after a "&gt;" so "&lt;Idle…&gt;\r\nok" logs as
        /// "&lt;Idle…&gt;", drops empty text, and logs only while the ESP32 network link is down.
        /// </summary>
        private static void LogMsgTerminal(string msg)
        {
            if (msg == "ok")
            {
                return;
            }

            if (msg.Contains(">\r\nok"))
            {
                msg = msg.Replace("\r\nok", "");
            }

            if (msg == "" || msg == null)
            {
                return;
            }

            if (!EltaToApiEsp32.Connected)
            {
                MethodInvoker next = delegate ()
                {
                    Program.fConfig.LogLine(msg);
                };
                Program.fMain.Invoke(next);
            }
        }

        /// <summary>
        /// The first command fills Program.UserCmdInputBuffer and later ones queue behind it;
        /// ConnectionLoop refills the buffer from the queue.
        /// </summary>
        private static void InsertCmdIntoBuffer(string cmd)
        {
            if (Program.UserCmdInputBuffer == "")
            {
                Program.UserCmdInputBuffer = cmd;
            }
            else
            {
                _inputCmdsBuffer.Enqueue(cmd);
            }
        }
    }
}
