/*
 * Keeps a WebSocket link to a machine, polls it once a second, and turns its text replies into
 * shared status and UI values. ConnectionLoop starts a background task that connects, requests
 * machine info and config, and then sends either a pending user command or a status request on
 * each pass. The task stops when the connection flag drops, when USB is found, or after more than
 * five passes with no incoming message. Ws_OnMessage resets that retry count and routes each
 * message by prefix to decoders that fill static fields. Those fields are pushed to Program and
 * TelraVik globals through Program.fMain.Invoke.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.XtraEditors;
using WebSocketSharp;
using DevExpress.LookAndFeel;

namespace TeldeNia.Services
{
    class FlowWebSocket
    {
        /// <summary>
        /// Within this class it is read only at the start of ConnectionLoop, so clearing it blocks
        /// new loops but does not stop a running one.
        /// </summary>
        public static bool Enabled = true;
        private static string _flowstate = "Fechado";
        /// <summary>
        /// Three-element X, Y, Z arrays; whenever MPos or WCO is decoded, _wpos is recomputed as
        /// _mpos minus _wco, but a WPos field overwrites it directly.
        /// </summary>
        private static float[] _wco = new float[3];
        private static float[] _mpos = new float[3];
        private static float[] _wpos = new float[3];
        /// <summary>
        /// Set from the first SD value and forced back to 0 by any status report that has no SD
        /// field.
        /// </summary>
        private static int _progress = 0;
        /// <summary>
        /// Filled by DecodeConfig from the $130, $131 and $20 lines and only read through the
        /// getters; each stays 0 until such a line arrives.
        /// </summary>
        private static int _x_max_travel = 0;
        private static int _y_max_travel = 0;
        private static int _soft_limit = 0;
        private static bool _sensorsEnabled = false;
        /// <summary>
        /// Sensor readings taken from the Sen field, in the order therm, level, flowrate.
        /// </summary>
        private static float _therm = 0f;
        private static int _level = 0;
        private static float _flowrate = 0f;
        private static string _apSsid = "";
        /// <summary>
        /// Whenever this is non-empty after any incoming message, it is passed to RunSDFile and
        /// cleared, so the run request goes out only after the machine has replied.
        /// </summary>
        public static string _runFileBuffer = "";

        //Error messages to TelraVik
        private static int _maxRetries = 5;
        /// <summary>
        /// Counts loop passes since the last incoming message. With _maxRetries at 5, six silent
        /// passes (about six seconds) take it to 6 &gt; 5 and end the loop.
        /// </summary>
        private static int _retries = 0;
        /// <summary>
        /// The -1 values mean no In: or soft-limit report has arrived yet; every status report
        /// copies them to TelraVik.
        /// </summary>
        private static int _rotaryState = -1;
        private static int _driverXErrorState = -1;
        private static int _driverYErrorState = -1;
        private static int _softlimitErrorState = -1;
        /// <summary>
        /// Returns as soon as the task is started and does not wait for it, so the connection
        /// lifetime is governed only by the loop conditions inside the task.
        /// </summary>
        public static void ConnectionLoop()
        {
            if (!Enabled)
                return;

            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("DevExpress Dark Style");

            // config decimal point separator to .
            CultureInfo customCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            customCulture.NumberFormat.NumberDecimalSeparator = ".";
            Thread.CurrentThread.CurrentCulture = customCulture;

            LogMsgTerminal("--- Conexão via rede iniciada.");
            // Switches the command log to WebSocket mode before connecting; the loop switches it
            // back after disconnecting.
            UseCommandLog(true);
            Task flowTask = Task.Factory.StartNew(() =>
            {
                // The socket is on port 81 at EltaToApiEsp32.Ip, and the using block disposes it
                // once the loop has ended.
                using (var ws = new WebSocket("ws://" + EltaToApiEsp32.Ip + ":81/"))
                {
                    // The handler is attached before Connect so that replies to the first requests
                    // are decoded too.
                    ws.OnMessage += Ws_OnMessage;
                    ws.Connect();
                    EltaToApiEsp32.GetMachineInfo();
                    EltaToApiEsp32.GetMachineConfig();
                    // Ends when another component clears Connected, when USB is found, or through
                    // the retry break below.
                    while (EltaToApiEsp32.Connected && !FlowUsbConnection.UsbFound)
                    {
                        // At most one pending user command is sent per pass, and a pass that sends
                        // one skips its status request.
                        if (Program.UserCmdInputBuffer != "")
                        {
                            EltaToApiEsp32.SendCustomCmd(Program.UserCmdInputBuffer);
                            Program.UserCmdInputBuffer = "";
                        }
                        else
                        {
                            EltaToApiEsp32.AskReportStatus();
                        }
                        Thread.Sleep(1000);
                        _retries++;
                        if (_retries > _maxRetries)
                        {
                            LogMsgTerminal("Sem resposta da máquina após " + _retries + " tentativas. Desconectando...");
                            break;
                        }
                    }
                    // Cleanup runs in the same order however the loop ended: values reset,
                    // disconnected flag set, and counter zeroed so the next loop starts fresh. The
                    // handler is then removed before Close, so no late message is decoded after
                    // the reset.
                    ResetValues();
                    EltaToApiEsp32.SetDisconnected(true);
                    _retries = 0;
                    UseCommandLog(false);
                    LogMsgTerminal("Desconectado da rede.");
                    ws.OnMessage -= Ws_OnMessage;
                    ws.Close();
                    // When the loop ended because USB appeared, the USB port is also told to
                    // disconnect.
                    if (FlowUsbConnection.UsbFound)
                    {
                        FlowUsbConnection.PortDisconnect(false);
                    }
                }
            });
        }

        /// <summary>
        /// Raw bytes are read as ASCII, so any non-ASCII byte becomes '?'. The order of checks
        /// matters: a message containing error:10 is always treated as a soft-limit error, even if
        /// it starts with '&lt;' or '$'. "$ESP..." is matched before the general '$' case, so
        /// "$ESP105=x" reaches DecodeEspMessage while "$130=300" reaches DecodeConfig.
        /// </summary>
        private static void Ws_OnMessage(Object sender, MessageEventArgs e)
        {
            string message = Encoding.ASCII.GetString(e.RawData).Trim();
            LogMsgTerminal(message);
            LogMsgCommandLog(message);

            // resets the connection attempts counter
            _retries = 0;

            // decode messages
            if (message.Contains("error:10"))
            {
                HandleSoftLimitError();
            }
            else if (message.StartsWith("<"))
            {
                DecodeStatusMessage(message);
            }
            else if (message.StartsWith("$ESP"))
            {
                DecodeEspMessage(message);
            }
            else if (message.Contains("[MSG:Check door]") || message.Contains("error:13"))
            {
                Program.FlowState = "Tampa de segurança aberta";
            }
            else if (message.Trim().StartsWith("$"))
            {
                DecodeConfig(message);
            }

            // ================================= send run command message after check if last line was received
            if (_runFileBuffer != "")
            {
                // This runs after decoding, whatever the message type, including error and
                // unrecognised messages.
                EltaToApiEsp32.RunSDFile(_runFileBuffer, false);
                _runFileBuffer = "";
            }
        }

        /// <summary>
        /// Restores the disconnected defaults on the UI thread. Array clearing sits inside the
        /// delegate, so when fMain is null the arrays also keep their last values.
        /// </summary>
        private static void ResetValues()
        {
            System.Windows.Forms.MethodInvoker methodInvoker = delegate
            {
                // "disconnected" values
                Program.FlowState = "Fechado";
                Program.FlowPosition.x = 0;
                Program.FlowPosition.y = 0;
                Program.FlowPosition.z = 0;
                Program.PrintProgress = 0;
                Program.FlowSensors.therm = 0;
                Program.FlowSensors.level = 0;
                Program.FlowSensors.flowrate = 0;
                // work offset values variable reset
                Array.Clear(_wco, 0, _wco.Length);
                Array.Clear(_mpos, 0, _mpos.Length);
                Array.Clear(_wpos, 0, _wpos.Length);
            };
            if (Program.fMain != null)
            {
                Program.fMain.Invoke(methodInvoker);
            }
        }

        /// <summary>
        /// Exposes the private status decoder unchanged to other code.
        /// </summary>
        public static void DecodeStatusMessagePublic(string msg)
        {
            DecodeStatusMessage(msg);
        }

        /// <summary>
        /// Example: "&lt;Idle|MPos:10,5,0|WCO:2,1,0&gt;" becomes the fields "Idle", "MPos:10,5,0"
        /// and "WCO:2,1,0". The state maps to "Operacional", and _wpos becomes (10,5,0) minus the
        /// old WCO, then (8,4,0) once the WCO is read. There is no SD field, so progress drops to
        /// 0.
        /// </summary>
        private static void DecodeStatusMessage(String msg)
        {
            // Only the text before the first '>' is kept, and the first '|' field is the state.
            string[] parts = msg.Replace("<", "").Split('>')[0].Split('|');
            string state = parts[0];
            string flowstate = DecodeState(state);
            bool sdFound = false;
            // Cleared on every report and set only when that report carries a Sen field.
            _sensorsEnabled = false;
            foreach (string part in parts.Skip(1))
            {
                if (part.Contains("WCO:"))
                {
                    DecodeWCO(part);
                }
                else if (part.Contains("MPos:"))
                {
                    DecodeMPos(part);
                }
                else if (part.Contains("WPos:"))
                {
                    DecodeWPos(part);
                }
                else if (part.Contains("SD:"))
                {
                    sdFound = true;
                    DecodeSD(part);
                }
                else if (part.Contains("Sen:"))
                {
                    DecodeSensors(part);
                    _sensorsEnabled = true;
                }
                else if (part.Contains("In:"))
                {
                    DecodeInputs(part);
                }
            }
            if (!sdFound)
            {
                _progress = 0;
            }
            // Control.Invoke is synchronous, so the UI values and TelraVik states are updated
            // before this method returns.
            System.Windows.Forms.MethodInvoker methodInvoker = delegate
            {
                Program.FlowState = flowstate;
                Program.FlowPosition.x = _wpos[0];
                Program.FlowPosition.y = _wpos[1];
                Program.FlowPosition.z = _wpos[2];
                Program.PrintProgress = _progress;
                Program.FlowSensors.therm = _therm;
                Program.FlowSensors.level = _level;
                Program.FlowSensors.flowrate = _flowrate;

                // send error/alarm states to TelraVik
                TeldeNia.Globals.TelraVik.RotaryAxisState = _rotaryState;
                TeldeNia.Globals.TelraVik.DriverXErrorState = _driverXErrorState;
                TeldeNia.Globals.TelraVik.DriverYErrorState = _driverYErrorState;
                TeldeNia.Globals.TelraVik.SoftlimitErrorState = _softlimitErrorState;
            };
            if (Program.fMain != null)
            {
                Program.fMain.Invoke(methodInvoker);
            }
        }

        //decode configdata
        public static void DecodeConfig(string msg)
        {
            // A message may hold several setting lines. Only integer values for $130, $131 and $20
            // are stored: "$130=300" sets 300, while "$130=300.000" fails int.TryParse and leaves
            // the old value. Other settings are ignored.
            var lines = msg.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var line in lines)
            {
                var trimmed = line.Trim();

                if (trimmed.StartsWith("$130="))
                {
                    if (int.TryParse(trimmed.Substring(5), out int val))
                        _x_max_travel = val;
                }
                else if (trimmed.StartsWith("$131="))
                {
                    if (int.TryParse(trimmed.Substring(5), out int val))
                        _y_max_travel = val;
                }
                else if (trimmed.StartsWith("$20="))
                {
                    if (int.TryParse(trimmed.Substring(4), out int val))
                        _soft_limit = val;
                }
            }
        }

        /// <summary>
        /// Needs an exact match on the whole first field, so any text not listed, such as "Hold:1",
        /// falls through to "Fechado".
        /// </summary>
        private static string DecodeState(string msg)
        {
            switch (msg)
            {
                case "Idle":
                    return "Operacional";
                case "Jog":
                    return "Movimentando";
                case "Run":
                    return "Trabalhando";
                case "Hold:0":
                    return "Pausado";
                case "Sen:1":
                    return "Sensores - temperatura muito alta";
                case "Sen:12":
                case "Sen:23":
                case "Sen:2":
                case "Sen:123":
                    return "Sensores - sem água no reservatório";
                case "Sen:3":
                    return "Sensores - fluxo de água insuficiente";
                case "Sen:13":
                    return "Sensores - temperatura muito alta e fluxo de água insuficiente";
                case "Alarm":
                    return "Alerta";
                case "Door:1":
                    return "Tampa de segurança aberta";
                case "Door:0":
                    return "Tampa de segurança fechada";
                case "Home":
                    return "Homing";
                default:
                    return "Fechado";
            }
        }
        

        /// <summary>
        /// Needs at least three comma-separated values; extra values are ignored and shorter lists
        /// are skipped. float.Parse throws on non-numeric text, leaving any earlier elements
        /// already updated.
        /// </summary>
        private static void DecodeWCO(string msg)
        {
            msg = msg.Replace("WCO:", "");
            string[] coords = msg.Split(',');
            if (coords.Length > 2)
            {
                _wco[0] = float.Parse(coords[0]);
                _wco[1] = float.Parse(coords[1]);
                _wco[2] = float.Parse(coords[2]);
                UpdateWPos();
            }
        }
        private static void DecodeMPos(string msg)
        {
            msg = msg.Replace("MPos:", "");
            string[] coords = msg.Split(',');
            if (coords.Length > 2)
            {
                _mpos[0] = float.Parse(coords[0]);
                _mpos[1] = float.Parse(coords[1]);
                _mpos[2] = float.Parse(coords[2]);
                UpdateWPos();
            }
        }

        /// <summary>
        /// Example: _mpos (10,5,0) and _wco (2,1,0) give _wpos (8,4,0).
        /// </summary>
        private static void UpdateWPos()
        {
            _wpos[0] = _mpos[0] - _wco[0];
            _wpos[1] = _mpos[1] - _wco[1];
            _wpos[2] = _mpos[2] - _wco[2];
        }

        /// <summary>
        /// Writes the work position directly, without using or changing _wco or _mpos.
        /// </summary>
        private static void DecodeWPos(string msg)
        {
            msg = msg.Replace("WPos:", "");
            string[] coords = msg.Split(',');
            if (coords.Length > 2)
            {
                _wpos[0] = float.Parse(coords[0]);
                _wpos[1] = float.Parse(coords[1]);
                _wpos[2] = float.Parse(coords[2]);
            }
        }
        /// <summary>
        /// Only the first value is used, and its fraction is truncated: "SD:42.7,..." sets
        /// _progress to 42.
        /// </summary>
        private static void DecodeSD(string msg)
        {
            msg = msg.Replace("SD:", "");
            string[] parts = msg.Split(',');
            _progress = (int)float.Parse(parts[0]);
        }

        /// <summary>
        /// Level is read with int.Parse, so a value written with a decimal point throws, while
        /// therm and flowrate accept one.
        /// </summary>
        private static void DecodeSensors(string msg)
        {
            msg = msg.Replace("Sen:", "");
            string[] sen = msg.Split(',');
            if (sen.Length > 2)
            {
                _therm = float.Parse(sen[0]);
                _level = int.Parse(sen[1]);
                _flowrate = float.Parse(sen[2]);
            }
        }

        /// <summary>
        /// The first three values become the rotary, driver X and driver Y states; the soft-limit
        /// state is not touched here.
        /// </summary>
        private static void DecodeInputs(string msg)
        {
            msg = msg.Replace("In:", "");
            string[] inputState = msg.Split(',');
            if (inputState.Length > 2)
            {
                _rotaryState = int.Parse(inputState[0]);
                _driverXErrorState = int.Parse(inputState[1]);
                _driverYErrorState = int.Parse(inputState[2]);
            }
        }

        /// <summary>
        /// Only the first non-empty line is examined. For "$ESP105=abc" the SSID becomes "abc", and
        /// only the text up to any second '=' is kept. Any other $ESP message still re-sends the
        /// previously stored SSID to EltaToApiEsp32.ApSsid.
        /// </summary>
        private static void DecodeEspMessage(string msg)
        {
            char[] endLine = { '\r', '\n' };
            msg = msg.Split(endLine, StringSplitOptions.RemoveEmptyEntries)[0];

            if (msg.Contains("$ESP105="))
            {
                _apSsid = msg.Split('=')[1];
            }

            System.Windows.Forms.MethodInvoker methodInvoker = delegate
            {
                EltaToApiEsp32.ApSsid = _apSsid;
            };
            if (Program.fMain != null)
            {
                Program.fMain.Invoke(methodInvoker);
            }
        }

        /// <summary>
        /// Drops messages that are exactly "ok" and logs nothing while USB is found. Ws_OnMessage
        /// also sends every message to the command log, which has neither filter.
        /// </summary>
        private static void LogMsgTerminal(string msg)
        {
            //filter messages
            if (msg == "ok")
                return;

            if (!FlowUsbConnection.UsbFound)
            {
                System.Windows.Forms.MethodInvoker methodInvoker = delegate
                {
                    Program.fConfig.LogLine(msg);
                };
                if (Program.fMain != null)
                {
                    Program.fMain.Invoke(methodInvoker);
                }
            }
        }

        /// <summary>
        /// The checks run in a fixed order and the first marker found decides the machine type, so
        /// a message containing several markers takes the earliest one in this chain. Flow and NXT
        /// each have a second marker check to pick a sub-type. Only when a type is chosen are the
        /// build and target version parsed; otherwise the method returns false and leaves every
        /// EltaToApiEsp32 field unchanged.
        /// </summary>
        public static bool DecodeVersionMsg(string msg)
        {
            bool validResponse = false;

            //filter messages
            // if Flow
            if (msg.Contains(EltaToApiEsp32._targetFirmwareFlow))
            {
                //check if Display version
                if (msg.Contains(EltaToApiEsp32._targetFirmwareDisplay))
                {
                    EltaToApiEsp32._currentMachineWifi = EltaToApiEsp32.DueMachine.flow_display;
                    validResponse = true;
                }
                else
                {
                    EltaToApiEsp32._currentMachineWifi = EltaToApiEsp32.DueMachine.flow;
                    validResponse = true;
                }
            }
            // if NXT
            else if (msg.Contains(EltaToApiEsp32._targetFirmwareNxt))
            {
                //check if NXT V2
                if (msg.Contains(EltaToApiEsp32._targetFirmwareV2))
                {
                    EltaToApiEsp32._currentMachineWifi = EltaToApiEsp32.DueMachine.nxt_v2;
                    validResponse = true;
                }
                else
                {
                    EltaToApiEsp32._currentMachineWifi = EltaToApiEsp32.DueMachine.nxt;
                    validResponse = true;
                }
            }
            // if MAX
            else if (msg.Contains(EltaToApiEsp32._targetFirmwareMax))
            {
                EltaToApiEsp32._currentMachineWifi = EltaToApiEsp32.DueMachine.max;
                validResponse = true;
            }
            // if START
            else if (msg.Contains(EltaToApiEsp32._targetFirmwareStart))
            {
                EltaToApiEsp32._currentMachineWifi = EltaToApiEsp32.DueMachine.start;
                validResponse = true;
            }
            // if START PRO
            else if (msg.Contains(EltaToApiEsp32._targetFirmwareStartPro))
            {
                EltaToApiEsp32._currentMachineWifi = EltaToApiEsp32.DueMachine.start_pro;
                validResponse = true;
            }
            // if FLOW 2.0
            else if (msg.Contains(EltaToApiEsp32._targetFirmwareFlow2_0))
            {
                EltaToApiEsp32._currentMachineWifi = EltaToApiEsp32.DueMachine.flow_2_0;
                validResponse = true;
            }
            // if FLOW 2.0 PRO
            else if (msg.Contains(EltaToApiEsp32._targetFirmwareFlow2Pro))
            {
                EltaToApiEsp32._currentMachineWifi = EltaToApiEsp32.DueMachine.flow_2_0_pro;
                validResponse = true;
            }

            // catch firmware version
            if (validResponse)
            {
                EltaToApiEsp32.FW_Build = GetFirmwareVersionBuild(msg);
                EltaToApiEsp32.FW_TargetTelraVikVersion = GetTargetTelraVikVersion(msg);
            }

            return validResponse;
        }
        /// <summary>
        /// The stored value 10 matches the error:10 text that triggers this method. Nothing in this
        /// class sets it back, so later status reports keep copying 10 to TelraVik.
        /// </summary>
        private static void HandleSoftLimitError()
        {
            _softlimitErrorState = 10;

            System.Windows.Forms.MethodInvoker methodInvoker = delegate
            {
                TeldeNia.Globals.TelraVik.SoftlimitErrorState = _softlimitErrorState;
                Program.FlowState = "Erro - Objeto fora das coordenadas";
            };
            if (Program.fMain != null)
            {
                Program.fMain.Invoke(methodInvoker);
            }

            ShowSoftLimitErrorMessage();
        }

        /// <summary>
        /// Uses the active form, or else the first open form; with no open form, no box is shown.
        /// BeginInvoke queues the box and returns without waiting for it to close.
        /// </summary>
        private static void ShowSoftLimitErrorMessage()
        {
            var form = System.Windows.Forms.Form.ActiveForm ??
                       System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().FirstOrDefault();

            if (form != null)
            {
                form.BeginInvoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(
                        form,
                        "Erro: o trabalho ultrapassa as coordenadas da máquina!\n\nVerifique se o frame ou o arquivo enviado estão dentro da área de trabalho.",
                        "Erro",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Warning
                    );
                }));
            }
        }

        /// <summary>
        /// Looks at the first line's '#' segments and returns the trimmed text between the first
        /// "(" and the first ")" of the segment containing "FW version:". For example, "FW version:
        /// x (abc)" gives "abc". Returns "" when there is no such segment.
        /// </summary>
        private static string GetFirmwareVersionBuild(string msg)
        {
            char[] endLine = { '\r', '\n' };
            msg = msg.Split(endLine, StringSplitOptions.RemoveEmptyEntries)[0];
            string[] infos = msg.Split('#');
            foreach (string info in infos)
            {
                if (info.Contains("FW version:"))
                {
                    int index = info.IndexOf("(") + 1;
                    int length = info.IndexOf(")") - index;
                    return info.Substring(index, length).Trim();
                }
            }
            return "";
        }

        private static string GetWebCommunicationIP(string msg)
        {
            char[] endLine = { '\r', '\n' };
            msg = msg.Split(endLine, StringSplitOptions.RemoveEmptyEntries)[0];
            string[] infos = msg.Split('#');
            foreach (string info in infos)
            {
                if (info.Contains("webcommunication:"))
                {
                    return info.Substring(info.LastIndexOf(":") + 1).Trim();
                }
            }
            return "";
        }

        /// <summary>
        /// Returns the text after the first ':' in the segment containing "TelraVik version:", so
        /// "TelraVik version: abc" gives "abc".
        /// </summary>
        private static string GetTargetTelraVikVersion(string msg)
        {
            char[] endLine = { '\r', '\n' };
            msg = msg.Split(endLine, StringSplitOptions.RemoveEmptyEntries)[0];
            string[] infos = msg.Split('#');
            foreach (string info in infos)
            {
                if (info.Contains("TelraVik version:"))
                {
                    return info.Substring(info.IndexOf(":") + 1).Trim();
                }
            }
            return "";
        }

        private static void UseCommandLog(bool activate)
        {
            // log message in terminal
            System.Windows.Forms.MethodInvoker methodInvoker = delegate
            {
                Program.fConfig.commandLog1.SetWebSocket(activate);
            };
            if (Program.fMain != null)
            {
                Program.fMain.Invoke(methodInvoker);
            }
        }

        private static void LogMsgCommandLog(string msg)
        {
            // log message in terminal
            System.Windows.Forms.MethodInvoker methodInvoker = delegate
            {
                Program.fConfig.commandLog1.AddWsMsgToList(msg);
            };
            if (Program.fMain != null)
            {
                Program.fMain.Invoke(methodInvoker);
            }
        }

        /// <summary>
        /// Returns the live array rather than a copy, so callers see later updates, and any write
        /// they make changes this class's state.
        /// </summary>
        public static float[] GetWCO()
        {
            return _wco;
        }
        public static float[] GetMPos()
        {
            return _mpos;
        }
        public static int GetMaxTravelX()
        {
            return _x_max_travel;
        }
        public static int GetMaxTravelY()
        {
            return _y_max_travel;
        }
        public static int GetSoftLimits()
        {
            return _soft_limit;
        }
    }
}
