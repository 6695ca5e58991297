using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using TeldeNia;
using TeldeNia.Globals;
using TeldeNia.Services;
using TeldeNia.Utils;
using Xunit;
using static Tests.Stands;

namespace Tests
{
    /// <summary>
    /// The machine actions of the workspace, the settings and the sensors window, through EltaToApiEsp32
    /// against the machine stand-in on 127.0.0.1; each effect is read back from the stand-in's state.
    /// </summary>
    public class ActionsTests
    {
        const string MachineIp = "127.0.0.1";
        static readonly string Circle = Path.Combine(Stands.Bin, "..", "..", "..", "..", "TeldeNia", "GCodeFiles", "teste_circulo.g");

        /// <summary>The toolbar, the settings (the machine's terminal), the upload progress window and the USB core on a UI thread, as Program.Main has them.</summary>
        static void Windows()
        {
            if (Program.fMain == null || Program.fSvgConverterProgress == null)
            {
                Stands.UiThread(() =>
                {
                    Directory.CreateDirectory(Path.GetTempPath() + "EltaToFiles");
                    if (TelraVik.DueConfiguration == null)
                        TelraVik.DueConfiguration = new DueConfiguration();
                    if (Program.fMain == null)
                        Program.fMain = new frmToolbar();
                    if (Program.fConfig == null)
                        Program.fConfig = new frmConfig();
                    Program.fSvgConverterProgress = new TeldeNia.DialogForms.frmSvgConverterProgress();
                    if (FlowUsbConnection.Core == null)
                        FlowUsbConnection.Core = new TeldeNia.LaserGRBL.GrblCore(Program.fMain);
                    var handles = new[] { Program.fMain.Handle, Program.fConfig.Handle, Program.fSvgConverterProgress.Handle };
                });
            }
            TelraVik.DueConfiguration.Values.SearchUsb = false;
        }

        /// <summary>Connects over Wi-Fi and waits for the machine's state and travel ($130/$131) to arrive.</summary>
        internal static void Connect()
        {
            Stands.Machine();
            Windows();
            MachineState("lid=closed&alarm=0&speed=1");
            Assert.True(EltaToApiEsp32.TestConnection(MachineIp).Result);
            // The last test's WebSocket loop notices its disconnection within its one-second poll and then clears
            // Ip and Connected, which would undo a connection made before; a state it left does not count either.
            Thread.Sleep(1500);
            Program.FlowState = "";
            EltaToApiEsp32.SetConnected(MachineIp);
            Until(() => Program.FlowState == "Operacional" && EltaToApiEsp32.Frame(new[] { 0f, 0f, 599f, 10f }, true) == null);
        }

        /// <summary>Full speed again, disconnected, and a job still on the machine reset.</summary>
        internal static void Release()
        {
            MachineState("speed=1");
            EltaToApiEsp32.SetDisconnected();
            if (MachineState()["job"].Type != JTokenType.Null)
                new WebClient().DownloadString("http://" + MachineIp + "/command?commandText=%18");
        }

        /// <summary>GCodePostProcessing is internal to the program.</summary>
        static object PostProcessing(string method, params object[] args)
        {
            return typeof(Program).Assembly.GetType("TeldeNia.SVGConverter.GCodePostProcessing").GetMethod(method).Invoke(null, args);
        }

        static float[] WPos() => MachineState()["wpos"].Select(v => (float)v).ToArray();

        [Fact]
        public void SelmeVioUploadsAndRunsThenPausesResumesAndCancels()
        {
            Connect();
            try
            {
                MachineState("speed=0.05");
                // SelmeVio! with every layer on: post-processing, upload, and the run on the next WebSocket frame
                PostProcessing("SetNewGCodeFromFile", Circle);
                Assert.True((bool)PostProcessing("ProcessGCode", true, true, true, 1, 1, 1));
                var gcode = Path.Combine(Path.GetTempPath() + "EltaToFiles", Program.FileName + ".g");
                TeldeNia.Utils.File.UploadAndRunFileUsbOrWebAsync(gcode, true, "");
                Until(() => Program.FlowState == "Trabalhando");
                Assert.Contains("G1 X10.005 Y-30.472", new WebClient().DownloadString("http://" + MachineIp + "/_stub/file?name=ultimo.g"));

                EltaToApiEsp32.PausePrint();
                Until(() => Program.FlowState == "Pausado");
                EltaToApiEsp32.Resume();
                Until(() => Program.FlowState == "Trabalhando");
                // "Cancelar" (also the lid and sensor warnings' button)
                EltaToApiEsp32.CancelPrint();
                Until(() => Program.FlowState == "Operacional" && MachineState()["job"].Type == JTokenType.Null);
            }
            finally
            {
                Release();
            }
        }

        [Fact]
        public void FrameRunsInsideTheTravelAndNothingIsSentPastIt()
        {
            Connect();
            try
            {
                MachineState("mpos=100,-100,0");
                EltaToApiEsp32.SetaInicio();
                var before = WPos();
                // 2 mm inside the 600 x 300 travel of a Flow 2.0: nothing sent, and the workspace shows its message
                Assert.Null(EltaToApiEsp32.Frame(new[] { 10f, 10f, 599f, 50f }));
                Assert.Null(EltaToApiEsp32.Frame(new[] { 10f, 10f, 50f, 299f }));
                Thread.Sleep(500);
                Assert.Equal(before, WPos());

                Assert.Equal("[ESP570]X0=10 Y0=-10 X1=50 Y1=-50", EltaToApiEsp32.Frame(new[] { 10f, 10f, 50f, 50f }));
                // the head goes round the frame and back
                Until(() => Program.FlowState == "Movimentando");
                Until(() => Program.FlowState == "Operacional");
                Assert.Equal(before, WPos());

                // fractional corners on a system that writes a decimal comma still go with points
                var culture = Thread.CurrentThread.CurrentCulture;
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
                try
                {
                    Assert.Equal("[ESP570]X0=10.5 Y0=-10 X1=50 Y1=-50.25", EltaToApiEsp32.Frame(new[] { 10.5f, 10f, 50f, 50.25f }, true));
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = culture;
                }
            }
            finally
            {
                EltaToApiEsp32.SetDisconnected();
            }
        }

        [Fact]
        public void TheMachineTestPagesFrameTestFramesTheCircleAsSoonAsItsWorkspaceOpens()
        {
            Connect();
            string cwd = Environment.CurrentDirectory;
            try
            {
                MachineState("mpos=100,-100,0");
                EltaToApiEsp32.SetaInicio();
                // the machine tests read GCodeFiles\teste_circulo.g from the working directory
                Environment.CurrentDirectory = Stands.Bin;
                var test = new TeldeNia.MachineTests.TestFrame();
                Program.fMain.Invoke(new Action(() => frmMachineTests.RunTest(test, question => true)));
                // the frame of the circle (X 10..50, widened by the overscan) reaches its far side
                Until(() => WPos()[0] >= 50);
                Until(() => Program.FlowState == "Operacional");
                Assert.Equal("Passou", test.GetResult());
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
                EltaToApiEsp32.SetDisconnected();
            }
        }

        [Fact]
        public void UploadOnlyStoresTheFileWithoutRunningIt()
        {
            Connect();
            try
            {
                MachineState("speed=0.05");
                // the workspace's Upload (frmFileName) with the name the user typed
                TeldeNia.Utils.File.UploadFileUsbOrWebAsync(Circle, "so_upload.g");
                Until(() => new WebClient().DownloadString("http://" + MachineIp + "/upload?path=/").Contains("so_upload.g")
                    && !(bool)Program.fMain.Invoke(new Func<bool>(() => Program.fSvgConverterProgress.Visible)));
                // a run would be handed to the next WebSocket frame, or already be on the machine
                Assert.Equal("", typeof(Program).Assembly.GetType("TeldeNia.Services.FlowWebSocket").GetField("_runFileBuffer").GetValue(null));
                Assert.Equal(JTokenType.Null, MachineState()["job"].Type);
            }
            finally
            {
                Release();
            }
            // with no machine to answer, the listing is the empty default
            Assert.NotNull(EltaToApiEsp32.ListSDFiles());
        }

        [Fact]
        public void CentreSetOriginAndMotorLock()
        {
            Connect();
            try
            {
                // set origin: the work position becomes 0,0
                EltaToApiEsp32.SetaInicio();
                Until(() => Math.Abs(Program.FlowPosition.x) < 0.01 && Math.Abs(Program.FlowPosition.y) < 0.01);
                // centre of a 10..50 x 20..40 drawing, Y negated
                EltaToApiEsp32.MoveAbsolutePosition(30, -30, 0);
                Until(() => Math.Abs(Program.FlowPosition.x - 30) < 0.01 && Math.Abs(Program.FlowPosition.y + 30) < 0.01);
                // lock the motors, then the two jogs that cancel out
                EltaToApiEsp32.MotorsLockUnlock(true);
                EltaToApiEsp32.SendJogCommand(0.1f, 0.1f);
                EltaToApiEsp32.SendJogCommand(-0.1f, -0.1f);
                Until(() => (string)MachineState()["settings"]["$1"] == "255" && Program.FlowState == "Operacional");
                Assert.True(Math.Abs(Program.FlowPosition.x - 30) < 0.01);
                EltaToApiEsp32.MotorsLockUnlock(false);
                Until(() => (string)MachineState()["settings"]["$1"] == "250");
            }
            finally
            {
                EltaToApiEsp32.SetDisconnected();
            }
        }

        [Fact]
        public void ActuatorsSwitchOnAndOff()
        {
            Connect();
            try
            {
                EltaToApiEsp32.MistOn();
                EltaToApiEsp32.FloodOn(85);
                Until(() => (bool)MachineState()["actuators"]["pump"] && (bool)MachineState()["actuators"]["mist"]
                    && (bool)MachineState()["actuators"]["flood"] && (int)MachineState()["actuators"]["coolerPwmJob"] == 85);
                EltaToApiEsp32.MistOff();
                EltaToApiEsp32.FloodOff(35);
                Until(() => !(bool)MachineState()["actuators"]["pump"] && !(bool)MachineState()["actuators"]["mist"]
                    && !(bool)MachineState()["actuators"]["flood"] && (int)MachineState()["actuators"]["coolerPwmIdle"] == 35);
                // the sensors window shows the readings of the status report
                MachineState("therm=41.5&flowrate=60");
                Until(() => Program.FlowSensors.therm == 41.5f && Program.FlowSensors.flowrate == 60f);
            }
            finally
            {
                MachineState("therm=25&flowrate=100");
                EltaToApiEsp32.SetDisconnected();
            }
        }

        [Fact]
        public void ConfigurationTogglesAndRotaryAxis()
        {
            Connect();
            try
            {
                EltaToApiEsp32.DesativarSoftLimit();
                EltaToApiEsp32.DesativarPortaFrontal();
                EltaToApiEsp32.AtivarHomingAutomatico();
                EltaToApiEsp32.ToggleThermSensor(false);
                // 50 mm diameter: 3200 / (π·50)
                EltaToApiEsp32.Change102(((float)(3200 / (Math.PI * 50))).ToString());
                Until(() => (string)MachineState()["settings"]["$20"] == "0" && (string)MachineState()["settings"]["$50"] == "0"
                    && (string)MachineState()["settings"]["$51"] == "1" && !(bool)MachineState()["sensors"]["thermOn"]
                    && (string)MachineState()["settings"]["$102"] == "20.37183");
                // the machine info the toggles take their direction from
                EltaToApiEsp32.GetMachineInfo();
                Assert.False(TelraVik.MachineInfo.softLimitsEnabled);
                Assert.False(TelraVik.MachineInfo.frontDoorEnabled);
                Assert.True(TelraVik.MachineInfo.automaticHomingEnabled);
            }
            finally
            {
                EltaToApiEsp32.AtivarSoftLimit();
                EltaToApiEsp32.AtivarPortaFrontal();
                EltaToApiEsp32.DesativarHomingAutomatico();
                EltaToApiEsp32.ToggleThermSensor(true);
                EltaToApiEsp32.Change102("80");
                EltaToApiEsp32.SetDisconnected();
            }
        }

        /// <summary>
        /// Runs a handler of the settings on their UI thread, accepts the message box it opens and
        /// returns the box's text.
        /// </summary>
        static string Answered(string handler)
        {
            var config = Program.fConfig;
            config.BeginInvoke((Action)(() => typeof(frmConfig).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(config, new object[] { null, EventArgs.Empty })));
            Form box = null;
            Until(() => (box = (Form)config.Invoke(new Func<Form>(() => Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible)))) != null);
            string text = AdminTests.Field<string>(box, "msgbox_text");
            config.Invoke((Action)(() => box.DialogResult = DialogResult.OK));
            return text;
        }

        [Fact]
        public void AnEmptyOrMistypedDiameterIsRefusedAndTheStoredOneKept()
        {
            Connect();
            try
            {
                TelraVik.DueConfiguration.Values.RotaryAxisDiameter = "50";
                var diameter = AdminTests.Field<TextBox>(Program.fConfig, "txtDiametro");
                foreach (var typed in new[] { "", "5O" })
                {
                    Program.fConfig.Invoke((Action)(() => diameter.Text = typed));
                    Assert.StartsWith("Não foi possivel aplicar configuração", Answered("bPronto_Click"));
                    Assert.Equal("50", TelraVik.DueConfiguration.Values.RotaryAxisDiameter);
                }

                // a diameter applied where the culture writes a decimal comma shows its circumference
                // (the handler runs in the test thread's culture)
                var culture = Thread.CurrentThread.CurrentCulture;
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
                try
                {
                    Program.fConfig.Invoke((Action)(() => diameter.Text = "12,5"));
                    Assert.StartsWith("Valores do diâmetro (12.5 mm)", Answered("bPronto_Click"));
                    var circumference = AdminTests.Field<TextBox>(Program.fConfig, "txtCircunferencia");
                    Until(() => (string)Program.fConfig.Invoke(new Func<string>(() => circumference.Text)) == "39.26991");
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = culture;
                }
            }
            finally
            {
                EltaToApiEsp32.SetDisconnected();
            }
        }

        [Fact]
        public void TheSensorsToggleInTestingModeSendsNothing()
        {
            Stands.Machine();
            Windows();
            Assert.Equal("Connected", FlowUsbConnection.ConnectToUsbPort("/dev/ttyUSB0", true));
            try
            {
                Assert.Equal("¢", EltaToApiEsp32.SensorsOnOff(true));
                Thread.Sleep(500);
                Assert.True((bool)MachineState()["sensors"]["on"]);
            }
            finally
            {
                FlowUsbConnection.PortDisconnect();
                FlowUsbConnection.UsbFound = false;
                if (!(bool)MachineState()["sensors"]["on"])
                    new WebClient().DownloadString("http://" + MachineIp + "/command?commandText=%c2%a2");
            }
        }

        [Fact]
        public void AFirmwareWriteThatCannotStartGivesTheButtonAndTheUsbBack()
        {
            Windows();
            var config = Program.fConfig;
            var flash = AdminTests.Field<Button>(config, "bGravarFirmware");
            // the tests' path has no cmd.exe, so the writer cannot be started
            config.Invoke((Action)(() => typeof(frmConfig).GetMethod("IniciarGravacao", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(config, new object[] { EltaToApiEsp32.DueMachine.flow_2_0 })));
            Assert.False(flash.Enabled);
            Until(() => flash.Enabled && FlowUsbConnection.Enabled && !FlowUsbConnection.UpdatingFirmware);
            Assert.NotEqual("", AdminTests.Field<Label>(config, "lblStatusGravacao").Text);
        }

        [Fact]
        public void WifiScanJoinForgetAndRename()
        {
            Connect();
            try
            {
                var list = EltaToApiEsp32.GetApList();
                Assert.NotEmpty(list.ap_list);
                Assert.All(list.ap_list, ap => int.Parse(ap.signal));

                EltaToApiEsp32.ConnectWifi(list.ap_list[0].ssid, "segredo123");
                Until(() => (string)MachineState()["wifi"]["activeMode"] == "STA" && (string)MachineState()["wifi"]["activeSsid"] == list.ap_list[0].ssid);
                // the machine restarted on the network: connect again, as the user does
                EltaToApiEsp32.SetDisconnected();
                Connect();
                EltaToApiEsp32.ConnectAp();
                Until(() => (string)MachineState()["wifi"]["activeMode"] == "AP");
                // frmConfigIntern: rename the access point
                EltaToApiEsp32.SetDisconnected();
                Connect();
                EltaToApiEsp32.PostRenameAp("0042");
                Until(() => (string)MachineState()["wifi"]["activeApName"] == "Due-Flow-2.00042");
            }
            finally
            {
                EltaToApiEsp32.SetDisconnected();
                foreach (var command in new[] { "[ESP110]AP", "[ESP105]Due-Flow-2.0-0001" })
                    new WebClient().DownloadString("http://" + MachineIp + "/command?commandText=" + Uri.EscapeDataString(command));
            }
        }

        [Fact]
        public void CameraWifiFileIsWrittenToTheDrive()
        {
            // frmConfig hands the dialog <drive root>/wpa_supplicant.conf; a folder stands for the drive
            var drive = Path.Combine(Path.GetTempPath(), "camera-drive");
            Directory.CreateDirectory(drive);
            var file = Path.Combine(drive, "wpa_supplicant.conf");
            System.IO.File.Delete(file);
            var form = new frmWifiConfig("Casa", true, file);
            form.Controls.Find("txtPsk", true)[0].Text = "segredo123";
            typeof(frmWifiConfig).GetMethod("btnAplicar_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(form, new object[] { null, EventArgs.Empty });
            Assert.Equal(DialogResult.Yes, form.DialogResult);
            var text = System.IO.File.ReadAllText(file);
            // wpa_supplicant reads key=value with no spaces and quoted network names and passwords
            Assert.Contains("update_config=1\nctrl_interface=/var/run/wpa_supplicant\nnetwork={\n", text);
            Assert.Contains("scan_ssid=1\n   ssid=\"Casa\"\n   psk=\"segredo123\"\n}", text);
        }

        [Fact]
        public void LayersAndPassesShapeTheJob()
        {
            Windows();
            PostProcessing("SetNewGCode",
                ";***** Nome Camada: Corte *****\n;***** Modo: Corte *****\nG1 X1 Y-1\n" +
                ";***** Nome Camada: Contorno *****\n;***** Modo: Contorno *****\nG1 X2 Y-2\n" +
                ";***** Nome Camada: Preenchimento *****\n;***** Modo: Preenchimento *****\nG1 X3 Y-3\n");
            var gcode = Path.Combine(Path.GetTempPath() + "EltaToFiles", Program.FileName + ".g");

            // cutting off, contour twice, fill three times
            Assert.True((bool)PostProcessing("ProcessGCode", false, true, true, 1, 2, 3));
            var text = System.IO.File.ReadAllText(gcode);
            Assert.DoesNotContain("G1 X1 Y-1", text);
            Assert.Equal(2, Regex.Matches(text, "G1 X2 Y-2").Count);
            Assert.Equal(3, Regex.Matches(text, "G1 X3 Y-3").Count);
            Assert.StartsWith("; Frame", text);

            // each run starts again from the whole drawing
            Assert.True((bool)PostProcessing("ProcessGCode", true, true, true, 1, 1, 1));
            text = System.IO.File.ReadAllText(gcode);
            Assert.Equal(1, Regex.Matches(text, "G1 X1 Y-1").Count);
        }

        [Fact]
        public void TilesAreSpacedByTheDrawingAndTheOffsets()
        {
            Windows();
            // tiles made with the rotary axis on advance in Z; with it off again, in Y
            Program.EixoRotativo = true;
            PostProcessing("SetNewGCode", "G0 X0 Z0\nG1 X30 Z-20\n");
            PostProcessing("ReplicateGCodeTile", 2, 2, 2f, -3f, false);
            Program.EixoRotativo = false;
            // a 30 x 20 drawing, 2 x 2 tiles, spacing 2 (columns) and 3 (rows), as frmWorkspaceReplicateTile passes them
            PostProcessing("SetNewGCode", "G0 X0 Y0\nG1 X30 Y-20\n");
            PostProcessing("ReplicateGCodeTile", 2, 2, 2f, -3f, false);
            var text = System.IO.File.ReadAllText(Path.Combine(Path.GetTempPath() + "EltaToFiles", Program.FileName + ".g"));
            var moves = Regex.Matches(text, @"G1X(\S+)Y(\S+)").Cast<Match>().Select(m => m.Groups[1].Value + "," + m.Groups[2].Value).ToArray();
            Assert.Equal(new[] { "30,-20", "62,-20", "30,-43", "62,-43" }, moves);

            // a comment after a move's coordinates is no part of the drawing's size
            PostProcessing("SetNewGCode", "G0 X0 Y0\nG1 X30 Y-20 ; canto\n");
            PostProcessing("ReplicateGCodeTile", 2, 2, 2f, -3f, false);
            text = System.IO.File.ReadAllText(Path.Combine(Path.GetTempPath() + "EltaToFiles", Program.FileName + ".g"));
            Assert.Equal(moves, Regex.Matches(text, @"G1X(\S+)Y(\S+)").Cast<Match>().Select(m => m.Groups[1].Value + "," + m.Groups[2].Value));
        }

        [Fact]
        public void TilesAreNotMadeWithABlankSpacingAndAFailedTilingIsTold()
        {
            Windows();
            Func<Func<object>, object> onUi = read => Program.fMain.Invoke(read);
            Func<string> answer = () =>
            {
                Form box = null;
                Until(() => (box = (Form)onUi(() => Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Text == "Erro" && f.Visible))) != null);
                onUi(() => { box.Close(); return 0; });
                return AdminTests.Field<string>(box, "msgbox_text");
            };
            var form = (frmWorkspaceReplicateTile)onUi(() => { var f = new frmWorkspaceReplicateTile(); f.Show(); return f; });
            var confirm = AdminTests.Field<DevExpress.XtraEditors.SimpleButton>(form, "btnConfirmar");
            Action click = () => typeof(frmWorkspaceReplicateTile).GetMethod("btnConfirmar_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(form, new object[] { null, EventArgs.Empty });
            var spacing = AdminTests.Field<DevExpress.XtraEditors.SpinEdit>(form, "spinEspacoLinhas");

            // a cleared spacing is told of and nothing starts
            onUi(() => spacing.Text = "");
            IAsyncResult clicked = Program.fMain.BeginInvoke(click);
            Assert.Equal("Parâmetros inválidos", answer());
            Until(() => clicked.IsCompleted);
            Assert.True((bool)onUi(() => confirm.Enabled));

            // a move the tiling cannot read (a Z word) is told of, not shown as tiled
            PostProcessing("SetNewGCode", "G0 X0 Y0\nG1 X30 Y-20 Z0\n");
            onUi(() => spacing.Text = "2");
            Program.fMain.BeginInvoke(click);
            Assert.StartsWith("Erro ao replicar", answer());
        }
    }
}
