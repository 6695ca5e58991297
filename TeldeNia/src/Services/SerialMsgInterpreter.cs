using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using TeldeNia.Dtos;
using static TeldeNia.Dtos.ConnectionEsp32;

namespace TeldeNia.Services
{
    /// <summary>
    /// Decodes the machine's replies over USB, as FlowWebSocket does over Wi-Fi.
    /// </summary>
    public static class SerialMsgInterpreter
    {
        /// <summary>
        /// Decodes one line the machine sent over USB. A status report goes to the same decoder as
        /// over Wi-Fi, on the UI thread so that the serial reader never waits for it; while a file
        /// is streamed, its progress is the part of the file answered. The first other line after
        /// SendCommand cleared FlowUsbConnection.LastReceivedMessage is the command's reply (its
        /// first line, or "ok"), unless it is the banner or a message the machine sends on its own.
        /// True when the line shows that the machine answers on the port: its banner, a status
        /// report, "ok" or "error:N".
        /// </summary>
        public static bool InterpretMsg(string msg)
        {
            msg = msg.Trim();
            if (msg == "")
                return false;
            if (msg.StartsWith("<"))
            {
                if (Program.fMain != null)
                    Program.fMain.BeginInvoke(new MethodInvoker(() =>
                    {
                        FlowWebSocket.DecodeStatusMessagePublic(msg);
                        if (FlowUsbConnection.Core != null && FlowUsbConnection.Core.Running)
                            Program.PrintProgress = FlowUsbConnection.Core.Progress;
                    }));
                return true;
            }

            if (FlowUsbConnection.LastReceivedMessage == "" && !msg.StartsWith("Grbl ") && !msg.StartsWith("[MSG:"))
                FlowUsbConnection.LastReceivedMessage = msg;

            if (msg.Contains("error:10"))
                HandleSoftLimitError();
            else if (msg.Contains("[MSG:Check door]") || msg.Contains("error:13"))
                Program.FlowState = "Tampa de segurança aberta";
            else if (msg.StartsWith("$ESP105="))
                EltaToApiEsp32.ApSsid = msg.Split('=')[1];
            else if (msg.StartsWith("$"))
                FlowWebSocket.DecodeConfig(msg);
            else if (msg.Contains("FW version:"))
                DecodeUsbMachine(msg);
            else if (msg.Contains("\"machine_info\""))
            {
                DecodeMachineInfoMessage(msg);
                DecodeUsbMachine(Globals.TelraVik.MachineInfo.version ?? "");
            }
            else if (msg.Contains("\"ap_list\""))
                Program.UsbWifiList.Value = JsonConvert.DeserializeObject<FlowApList>(msg);

            return msg.Contains("Grbl ") || msg == "ok" || msg.StartsWith("error:");
        }

        /// <summary>
        /// The job does not fit the machine's travel: the state shows it and the user is told,
        /// without waiting for the message box to be closed.
        /// </summary>
        public static void HandleSoftLimitError()
        {
            if (Program.fMain == null)
                return;
            Program.fMain.BeginInvoke(new MethodInvoker(() =>
            {
                Globals.TelraVik.SoftlimitErrorState = 10;
                Program.FlowState = "Erro - Objeto fora das coordenadas";
                XtraMessageBox.Show(Program.fMain,
                    "Erro: o trabalho ultrapassa as coordenadas da máquina!\n\nVerifique se o frame ou o arquivo enviado estão dentro da área de trabalho.",
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }));
        }

        /// <summary>
        /// The [ESP571] reply, {"machine_info":[{...}]}, becomes TelraVik.MachineInfo. Any other
        /// text (no reply, "ok") leaves it as it was.
        /// </summary>
        public static void DecodeMachineInfoMessage(string msg)
        {
            try
            {
                var info = JsonConvert.DeserializeObject<MachineInfoEsp32.MachineInfoArray>(msg);
                if (info?.machine_info != null && info.machine_info.Count > 0)
                    Globals.TelraVik.MachineInfo = info.machine_info[0];
            }
            catch (JsonException)
            {
            }
        }

        /// <summary>
        /// The firmware id gives the machine's model, as [ESP800] does over Wi-Fi; DecodeVersionMsg
        /// keeps it as the Wi-Fi machine, so here it is moved to the USB one.
        /// </summary>
        private static void DecodeUsbMachine(string version)
        {
            var wifiMachine = EltaToApiEsp32._currentMachineWifi;
            if (FlowWebSocket.DecodeVersionMsg(version))
                EltaToApiEsp32._currentMachineUsb = EltaToApiEsp32._currentMachineWifi;
            EltaToApiEsp32._currentMachineWifi = wifiMachine;
        }
    }
}
