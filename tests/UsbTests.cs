/*
 * Tests the program's USB path to the machine. Some tests use the machine stub's serial port, and
 * others use a socat pseudo-terminal pair where a background thread plays a machine that stays
 * silent or cancels. The toolbar, settings and progress windows are created once on a UI thread
 * and put into Program's fields, with a new GrblCore on every Windows call. Connect and Disconnect
 * bracket the tests that use the stub. Every test that changes program-wide state such as
 * Program.FileName or the detected machine puts it back in a finally block.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TeldeNia;
using TeldeNia.DialogForms;
using TeldeNia.Globals;
using TeldeNia.LaserGRBL;
using TeldeNia.Services;
using TeldeNia.Services.XModem;
using TeldeNia.Utils;
using Xunit;
using File = System.IO.File;
using static Tests.Stands;

namespace Tests
{
    /// <summary>
    /// The machine over USB: the machine stand-in's serial side at /dev/ttyUSB0, or a pseudo-terminal pair of the test's
    /// own (socat) where the test plays a machine that does not answer or that cancels. Opening a pseudo-terminal needs
    /// the stand-in's LD_PRELOAD shim in the test process (tests/run.sh).
    /// </summary>
    public class UsbTests
    {
        /// <summary>
        /// The serial device where the machine stub listens, the same path Stands.Machine passes to
        /// it.
        /// </summary>
        const string Port = "/dev/ttyUSB0";
        /// <summary>
        /// Static so that every test in the run shares one set of windows and one UI thread.
        /// </summary>
        static frmToolbar _toolbar;
        static frmConfig _config;
        static frmSvgConverterProgress _progress;

        /// <summary>The toolbar, the settings and the progress windows on a UI thread, as Program.Main has them.</summary>
        static void Windows()
        {
            if (_toolbar == null)
            {
                Stands.UiThread(() =>
                {
                    Directory.CreateDirectory(Path.GetTempPath() + "EltaToFiles");
                    TelraVik.DueConfiguration = new DueConfiguration();
                    _toolbar = new frmToolbar();
                    _config = new frmConfig();
                    _progress = new frmSvgConverterProgress();
                    // Forces the window handles to exist on the UI thread, which Invoke on these
                    // forms needs.
                    var handles = new[] { _toolbar.Handle, _config.Handle, _progress.Handle };
                });
            }
            // Put back into Program on every call, because ServiceTests assigns its own forms to
            // the same fields.
            Program.fMain = _toolbar;
            Program.fConfig = _config;
            Program.fSvgConverterProgress = _progress;
            // A fresh GrblCore on each call, so no test sees the previous test's port, file or
            // status.
            FlowUsbConnection.Core = new GrblCore(_toolbar);
        }

        /// <summary>"Conectar USB" on the stand-in's port.</summary>
        static void Connect()
        {
            Stands.Machine();
            Windows();
            // ConnectToUsbPort reports success as the string "Connected"; UsbFound must be set as
            // well.
            Assert.Equal("Connected", FlowUsbConnection.ConnectToUsbPort(Port, true));
            Assert.True(FlowUsbConnection.UsbFound);
        }

        static void Disconnect()
        {
            // UsbFound is cleared after disconnecting, so the next test does not see a connected
            // machine.
            FlowUsbConnection.PortDisconnect();
            FlowUsbConnection.UsbFound = false;
        }

        static string GcodeFile(params string[] lines)
        {
            string path = Path.Combine(Path.GetTempPath(), "EltaToFiles", "usb-test.g");
            // Lines joined by newlines, with a final newline after the last one.
            File.WriteAllText(path, string.Join("\n", lines) + "\n");
            return path;
        }

        [Fact]
        public void InterpretsTheMachinesReplies()
        {
            Windows();
            // Kept so the test can show that USB machine info leaves the Wi-Fi machine unchanged.
            var wifiMachine = EltaToApiEsp32._currentMachineWifi;
            try
            {
                // a status report: state, work position (MPos less WCO) and sensors, decoded as over Wi-Fi
                Assert.True(SerialMsgInterpreter.InterpretMsg("<Idle|MPos:11.000,-21.000,0.000|FS:0,0|WCO:1.000,-1.000,0.000|Sen:31.5,1,90.0|In:0,0,0>\r"));
                // An empty Invoke returns only after the UI thread has handled the messages queued
                // ahead of it, so the state read next has settled.
                _toolbar.Invoke(new MethodInvoker(() => { }));
                Assert.Equal("Operacional", Program.FlowState);
                Assert.Equal(10f, Program.FlowPosition.x);
                Assert.Equal(-20f, Program.FlowPosition.y);
                Assert.Equal(31.5f, Program.FlowSensors.therm);

                // the banner, "ok" and "error:N" show a machine on the port; other text does not
                Assert.True(SerialMsgInterpreter.InterpretMsg("Grbl 1.3a ['$' for help]"));
                Assert.True(SerialMsgInterpreter.InterpretMsg("error:20"));
                // Text that is neither a status report, the banner, "ok" nor "error:N" gives
                // false.
                Assert.False(SerialMsgInterpreter.InterpretMsg("\u0001~garbage"));

                // a command's reply is the first line after it, not the banner that comes meanwhile
                FlowUsbConnection.LastReceivedMessage = "";
                SerialMsgInterpreter.InterpretMsg("Grbl 1.3a ['$' for help]");
                SerialMsgInterpreter.InterpretMsg("$0=10");
                SerialMsgInterpreter.InterpretMsg("ok");
                Assert.Equal("$0=10", FlowUsbConnection.LastReceivedMessage);

                // [ESP571]: the machine info, whose firmware id names the USB machine and leaves the Wi-Fi one
                SerialMsgInterpreter.InterpretMsg("{\"machine_info\":[{\"version\":\"1.3a_flow_2_0 (20240101)\",\"ip\":\"127.0.0.1\",\"softLimits\":1,\"maxTravelX\":400,\"maxTravelY\":300}]}");
                Assert.Equal(400, TelraVik.MachineInfo.maxTravelX);
                Assert.True(TelraVik.MachineInfo.softLimitsEnabled);
                Assert.Equal(EltaToApiEsp32.DueMachine.flow_2_0, EltaToApiEsp32._currentMachineUsb);
                Assert.Equal(wifiMachine, EltaToApiEsp32._currentMachineWifi);

                // [ESP410]: the networks the machine sees, for frmConfig's list
                SerialMsgInterpreter.InterpretMsg("{\"ap_list\":[{\"ssid\":\"Oficina\",\"signal\":\"86\",\"is_protected\":\"1\"}]}");
                Assert.Equal("Oficina", Program.UsbWifiList.Value.ap_list.Single().ssid);
            }
            finally
            {
                // Resets the USB machine and the machine info, which the connection tests below
                // wait on.
                EltaToApiEsp32._currentMachineUsb = EltaToApiEsp32.DueMachine.none;
                TelraVik.MachineInfo = new TeldeNia.Dtos.MachineInfoEsp32.MachineInfo();
            }
        }

        [Fact]
        public void SelmeVioStreamsTheFileOverUsbWithProgress()
        {
            Connect();
            try
            {
                // after connecting, [ESP571] gives the machine and its travel, which the position check reads
                Until(() => TelraVik.MachineInfo.maxTravelX == 600 && EltaToApiEsp32.CurrentMachine() == EltaToApiEsp32.DueMachine.flow_2_0);
                // X runs from 10 to 49, and Y alternates between -10 and -20 through i % 2 * 10.
                // The last move, i = 39, ends at X49 Y-20.
                var moves = Enumerable.Range(0, 40).Select(i => "G1 X" + (10 + i) + " Y-" + (10 + i % 2 * 10) + " F3000");
                // The stub's work offset is read before the job, so the expected machine position
                // is the last move plus WCO.
                var wco = MachineState()["wco"].Select(v => (float)v).ToArray();
                // The frame header line gives the job's bounds, matching the moves below.
                string path = GcodeFile(new[] { "; Frame Total: X0=10 Y0=-10 X1=49 Y1=-20", "G90" }.Concat(moves).ToArray());

                TeldeNia.Utils.File.UploadAndRunFileUsbOrWebAsync(path, true);

                // Progress above zero together with "Trabalhando" shows the stream has started.
                Until(() => Program.PrintProgress > 0 && Program.FlowState == "Trabalhando");
                // Done only when the core has stopped streaming and the stub itself reports Idle.
                Until(() => !FlowUsbConnection.Core.Running && (string)MachineState()["state"] == "Idle");
                var mpos = MachineState()["mpos"].Select(v => (float)v).ToArray();
                // Compares to two decimal places: X 49 and Y -20 in work coordinates, shifted by
                // the stub's offset.
                Assert.Equal(49 + wco[0], mpos[0], 2);
                Assert.Equal(-20 + wco[1], mpos[1], 2);
                Assert.Equal(100, FlowUsbConnection.Core.Progress);
                // The core's work position follows the stub's status reports, so it is waited for
                // and not read at once.
                Until(() => Math.Abs(FlowUsbConnection.Core.WorkPosition.X - 49) < 0.01);
            }
            finally
            {
                Disconnect();
            }
        }

        [Fact]
        public void PausesResumesAndCancelsAStreamedJob()
        {
            Connect();
            try
            {
                Until(() => TelraVik.MachineInfo.maxTravelX == 600);
                // Each 195 mm G1 at F600 mm/min takes about 19.5 s, long enough to pause, resume
                // and cancel in the middle of a move.
                string path = GcodeFile("; Frame Total: X0=5 Y0=-5 X1=200 Y1=-5", "G90", "G0 X5 Y-5", "G1 X200 F600", "G1 X5 F600");
                TeldeNia.Utils.File.UploadAndRunFileUsbOrWebAsync(path, true);
                // The stub's own state shows the job is running before the pause is sent.
                Until(() => (string)MachineState()["state"] == "Run");

                EltaToApiEsp32.PausePrint();
                // Both sides must agree: the stub holds and the program shows "Pausado".
                Until(() => (string)MachineState()["state"] == "Hold:0" && Program.FlowState == "Pausado");
                EltaToApiEsp32.Resume();
                Until(() => (string)MachineState()["state"] == "Run");

                // After a cancel the stub goes back to Idle and the core stops streaming.
                EltaToApiEsp32.CancelPrint();
                Until(() => (string)MachineState()["state"] == "Idle");
                Assert.False(FlowUsbConnection.Core.Running);
            }
            finally
            {
                Disconnect();
            }
        }

        [Fact]
        public void UploadsByXModemStoresTheWholeFileAndRunsIt()
        {
            Connect();
            // Saved so the finally block can restore the name this test changes.
            string fileName = Program.FileName;
            try
            {
                // two 1K blocks and a short tail, which goes in a 128-byte block
                var text = new StringBuilder("; " + Guid.NewGuid() + "\nG90\n");
                // Stops at 2100 characters or more, which gives two full 1024-byte blocks and a
                // tail.
                for (int i = 0; text.Length < 2100; i++)
                    text.Append("G1 X" + (10 + i % 20) + " Y-" + (10 + i % 7) + " F6000\n");
                string path = GcodeFile(text.ToString().TrimEnd('\n'));
                // Program.FileName names the file on the machine as usb-xmodem.g, which the stub's
                // file route is asked for below.
                Program.FileName = "usb-xmodem";

                // Called without the second argument, unlike the streaming tests; this test
                // expects the whole file to arrive on the machine's storage.
                TeldeNia.Utils.File.UploadAndRunFileUsbOrWebAsync(path);

                Until(() =>
                {
                    // The stored file must equal the text exactly; the stub answers with an error,
                    // seen here as WebException, until the file exists.
                    try { return new WebClient().DownloadString("http://127.0.0.1/_stub/file?name=usb-xmodem.g") == text.ToString(); }
                    catch (WebException) { return false; }
                });
                // the USB scan connects again, and the file runs from the machine's card
                Until(() =>
                {
                    // Each try rescans the USB ports, since the transfer leaves the program
                    // disconnected until a scan finds the machine again.
                    FlowUsbConnection.FindFlowOnUsb();
                    return FlowUsbConnection.UsbFound;
                });
                // The stub's job names the uploaded file once it runs from the card.
                Until(() => MachineState()["job"].ToString().Contains("\"usb-xmodem.g\""));
            }
            finally
            {
                Program.FileName = fileName;
                // Cancels the job started from the card, so the stub is idle for the next test.
                EltaToApiEsp32.CancelPrint();
                Disconnect();
            }
        }

        /// <summary>A pseudo-terminal pair: the program opens one end, the test plays the machine on the other.</summary>
        class PtyPair : IDisposable
        {
            /// <summary>
            /// A new folder for each pair, so parallel or leftover links do not clash.
            /// </summary>
            readonly string _dir = Path.Combine(Path.GetTempPath(), "usb-pair-" + Guid.NewGuid().ToString("N"));
            readonly Process _socat;
            public readonly SerialPort Machine;
            public string Program => Path.Combine(_dir, "program");

            public PtyPair()
            {
                Directory.CreateDirectory(_dir);
                // socat makes two linked pseudo-terminals in raw mode with symlinks at "program"
                // and "machine"; bytes written to one come out of the other.
                _socat = Process.Start(new ProcessStartInfo("socat", "PTY,link=" + Program + ",rawer PTY,link=" + Path.Combine(_dir, "machine") + ",rawer") { UseShellExecute = false });
                // socat creates the links after it starts, so this waits up to 5 s for the machine
                // link.
                for (int i = 0; i < 50 && !File.Exists(Path.Combine(_dir, "machine")); i++)
                    Thread.Sleep(100);
                // Both ends use 230400 baud; the 5 s read timeout keeps the machine thread from
                // blocking forever.
                Machine = new SerialPort(Path.Combine(_dir, "machine"), 230400) { ReadTimeout = 5000 };
                try
                {
                    Machine.Open();
                }
                catch (Exception)
                {
                    // A throwing constructor means Dispose is never called, so socat is killed
                    // here before rethrowing.
                    _socat.Kill();
                    throw;
                }
            }

            public void Dispose()
            {
                // The machine end is closed first, then socat is killed, which removes both
                // pseudo-terminals.
                Machine.Close();
                _socat.Kill();
            }
        }

        [Fact]
        public void APortWithNoAnswerIsNotFoundAndAStreamWaitsForOk()
        {
            Windows();
            using (var pair = new PtyPair())
            {
                // nothing answers at either rate: not found, and the port is closed again
                FlowUsbConnection.ConnectToUsbPort(pair.Program, true);
                Assert.False(FlowUsbConnection.UsbFound);
                Assert.Equal(GrblCore.MacStatus.NotConnected, FlowUsbConnection.Core.MachineStatus);

                // with no "ok", only the lines that fit in the machine's 127-byte buffer go out (4 of 26 bytes)
                var core = FlowUsbConnection.Core;
                // The core is configured and opened directly on the silent port, skipping the
                // check that failed above.
                core.Configure(TeldeNia.ComWrapper.WrapperType.UsbSerial, pair.Program, 230400);
                Assert.True(core.OpenComDue());
                try
                {
                    // Each line is 25 characters plus a newline, 26 bytes. Four make 104 bytes and
                    // a fifth would make 130, over the 127-byte buffer, so four go out before an
                    // "ok" is needed.
                    core.OpenFile(_toolbar, GcodeFile(Enumerable.Repeat("G1 X10.000 Y-10.000 F3000", 20).ToArray()));
                    core.RunProgram(_toolbar);
                    // a command gets no reply in its time
                    Assert.Equal("", FlowUsbConnection.SendCommand("$$", 500));
                    // The '?' status polls are removed first, since they are sent outside the line
                    // stream.
                    var sent = pair.Machine.ReadExisting().Replace("?", "").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    Assert.Equal(Enumerable.Repeat("G1 X10.000 Y-10.000 F3000", 4).Concat(new[] { "$$" }), sent);
                    // The core still counts as running while it waits for an "ok" that never
                    // comes.
                    Assert.True(core.Running);
                }
                finally
                {
                    // Closes the port in all cases, so the pair can be disposed.
                    core.CloseCom(true);
                }
            }
        }

        [Fact]
        public void ATransferTheMachineCancelsEndsAsCancelled()
        {
            Windows();
            using (var pair = new PtyPair())
            using (var port = new SerialPort(pair.Program, 230400) { ReadTimeout = 1000 })
            {
                // The program's end of the pair, opened here and given straight to
                // XModemFileTransfer.
                port.Open();
                // the machine: ready, asks for 1K blocks, then cancels after the first one
                var machine = new Thread(() =>
                {
                    // Skips lines until the [ESP775] command naming the file, built from
                    // Program.FileName plus ".g".
                    while (!pair.Machine.ReadLine().StartsWith("[ESP775]usb-cancel.g")) { }
                    pair.Machine.Write("[MSG:Ready to transfer file]\r\n");
                    Thread.Sleep(200);
                    // "C" is how an XModem receiver asks for blocks with a CRC.
                    pair.Machine.Write("C");
                    // 1029 bytes is one XModem-1K block: start byte, block number, its complement,
                    // 1024 data bytes and a 2-byte CRC.
                    for (int i = 0; i < 1029; i++)
                        pair.Machine.ReadByte();
                    // Two CAN bytes (0x18) cancel an XModem transfer from the receiving side.
                    pair.Machine.Write(new byte[] { 0x18, 0x18 }, 0, 2);
                }) { IsBackground = true };
                machine.Start();
                string fileName = Program.FileName;
                Program.FileName = "usb-cancel";
                try
                {
                    // 3000 bytes need more than one 1K block, so the cancel arrives mid-transfer;
                    // the call returns true and the cancel is checked on the label.
                    Assert.True(new XModemFileTransfer(port).SendFile(GcodeFile(new string('G', 3000)), false));
                }
                finally
                {
                    Program.FileName = fileName;
                }
                // The label is read on the progress form's own thread through Invoke.
                Assert.Equal("Envio de arquivo G-Code cancelado.", (string)_progress.Invoke(new Func<string>(() => _progress.Controls.Find("lblStatus", true).Single().Text)));
            }
        }

        [Fact]
        public void AReadyMessageThatComesInTwoReadsStartsTheTransfer()
        {
            Windows();
            using (var pair = new PtyPair())
            using (var port = new SerialPort(pair.Program, 230400) { ReadTimeout = 1000 })
            {
                port.Open();
                // the machine: the ready message in two pieces, then it cancels
                var machine = new Thread(() =>
                {
                    while (!pair.Machine.ReadLine().StartsWith("[ESP775]usb-split.g")) { }
                    // The ready message comes in two writes 300 ms apart, so the sender must join
                    // both reads before it sees the full text.
                    pair.Machine.Write("[MSG:Ready to ");
                    Thread.Sleep(300);
                    pair.Machine.Write("transfer file]\r\n");
                    Thread.Sleep(200);
                    // After the ready message the machine cancels at once, so the transfer ends
                    // without any block being read.
                    pair.Machine.Write(new byte[] { 0x18, 0x18 }, 0, 2);
                }) { IsBackground = true };
                machine.Start();
                string fileName = Program.FileName;
                Program.FileName = "usb-split";
                try
                {
                    // A one-line file is enough, since only the start of the transfer is under
                    // test.
                    Assert.True(new XModemFileTransfer(port).SendFile(GcodeFile("G90"), false));
                }
                finally
                {
                    Program.FileName = fileName;
                }
            }
        }
    }
}
