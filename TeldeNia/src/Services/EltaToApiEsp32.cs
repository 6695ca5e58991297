/*
 * Sends commands to an ESP32-based laser machine and reads its replies. Each action builds a
 * GRBL-style or bracketed command string and passes it to SendCommandHttpOrUsb. That method uses
 * the USB link when one is found, and otherwise an HTTP GET on the machine's /command endpoint at
 * Ip. The static fields Connected, Ip, _currentMachineUsb and _currentMachineWifi are shared by
 * every call; SetConnected and SetDisconnected change them, and CurrentMachine reads them to pick
 * model-specific command variants. Methods with a testing flag return the built string without
 * sending it, and G-code files go out as a multipart POST to /upload with progress shown on a
 * form.
 */
using TeldeNia.Dtos;
using static TeldeNia.Dtos.Connection;
using static TeldeNia.Dtos.EltaTo;
using static TeldeNia.Dtos.GcodeFilesEsp32;
using TeldeNia.Dtos.LoadConfiguration;
using static TeldeNia.Dtos.MachineInfoEsp32;
using static TeldeNia.Dtos.SensorsEsp32;
using static TeldeNia.Dtos.ConnectionEsp32;
using static TeldeNia.Dtos.Vision;
using TeldeNia.LaserGRBL;
using TeldeNia.Utils;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Handlers;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace TeldeNia.Services
{
    /// <summary>
    /// Every member is static, so one process holds exactly one machine state and one active link
    /// choice.
    /// </summary>
    public class EltaToApiEsp32
    {
        /// <summary>
        /// Only TestConnection uses this shared client; UploadFileToRemoteUrlAsync declares its own
        /// local client with a progress handler and a longer timeout.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient();
        /// <summary>
        /// Becomes true only through SetConnected and false through SetDisconnected; it gates the
        /// Wi-Fi branch of CurrentMachine and the longer GET timeouts.
        /// </summary>
        public static bool Connected = false;
        public static string ApSsid = "";
        public static string Ip = Properties.Settings.Default.MachineIp;
        public static string FW_Version = "";
        public static string FW_Build = "";
        public static string FW_TargetTelraVikVersion = "";
        /// <summary>
        /// The value none is what CurrentMachine returns when neither link is active;
        /// LaunchProcessTests maps the other values to firmware folders.
        /// </summary>
        public enum DueMachine {
            none,
            flow,
            nxt,
            max,
            flow_display,
            nxt_v2,
            flow_2_0,
            flow_2_0_pro,
            start,
            start_pro
        }
        /// <summary>
        /// These modes are only recorded in Globals by the SetCoolerPointer*Mode methods; the PWM
        /// number sent to the machine is passed separately.
        /// </summary>
        public enum CoolerPointerMode
        {
            high,
            medium,
            low,
            off
        }
        public static FlowApList flowApList = new FlowApList();
        /// <summary>
        /// Query prefix for the command endpoint; SendGetCommand URL-encodes the command after it,
        /// while SendGetCommandEncoded appends it unchanged.
        /// </summary>
        private static string _commandText = "/command?commandText=";
        public static readonly string _targetFirmwareFlow = "1.3a_eltato";
        public static readonly string _targetFirmwareNxt = "1.3a_duenxt";
        public static readonly string _targetFirmwareMax= "1.3a_duemax";
        public static readonly string _targetFirmwareDisplay = "display";
        public static readonly string _targetFirmwareV2 = "_v2";

        public static readonly string _targetFirmwareStart = "1.3a_duestart-2.0";
        public static readonly string _targetFirmwareStartPro = "1.3a_duestart_pro-2.0";

        public static readonly string _targetFirmwareFlow2_0 = "1.3a_flow_2_0";
        public static readonly string _targetFirmwareFlow2Pro = "1.3a_flow_pro_2_0";

        public static readonly string _minimumBuildFlow = "20220106";
        public static readonly string _minimumBuildNxt = "20220316";

        /// <summary>
        /// Cleared by SetDisconnected only when USB is no longer found, so a model detected over
        /// USB survives a Wi-Fi disconnect.
        /// </summary>
        public static DueMachine _currentMachineUsb = DueMachine.none;

        public static DueMachine _currentMachineWifi = DueMachine.none;

        /// <summary>
        /// USB has priority: if USB is found and Connected is also true, the USB model is returned;
        /// with neither, none.
        /// </summary>
        public static DueMachine CurrentMachine()
        {
            if (FlowUsbConnection.UsbFound)
            {
                return _currentMachineUsb;
            }
            else
            if(Connected)
            {
                return _currentMachineWifi;
            }
            else
                return DueMachine.none;
        }

        /// <summary>
        /// Groups both Start variants so Frame can share one branch for their S= power value.
        /// </summary>
        public static bool IsStartMachine(DueMachine machine)
        {
            return machine == DueMachine.start || machine == DueMachine.start_pro;
        }

        /// <summary>
        /// Marks the Wi-Fi link as active for ip unless it already is, or USB is preferred or
        /// present.
        /// </summary>
        public static void SetConnected(string ip)
        {
            if (Connected) //Precisa desse caso pro virar connected=true caso esteja como error dps da display ser detectada
                return;
            else
            {
                // Do not use flow wifi case or auto use usb
                if (Globals.TelraVik.DueConfiguration.Values.SearchUsb && FlowUsbConnection.UsbPriority)
                    return;
                // A found USB device keeps the Wi-Fi link from being marked connected here, which
                // keeps CurrentMachine on the USB model.
                if (FlowUsbConnection.UsbFound)
                    return;
                // Connected and Ip are both set before the web socket loop starts, so whatever the
                // loop reads from them already holds the new address.
                Connected = true;
                Ip = ip;
                FlowWebSocket.ConnectionLoop();
            }
        }
        
        /// <summary>
        /// Clears the Wi-Fi address, AP name and connection flag, and replaces MachineInfo with a
        /// fresh object, dropping travel limits and other data read from the machine.
        /// </summary>
        public static void SetDisconnected(bool loop = false)
        {
            Ip = "";
            ApSsid = "";
            Connected = false;
            Globals.TelraVik.MachineInfo = new MachineInfo();


            // The USB model is kept while USB is still found, so CurrentMachine keeps reporting it
            // after a Wi-Fi drop.
            if (FlowUsbConnection.UsbFound == false)
                _currentMachineUsb = DueMachine.none;
        }

        /// <summary>
        /// Probes ip with a version request whose brackets are already percent-encoded, and returns
        /// true only if DecodeVersionMsg accepts the reply; it does not change Connected or Ip.
        /// </summary>
        public static async Task<bool> TestConnection(string ip)
        {
            try
            {
                // The request is cancelled after 1600 ms, which lands in the catch and gives
                // false, the same as a non-success status or an unreadable reply.
                var cancellationTokenSource = new CancellationTokenSource(1600);
                var response = await httpClient.GetAsync("http://"+ ip + "/command?commandText=%5BESP800%5D",
                    cancellationTokenSource.Token);
                response.EnsureSuccessStatusCode();
                var responseBody = await response.Content.ReadAsStringAsync();
                var result = FlowWebSocket.DecodeVersionMsg(responseBody);

                if (result)
                    return true;
                else
                    return false;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// Synchronous GET that returns the response body, or "" on any exception including
        /// timeouts, so callers treat "" as "no answer".
        /// </summary>
        public static string GetTouchFlowGet(string url, int TimeOut = 1000)
        {
            string sResult = "";
            try
            {
                var request = WebRequest.Create(url);

                // While not connected the timeout drops to 200 ms so that requests to an
                // unreachable address give up quickly; TimeOut is only honoured once Connected is
                // true.
                if(Connected)
                    request.Timeout = TimeOut;
                else
                    request.Timeout = 200;

                request.Method = "GET";
                request.Headers.Clear();
                request.ContentType = "application/json";
                var response = request.GetResponse();
                // Only a 200 OK reply is read; any other status leaves sResult as "".
                if (((HttpWebResponse)response).StatusCode == HttpStatusCode.OK)
                    using (Stream responseStream = response.GetResponseStream())
                        sResult = new StreamReader(responseStream).ReadToEnd();

                response.Close();
            }
            catch
            {
            }
            return sResult;
        }

        /// <summary>
        /// Same request rules as GetTouchFlowGet, but async with a 5000 ms default, and it returns
        /// the status code name (for example "OK") instead of the body.
        /// </summary>
        public async static Task<string> GetTouchFlowGetTestsAsync(string url, int TimeOut = 5000)
        {
            string sResult = "";
            try
            {
                var request = WebRequest.Create(url);

                if (Connected)
                    request.Timeout = TimeOut;
                else
                    request.Timeout = 200;

                request.Method = "GET";
                request.Headers.Clear();
                request.ContentType = "application/json";
                var response = await request.GetResponseAsync();
                sResult = ((HttpWebResponse)response).StatusCode.ToString();
                response.Close();
            }
            catch
            {
            }
            return sResult;
        }

        /// <summary>
        /// URL-encodes the command before appending it; for example "$50=1" becomes "%2450%3d1" and
        /// "[ESP568]" becomes "%5bESP568%5d", so '$', '=' and brackets survive the query string.
        /// </summary>
        private static string SendGetCommand(string command)
        {
            var encoded = System.Web.HttpUtility.UrlEncode(command);
            var queryString = _commandText + encoded;

            string result = "";
            try
            {
                result = GetTouchFlowGet("http://" + Ip + queryString);
                return result;
            }
            catch { return result; }
        }

        /// <summary>
        /// Test counterpart of SendGetCommand; it returns the status name from
        /// GetTouchFlowGetTestsAsync, or "" on failure.
        /// </summary>
        public async static Task<string> SendGetCommandTestsAsync(string command)
        {
            var encoded = System.Web.HttpUtility.UrlEncode(command);
            var queryString = _commandText + encoded;

            string res = "";
            try
            {
                res = await GetTouchFlowGetTestsAsync("http://" + Ip + queryString);
                return res;
            }
            catch { return res; }
        }

        /// <summary>
        /// For commands that are already percent-encoded, such as "%18": the server then receives
        /// the single byte 0x18, whereas UrlEncode would have turned it into the literal text
        /// "%2518".
        /// </summary>
        private static string SendGetCommandEncoded(string encoded)
        {
            var queryString = _commandText + encoded;

            string result = "";
            
            try
            {
                result = GetTouchFlowGet("http://" + Ip + queryString);
                return result;
            }
            catch { return result; }
        }

        /// <summary>
        /// Single routing point for all commands: USB wins whenever it is found, whatever Connected
        /// says, and encoded only affects the HTTP path.
        /// </summary>
        public static string SendCommandHttpOrUsb(string command, bool encoded = false)
        {
            string result;
            // Send over usb if device is connected
            if (FlowUsbConnection.UsbFound)
            {
                // Over USB the command string is passed as given together with 500; the reply
                // becomes the return value.
                result = FlowUsbConnection.SendCommand(command, 500);
            }
            else
                // Normal non-usb send
                if (encoded)
                {
                    result = SendGetCommandEncoded(command);
                }
                else
                {
                    result = SendGetCommand(command);
                }

            return result;
        }

        /// <summary>
        /// Builds "[ESP567]" followed by a power value picked by model: nxt and nxt_v2 use
        /// PotenciaMira, start uses PotenciaMiraStart, start_pro uses PotenciaMiraStartPro, and any
        /// other model uses PotenciaDisparo. For example, a start machine with PotenciaMiraStart 5
        /// gives "[ESP567]5".
        /// </summary>
        public static string DisparoRapidoOuMira(bool testing = false)
        {
            var result = "[ESP567]";

            int miraPotency;

            if (EltaToApiEsp32.CurrentMachine() == EltaToApiEsp32.DueMachine.nxt || EltaToApiEsp32.CurrentMachine() == EltaToApiEsp32.DueMachine.nxt_v2)
                miraPotency = Globals.TelraVik.DueConfiguration.Values.PotenciaMira;
            else if (EltaToApiEsp32.CurrentMachine() == EltaToApiEsp32.DueMachine.start)
                miraPotency = Globals.TelraVik.DueConfiguration.Values.PotenciaMiraStart;
            else if (EltaToApiEsp32.CurrentMachine() == EltaToApiEsp32.DueMachine.start_pro)
                miraPotency = Globals.TelraVik.DueConfiguration.Values.PotenciaMiraStartPro;
            else
                miraPotency = Globals.TelraVik.DueConfiguration.Values.PotenciaDisparo;
            
            // The power is appended with no separator directly after the closing bracket.
            result += miraPotency.ToString();
            if(!testing)
                SendCommandHttpOrUsb(result, false);
            return result;
        }

        public static void SetaInicio()
        {
            SendCommandHttpOrUsb("[ESP568]");
        }

        public static void AtivarPortaFrontal()
        {
            SendCommandHttpOrUsb("$50=1");
        }

        public static void DesativarHomingAutomatico()
        {
            SendCommandHttpOrUsb("$51=0");
        }

        public static void AtivarHomingAutomatico()
        {
            SendCommandHttpOrUsb("$51=1");
        }

        public static void DesativarPortaFrontal()
        {
            SendCommandHttpOrUsb("$50=0");
        }

        public static void AtivarSoftLimit()
        {
            SendCommandHttpOrUsb("$20=1");
        }

        public static void DesativarSoftLimit()
        {
            SendCommandHttpOrUsb("$20=0");
        }
        public static void RetornaInicio()
        {
            SendCommandHttpOrUsb("[ESP569]");
        }

        /// <summary>
        /// Sends a two-corner frame command built from coords, which must hold at least four values
        /// {x0, y0, x1, y1}; it returns null without sending when the far corner exceeds travel.
        /// </summary>
        public static string Frame(float[] coords, bool testing = false)
        {
            // The machine will always shoot two circles.

            //coords expected in the format {x0, y0, x1, y1}
            float x0 = coords[0];
            float y0 = coords[1];
            float x1 = coords[2];
            float y1 = coords[3];

            // To correctly position the laser at the desired coordinates, 
            // it was necessary to modify the Y values. This adjustment is needed because,
            // in the context of Machine, the positive axis direction for Y 
            // is depicted as moving upwards, whereas here it's viewed as moving downwards.
            y0 = -y0;
            y1 = -y1;

            int maxHorizontalTravel, maxVerticalTravel;

            // Over USB the travel limits come from MachineInfo; over Wi-Fi they come from the web
            // socket data.
            if (FlowUsbConnection.UsbFound)
            {
                maxHorizontalTravel = Globals.TelraVik.MachineInfo.maxTravelX;
                maxVerticalTravel = Globals.TelraVik.MachineInfo.maxTravelY;
            }
            else
            {
                maxHorizontalTravel = FlowWebSocket.GetMaxTravelX();
                maxVerticalTravel = FlowWebSocket.GetMaxTravelY();
            }
                

            // A zero or negative limit on either axis skips the bounds check entirely.
            if (maxVerticalTravel > 0 && maxHorizontalTravel > 0)
            {
                // Only the second corner is checked, by absolute value. Flow 2.0 models keep a
                // margin of 2: with maxVerticalTravel 300 and y1 = -299, Abs gives 299 > 298, so
                // the result is null, while other models accept it.
                if(CurrentMachine() == DueMachine.flow_2_0 || CurrentMachine() == DueMachine.flow_2_0_pro)
                {
                    if (Math.Abs(y1) > maxVerticalTravel - 2 || Math.Abs(x1) > maxHorizontalTravel - 2)
                    {
                        return null;
                    }
                }
                else
                {
                    if (Math.Abs(y1) > maxVerticalTravel || Math.Abs(x1) > maxHorizontalTravel)
                    {
                        return null;
                    }
                }
                
            }

            // Layout: with the rotary axis the Y values go out as Z0/Z1; nxt models add S= with
            // PotenciaMira, Start models add S= with their own power, and all others send no S.
            string result = "[ESP570]";

            string miraPotency = Globals.TelraVik.DueConfiguration.Values.PotenciaMira.ToString();

            // Computed for every model but appended only in the Start branches below.
            var miraStartPotency = EltaToApiEsp32.CurrentMachine() == EltaToApiEsp32.DueMachine.start_pro ?
                                    Globals.TelraVik.DueConfiguration.Values.PotenciaMiraStartPro :
                                    Globals.TelraVik.DueConfiguration.Values.PotenciaMiraStart;
            var miraStartPotencyIntoString = miraStartPotency.ToString();

            if (Program.EixoRotativo)
            {
                if (CurrentMachine() == DueMachine.nxt || CurrentMachine() == DueMachine.nxt_v2)
                {
                    result += "X0=" + x0.ToString() + " Z0=" + y0.ToString() + " X1=" + x1.ToString() + " Z1=" + y1.ToString() + " S=" + miraPotency;
                }
                else if (IsStartMachine(CurrentMachine()))
                {
                    result += "X0=" + x0.ToString() + " Z0=" + y0.ToString() + " X1=" + x1.ToString() + " Z1=" + y1.ToString() + " S=" + miraStartPotencyIntoString;
                }
                else
                {
                    result += "X0=" + x0.ToString() + " Z0=" + y0.ToString() + " X1=" + x1.ToString() + " Z1=" + y1.ToString();
                }
            }
            else
            {
                if (CurrentMachine() == DueMachine.nxt || CurrentMachine() == DueMachine.nxt_v2)
                {
                    result += "X0=" + x0.ToString() + " Y0=" + y0.ToString() + " X1=" + x1.ToString() + " Y1=" + y1.ToString() + " S=" + miraPotency;
                }
                else if (IsStartMachine(CurrentMachine()))
                {
                    result += "X0=" + x0.ToString() + " Y0=" + y0.ToString() + " X1=" + x1.ToString() + " Y1=" + y1.ToString() + " S=" + miraStartPotencyIntoString;
                }
                else
                {
                    result += "X0=" + x0.ToString() + " Y0=" + y0.ToString() + " X1=" + x1.ToString() + " Y1=" + y1.ToString();
                }
            }
            // The coordinates come in the current culture; the firmware reads decimal points.
            result = result.Replace(",", ".");

            // In testing mode the built string is only returned, so tests can compare it without a
            // machine.
            if(!testing)
                SendCommandHttpOrUsb(result, false);
            return result;
        }


        /// <summary>
        /// Checks that a G-code file's framed area fits the machine, using the "; Frame Total:"
        /// header among the file's first five lines. Returns true when travel is unknown (0) or the
        /// rotary axis is on. Returns false for a missing file, or for a missing or malformed
        /// header.
        /// </summary>
        public static bool CheckPosition(string gcodePath)
        {
            int maxHorizontalTravel = Globals.TelraVik.MachineInfo.maxTravelX;
            int maxVerticalTravel = Globals.TelraVik.MachineInfo.maxTravelY;
            // The rotary mode and unknown limits are accepted before the file is even opened.
            if (maxVerticalTravel == 0 || maxHorizontalTravel == 0 || Program.EixoRotativo) return true;

            if (!System.IO.File.Exists(gcodePath))
                return false;

            // lê as cinco primeiras linhas do arquivo G-code
            var lines = System.IO.File.ReadLines(gcodePath).Take(5).ToList();

            // Regex para extrair os valores do cabeçalho (fazemos Parse depois)
            var regex = new Regex(@";\s*Frame Total:\s*X0=(?<x0>[-\d\.]+)\s*Y0=(?<y0>[-\d\.]+)\s*X1=(?<x1>[-\d\.]+)\s*Y1=(?<y1>[-\d\.]+)");

            // Percorre as linhas à procura daquela que começa com ; Frame Total:
            var header = lines.FirstOrDefault(l => l.StartsWith("; Frame Total:"));
            // The header line must start exactly with "; Frame Total:"; a file without it is
            // refused silently, with no soft-limit error raised.
            if (header == null)
                return false;

            var match = regex.Match(header);
            if (!match.Success)
                return false;

            // Parse para float com ponto decimal (InvariantCulture)
            float headerX0 = float.Parse(match.Groups["x0"].Value, CultureInfo.InvariantCulture);
            float headerY0 = float.Parse(match.Groups["y0"].Value, CultureInfo.InvariantCulture);
            float headerX1 = float.Parse(match.Groups["x1"].Value, CultureInfo.InvariantCulture);
            float headerY1 = float.Parse(match.Groups["y1"].Value, CultureInfo.InvariantCulture);

            // GCode header coordinates are relative to the bed origin,
            // while LaserGRBL's working offset represents the real laser position.
            GPoint workingOffset = GrblCore.WorkingOffset;
            // The working offset shifts the header's bed-relative corners to the real laser
            // position for the soft-limit test below.
            float offsetX = workingOffset.X;
            float offsetY = workingOffset.Y;

            // Soft-limit enabled: usa times calculados no Due
            if (Globals.TelraVik.MachineInfo.softLimitsEnabled)
            {
                // The allowed area is X from 0 to maxTravelX and Y from -maxTravelY to 0, so Y
                // coordinates inside the work area are negative.
                var xMin = 0f;
                var xMax = maxHorizontalTravel;
                var yMin = -maxVerticalTravel;
                var yMax = 0f;

                // Example: maxTravelX 400, offsetX 350 and headerX1 60 give cutX1 = 410 > 400, so
                // HandleSoftLimitError runs and the check fails.
                var cutX0 = offsetX + headerX0;
                var cutX1 = offsetX + headerX1;
                var cutY0 = offsetY + headerY0;
                var cutY1 = offsetY + headerY1;

                var frameXmin = Math.Min(cutX0, cutX1);
                var frameXmax = Math.Max(cutX0, cutX1);
                var frameYmin = Math.Min(cutY0, cutY1);
                var frameYmax = Math.Max(cutY0, cutY1);

                // Min/Max make the test independent of which corner the header lists first.
                if (frameXmin < xMin || frameXmax > xMax ||
                    frameYmin < yMin || frameYmax > yMax)
                {
                    SerialMsgInterpreter.HandleSoftLimitError();
                    return false;
                }

                return true;
            }

            // Caso soft-limit desativado: verifica pela largura/altura do frame
            var width = Math.Abs(headerX1 - headerX0);
            // Without soft limits only the frame's size is compared and the offset is ignored; a
            // 300-wide frame passes on a 400 bed wherever it sits.
            var height = Math.Abs(headerY1 - headerY0);

            // Raises the same soft-limit error as above, so the user sees one message for both
            // modes.
            if (width > maxHorizontalTravel || height > maxVerticalTravel)
            {
                SerialMsgInterpreter.HandleSoftLimitError();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Relative jog (G91, millimetres, feed 5000); commas are replaced so that a culture that
        /// writes 1.5 as "1,5" still sends "X1.5".
        /// </summary>
        public static string SendJogCommand(float x, float y, bool testing = false)
        {
            var result = "$J=G91 G21 F5000 X" + x.ToString().Replace(",", ".") + " Y" + y.ToString().Replace(",", ".");
            if (!testing)
                SendCommandHttpOrUsb(result, false);

            return result;
        }
        /// <summary>
        /// Same as SendJogCommand, but moves Z instead of Y, for the rotary-axis setup.
        /// </summary>
        public static string SendJogCommandZaxis(float x, float z, bool testing = false)
        {
            var result = "$J=G91 G21 F5000 X" + x.ToString().Replace(",",".") + " Z" + z.ToString().Replace(",", ".");
            if (!testing)
                SendCommandHttpOrUsb(result, false);

            return result;
        }

        /// <summary>
        /// Absolute jog (G90). The custom NumberFormatInfo sets "." as the decimal separator, so no
        /// comma replacement is needed here.
        /// </summary>
        public static string MoveAbsolutePosition(float x, float y, float z, bool testing = false)
        {
            NumberFormatInfo numberFormatInfo = new NumberFormatInfo();
            numberFormatInfo.NumberDecimalSeparator = ".";

            var result = "$J=G90 G21 F5000 X" + x.ToString(numberFormatInfo) + " Y" + y.ToString(numberFormatInfo) + " Z" + z.ToString(numberFormatInfo);

            if (!testing)
                SendCommandHttpOrUsb(result, false);

            return result;
        }

        public static void Homing()
        {
            SendCommandHttpOrUsb("[ESP582]");
        }

        /// <summary>
        /// The cancel byte is sent already encoded through the normal route, and then GrblReset is
        /// called on the USB core as well.
        /// </summary>
        public static void CancelPrint()
        {
            // encoded = true keeps "%18" from being encoded again, so the HTTP server receives the
            // byte 0x18.
            SendCommandHttpOrUsb("%18", true);
            FlowUsbConnection.Core.GrblReset();
        }

        public static void PausePrint()
        {
            // "!" and 0x21 are the same character; it goes once through the routed command path
            // and once as an immediate byte on the USB core.
            SendCommandHttpOrUsb("!", false);
            FlowUsbConnection.Core.SendImmediate(0x21);
        }

        public static void Resume()
        {
            // "~" is 0x7E, sent both ways as with PausePrint.
            SendCommandHttpOrUsb("~", false);
            FlowUsbConnection.Core.SendImmediate(0x7E);
        }

        /// <summary>
        /// Always returns null, so callers get no job progress from this class.
        /// </summary>
        public static CurrentJob GetProgress()
        {
            return null;
        }

        /// <summary>
        /// Uploads a local file to the machine's /upload endpoint while showing a progress form.
        /// When runFile is set, the uploaded name is then handed to FlowWebSocket through
        /// _runFileBuffer.
        /// </summary>
        public static async Task UploadFileToRemoteUrlAsync(string file, string filename = "", bool runFile = true)
        {
            var sw = Stopwatch.StartNew();
            var progressHandler = new ProgressMessageHandler();
            progressHandler.HttpSendProgress += ProgressEventHandler;
            MethodInvoker showForm = delegate
            {
                if (!Program.fSvgConverterProgress.Visible) Program.fSvgConverterProgress.Show();
                Program.fSvgConverterProgress.StatusLabelChanged(true);
                Program.fSvgConverterProgress.ProgressSVGChanged(0);
            };
            // Invoke runs the delegate on the main form's UI thread and waits for it, because the
            // progress form must only be touched from that thread.
            Program.fMain.Invoke(showForm);

            var httpClient = HttpClientFactory.Create(progressHandler);
            // The 40-minute timeout covers large files over slow Wi-Fi; this local client has the
            // progress handler attached and shadows the shared field.
            httpClient.Timeout = TimeSpan.FromMinutes(40);

            // An empty filename falls back to Program.FileName plus ".g".
            if (filename == "")
                filename = Program.FileName + ".g";

            Stream streamincomming = System.IO.File.OpenRead(file);

            string path = "/";
            // Multipart body: a "path" part whose file name is "/", then a "file" part named "/" +
            // filename that carries the stream.
            var request = new HttpRequestMessage()
            {
                Method = HttpMethod.Post,
                RequestUri = new Uri("http://" + Ip + "/upload"),
                Content = new MultipartFormDataContent
                {
                    // Send form text values here
                    {
                        new StringContent("")
                        {
                            Headers =
                            {
                                ContentDisposition = new ContentDispositionHeaderValue("form-data")
                                {
                                    Name = "path",
                                    FileName = path
                                }
                            }
                        }
                    },
                    // Send file stream here
                    {
                        new StreamContent(streamincomming)
                        {
                            Headers =
                            {
                                ContentDisposition = new ContentDispositionHeaderValue("form-data")
                                {
                                    Name = "file",
                                    FileName = path + filename
                                }
                            }
                        }
                    }
                }
            };

            using (var response = await httpClient.SendAsync(request))
            {
                // A non-success status throws here, so the form-hiding and run-file steps below
                // only happen after a successful upload.
                response.EnsureSuccessStatusCode();

                Console.WriteLine(await response.Content.ReadAsStringAsync());
            }
            streamincomming.Close();
            sw.Stop();

            // After the upload the form is hidden, and _runFileBuffer is set only when runFile is
            // true.
            showForm = delegate
            {
                Program.fSvgConverterProgress.Hide();
                if(runFile)
                    FlowWebSocket._runFileBuffer = filename;
            };
            Program.fMain.Invoke(showForm);
        }

        /// <summary>
        /// Called on the sending thread as bytes go out; every update is marshalled to the UI
        /// thread through fMain.Invoke.
        /// </summary>
        private static void ProgressEventHandler(object sender, HttpProgressEventArgs eventArgs)
        {
            var httpRequestMessage = sender as HttpRequestMessage;

            // Both branches push ProgressPercentage to the form; they differ only in whether the
            // total size is known.
            if (eventArgs.TotalBytes != null)
            {
                var s = $"  Request {httpRequestMessage.RequestUri} uploaded {eventArgs.BytesTransferred} of {eventArgs.TotalBytes} bytes ({eventArgs.ProgressPercentage}%)";
                MethodInvoker showForm = delegate
                {
                    Program.fSvgConverterProgress.ProgressSVGChanged(eventArgs.ProgressPercentage);
                };
                Program.fMain.Invoke(showForm);
            }
            else
            {
                var s = $"  Request {httpRequestMessage.RequestUri} uploaded {eventArgs.BytesTransferred} bytes";
                MethodInvoker showForm = delegate
                {
                    Program.fSvgConverterProgress.ProgressSVGChanged(eventArgs.ProgressPercentage);
                };
                Program.fMain.Invoke(showForm);
            }
        }

        /// <summary>
        /// Builds "[ESP220]/" + filename; the default "ultimo.g" gives "[ESP220]/ultimo.g".
        /// </summary>
        public static string RunSDFile(string filename = "ultimo.g", bool testing = false)
        {
            var result = "[ESP220]/" + filename;
            if(!testing)
                SendCommandHttpOrUsb(result, false);
            return result;
        }

        public static void ShowSDFile(string filename = "ultimo.g")
        {
            SendCommandHttpOrUsb("[ESP221]/" + filename, false);
        }

        /// <summary>
        /// Returns the machine's reply, or "" when the HTTP request fails.
        /// </summary>
        public static string DeleteSDFile(string filename = "ultimo.g")
        {
            return SendCommandHttpOrUsb("[ESP215]/" + filename, false);
        }

        /// <summary>
        /// dirpath is appended after a slash, so the default "/" yields "[ESP205]//".
        /// </summary>
        public static void DeleteAllSDFiles(string dirpath = "/")
        {
            SendCommandHttpOrUsb("[ESP205]/" + dirpath, false);
        }

        /// <summary>
        /// Always uses HTTP, even when USB is found; an empty reply or null deserialization leaves
        /// an empty FlowFilesEsp32, and the catch covers malformed JSON.
        /// </summary>
        public static FlowFilesEsp32 ListSDFiles()
        {
            string url = "/upload?path=/";
            var result = new FlowFilesEsp32();
            try
            {
                result = JsonConvert.DeserializeObject<FlowFilesEsp32>(GetTouchFlowGet("http://" + Ip + url)) ?? result;
            }
            catch { }
            return result;
        }

        /// <summary>
        /// The job PWM value is sent before M8; the no-argument overload uses 100. Only "M8" is
        /// returned.
        /// </summary>
        public static string FloodOn(int coolerValue)
        {
            SendCommandHttpOrUsb("$Actuators/CoolerPointerPwmJob=" + coolerValue.ToString(), false);
            var result = "M8";
            SendCommandHttpOrUsb(result, false);
            return result;
        }

        public static string FloodOn()
        {
            return FloodOn(100);
        }

        /// <summary>
        /// The idle PWM value is sent before M9; the no-argument overload uses 40.
        /// </summary>
        public static string FloodOff(int coolerValue)
        {
            SendCommandHttpOrUsb("$Actuators/CoolerPointerPwmIdle=" + coolerValue.ToString(), false);
            var result = "M9";
            SendCommandHttpOrUsb(result, false);
            return result;
        }

        public static string FloodOff()
        {
            return FloodOff(40);
        }

        public static void MistOn()
        {
            SendCommandHttpOrUsb("[ESP572]", false); //Comando para Bomba
            SendCommandHttpOrUsb("M7", false); //Comando para Soprador
        }

        public static void MistOff()
        {
            SendCommandHttpOrUsb("[ESP573]", false); //Comando para Bomba
            SendCommandHttpOrUsb("M9", false); //Comando para Soprador
        }

        public static void MistPwmFadeDuration(int time_ms)
        {
            SendCommandHttpOrUsb("$Actuators/MistPwmFadeDuration=" + time_ms.ToString(), false);
        }

        /// <summary>
        /// Sends "$1=255" to lock the motors or "$1=250" to unlock them.
        /// Globals.TelraVik.MotorsLocked is updated even in testing mode.
        /// </summary>
        public static string MotorsLockUnlock(bool lockMotors, bool testing = false)
        {
            var result = lockMotors ? "$1=255" : "$1=250";
            Globals.TelraVik.MotorsLocked = lockMotors;
            if (!testing)
                SendCommandHttpOrUsb(result);
            return result;
        }

        /// <summary>
        /// "¢" is U+00A2, which matches the immediate byte 0xA2 sent to the USB core; over HTTP the
        /// character is UTF-8 URL-encoded as "%c2%a2".
        /// </summary>
        public static string SensorsOnOff(bool testing = false)
        {
            string result = "¢";
            if (!testing)
                SendCommandHttpOrUsb(result, false);
            if (!testing)
                FlowUsbConnection.Core.SendImmediate(0xA2);
            return result;
        }

        /// <summary>
        /// The setting gets the suffix "On" or "Off"; the two methods that follow use the same
        /// pattern for their own sensors.
        /// </summary>
        public static string ToggleThermSensor(bool on, bool testing = false)
        {
            string result = "$Sensors/EnableTherm=";
            if (on)
                result += "On";
            else
                result += "Off";
            if(!testing)
                SendCommandHttpOrUsb(result);
            return result;
        }

        public static string ToggleWaterLevelSensor(bool on, bool testing = false)
        {
            string result = "$Sensors/EnableWaterLevel=";
            if (on)
                result += "On";
            else
                result += "Off";
            if (!testing)
                SendCommandHttpOrUsb(result);
            return result;
        }

        public static string ToggleWaterFlowRateSensor(bool on, bool testing = false)
        {
            string result = "$Sensors/EnableWaterFlowRate=";
            if (on)
                result += "On";
            else
                result += "Off";
            if (!testing)
                SendCommandHttpOrUsb(result);
            return result;
        }

        /// <summary>
        /// Returns the first entry of the array in the [ESP580] JSON reply, or a default
        /// SensorsState when the reply is "". A non-empty reply that isn't valid JSON, or an empty
        /// array, throws to the caller.
        /// </summary>
        public static SensorsState GetSensorsStates()
        {
            string res = SendCommandHttpOrUsb("[ESP580]");
            var stateArray = new SensorsStateArray();
            var result = new SensorsState();
            if (res != "")
            {
                stateArray = Newtonsoft.Json.JsonConvert.DeserializeObject<SensorsStateArray>(res);
                result = stateArray.SensorsState[0];
            }

            return result;
        }

        /// <summary>
        /// Only the PWM number goes to the machine; mode is recorded in Globals for the UI.
        /// </summary>
        public static void SetCoolerPointerIdleMode(int coolerValue, CoolerPointerMode mode)
        {
            Globals.TelraVik.CoolerModeStandby = mode;
            SendCommandHttpOrUsb("$Actuators/CoolerPointerPwmIdle=" + coolerValue.ToString(), false);
        }

        public static void SetCoolerPointerJobMode(int coolerValue, CoolerPointerMode mode)
        {
            Globals.TelraVik.CoolerMode = mode;
            SendCommandHttpOrUsb("$Actuators/CoolerPointerPwmJob=" + coolerValue.ToString(), false);
        }

        /// <summary>
        /// Always reports a work position of 0.0 on all three axes.
        /// </summary>
        public static Position GetCurrentPos()
        {
            var result = new Position();

            result.workPosition = new string[]{ "0.0", "0.0", "0.0" };

            return result;
        }

        /// <summary>
        /// An empty reply leaves a new, empty FlowApList.
        /// </summary>
        public static FlowApList GetApList()
        {
            string res = SendCommandHttpOrUsb("[ESP410]");
            var result = new FlowApList();
            if (res != "")
            {
                result = Newtonsoft.Json.JsonConvert.DeserializeObject<FlowApList>(res);
            }

            return result;
        }

        /// <summary>
        /// Sends SSID, password and station mode in that order, waits 3 s on the calling thread,
        /// and then restarts so that the new settings are applied.
        /// </summary>
        public static void ConnectWifi(string ssid, string psk)
        {
            SendCommandHttpOrUsb("[ESP100]" + ssid);
            SendCommandHttpOrUsb("[ESP101]" + psk);
            SendCommandHttpOrUsb("[ESP110]STA");
            System.Threading.Thread.Sleep(3000);
            Restart();
        }

        public static void ConnectAp()
        {
            SendCommandHttpOrUsb("[ESP110]AP");
            System.Threading.Thread.Sleep(3000);
            Restart();
        }

        /// <summary>
        /// Builds "[ESP105]Due" + a model suffix + machineNumber, then restarts. For example,
        /// start_pro with "123" gives "[ESP105]Due-Start-Pro123"; with no model known there is no
        /// suffix, giving "[ESP105]Due123".
        /// </summary>
        public static void PostRenameAp(string machineNumber)
        {
            string apName = "[ESP105]Due";
            if (CurrentMachine() == DueMachine.nxt || CurrentMachine() == DueMachine.nxt_v2)
            {
                apName += "-NXT";
            }
            else if (CurrentMachine() == DueMachine.flow)
            {
                apName += "-Flow";
            }
            else if (CurrentMachine() == DueMachine.flow_display)
            {
                apName += "-Flow-Display";
            }
            else if (CurrentMachine() == DueMachine.max)
            {
                apName += "-Max";
            }
            else if (CurrentMachine() == DueMachine.flow_2_0)
            {
                apName += "-Flow-2.0";
            }
            else if (CurrentMachine() == DueMachine.flow_2_0_pro)
            {
                apName += "-Flow-2.0-Pro";
            }
            else if (CurrentMachine() == DueMachine.start)
            {
                apName += "-Start";
            }
            else if(CurrentMachine() == DueMachine.start_pro)
            {
                apName += "-Start-Pro";
            }

            apName += machineNumber;

            SendCommandHttpOrUsb(apName);
            Restart();
        }

        /// <summary>
        /// Always returns null.
        /// </summary>
        public static StatusConfigAp GetApName()
        {
            return null;
        }

        /// <summary>
        /// The reply is discarded here.
        /// </summary>
        public static void GetMachineNumber()
        {
            SendCommandHttpOrUsb("[ESP105]");
        }

        public static void GetMachineInfo()
        {
            // The [ESP571] reply is handed straight to the decoder, including "" when no reply
            // arrived.
            SerialMsgInterpreter.DecodeMachineInfoMessage(SendCommandHttpOrUsb("[ESP571]"));
        }

        public static void GetMachineConfig()
        {
            SendCommandHttpOrUsb("$$");
        }

        /// <summary>
        /// Sends the restart command, forces a USB reconnection when USB is present, and then
        /// returns at once. A pool thread asks for machine info after 5 s, giving the board time to
        /// come back.
        /// </summary>
        public static void Restart()
        {
            SendCommandHttpOrUsb("[ESP444]RESTART");

            if (FlowUsbConnection.UsbFound)
            {
                FlowUsbConnection.ForceReconnection();
            }

            Task.Run(() =>
            {
                Thread.Sleep(5000);
                GetMachineInfo();
            });
        }

        /// <summary>
        /// A USB reset and an HTTP "%18" can both happen when both links are active; the HTTP send
        /// bypasses the USB-first routing. Restart always follows.
        /// </summary>
        public static void Reset()
        {
            if (FlowUsbConnection.UsbFound)
            {
                FlowUsbConnection.Core.GrblReset();
            }
            
            if (Connected)
            {
                //%18 to terminate reinicialization (for news machines)
                SendGetCommandEncoded("%18");
            }
            
            Restart();
        }

        public static void Unlock()
        {
            SendCommandHttpOrUsb("$x");
        }

        public static void RequestFwTargetTelraVikVersion()
        {
            SendCommandHttpOrUsb("[ESP566]");
        }

        public static void Version()
        {
            // The version reply is discarded.
            SendCommandHttpOrUsb("[ESP800]");            
        }

        /// <summary>
        /// Sets Program.EnableM20M21 from the build number between parentheses in the [ESP800]
        /// reply.
        /// </summary>
        public static void GetVersionBuild()
        {
            var fullVersion = SendCommandHttpOrUsb("[ESP800]");

            // Splitting on both brackets puts the text between the first '(' and ')' at index 1;
            // for example "abc(20220316)" gives ["abc", "20220316", ""].
            string[] versionSplit = fullVersion.Split(new[] { '(', ')' });


            var buildText = "";
            if (versionSplit.Length > 1)
                buildText = versionSplit[1];

            int minimumBuildM20M21 = 99999999;

            // The flag is reset first, so a reply with no parentheses or a non-numeric build
            // leaves it false; 20220316 < 99999999 also leaves it false.
            Program.EnableM20M21 = false;
            if (Int32.TryParse(buildText, out int buildInt))
            {
                if (buildInt >= minimumBuildM20M21)
                {
                    Program.EnableM20M21 = true;
                }
            }
            
        }

        public static void Change102(string Value)
        {
            // Commas are replaced so that a decimal value typed in a comma culture reaches the
            // firmware with a point.
            SendCommandHttpOrUsb("$102=" + Value.Replace(",", "."), false);
        }

        public static void AskReportStatus()
        {
            SendCommandHttpOrUsb("?", false);
        }

        public static void SendCustomCmd(string command)
        {
            // Sent as given; over HTTP it is URL-encoded first.
            SendCommandHttpOrUsb(command);
        }

        public static bool GetRotaryAxisState()
        {
            // Always returns false.
            return false;
        }

        public static bool SendFullTurnZaxis(float volta)
        {
            // Negative turn values are refused; zero is accepted.
            if (volta < 0) return false;

            var name = "volta_completa_z";
            var filename = name + ".g";

            // Moves Z by volta at feed 2500, and then G92 Z0 makes the end position the new Z
            // zero.
            var gcode = $"G1 F2500\nG1 Z{volta.ToString().Replace(",", ".")}\n" + "G92 Z0\n";
            SVGConverter.GCodeCommon.AppendHeaderFooter(ref gcode);
            SVGConverter.GCodeCommon.SaveFileInTemp(name, gcode);
            // The upload call isn't awaited, so returning true only means the job was started, not
            // that it finished.
            Utils.File.UploadAndRunFileUsbOrWebAsync(Path.GetTempPath() + "\\EltaToFiles\\" + filename, FlowUsbConnection.UsbFound, filename);
            return true;
        }

        public static Uploaded GetVisionUploadedImageFilenameId()
        {
            // Always returns null, as does the method that follows; DownloadVisionUploadedImage
            // always returns "".
            return null;
        }

        public static Uploaded GetVisionUploadedImageData()
        {
            return null;
        }

        public static string DownloadVisionUploadedImage(string filename, int id)
        {
            string result = "";
            return result;
        }

        /// <summary>
        /// Picks a relative firmware/&lt;model&gt; folder for targetMachine and runs
        /// write_firmware.bat there through cmd.exe. Returns the script's standard output, or ""
        /// for none.
        /// </summary>
        public static string LaunchProcessTests(DueMachine targetMachine)
        {
            string subFolderToRun;
            if (targetMachine == DueMachine.nxt)
            {
                subFolderToRun = Path.Combine("firmware", "nxt");
            }
            else if (targetMachine == DueMachine.nxt_v2)
            {
                subFolderToRun = Path.Combine("firmware", "nxt_v2");
            }
            else if (targetMachine == DueMachine.start)
            {
                subFolderToRun = Path.Combine("firmware", "start");
            }
            else if (targetMachine == DueMachine.start_pro)
            {
                subFolderToRun = Path.Combine("firmware", "start_pro");
            }
            else if (targetMachine == DueMachine.flow)
            {
                subFolderToRun = Path.Combine("firmware", "flow");
            }
            else if (targetMachine == DueMachine.flow_display)
            {
                subFolderToRun = Path.Combine("firmware", "flow_display");
            }
            else if (targetMachine == DueMachine.max)
            {
                subFolderToRun = Path.Combine("firmware", "max");
            }
            else if (targetMachine == DueMachine.flow_2_0)
            {
                subFolderToRun = Path.Combine("firmware", "flow_2_0");
            }
            else if (targetMachine == DueMachine.flow_2_0_pro)
            {
                subFolderToRun = Path.Combine("firmware", "flow_2_0_pro");
            }
            else
            {
                return "";
            }

            Process proc = new Process();
            proc.StartInfo.FileName = "cmd.exe";
            // The folder is relative, so it resolves against the process's current directory.
            proc.StartInfo.WorkingDirectory = subFolderToRun;
            proc.StartInfo.Arguments = "/c write_firmware.bat";
            proc.StartInfo.UseShellExecute = false;
            proc.StartInfo.RedirectStandardOutput = true;
            proc.Start();
            // All output is read before WaitForExit, so a child that fills the redirected pipe
            // can't block while the parent waits for it.
            string output = proc.StandardOutput.ReadToEnd();
            proc.WaitForExit();
            
            return output;
        }
    }
}
