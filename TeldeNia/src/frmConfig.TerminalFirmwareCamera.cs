/*
 * Configuration form that validates and stores machine and engraving settings, hosts a machine
 * terminal, writes firmware through an external batch script, and shows camera Wi-Fi and sensor
 * status. Numeric entries are range-checked, written into TelraVik.DueConfiguration.Values, and
 * persisted with saveUsrSettings. Trackbar and slider changes are only persisted when the form
 * closes. The _busy flag is shared between the terminal and firmware writing: while it is set,
 * LogLine buffers lines, and UpdateLog flushes them once it is cleared. Firmware writing
 * disconnects the USB link, runs write_firmware.bat in a per-machine folder on a worker thread,
 * streams its output into memOutput, and reconnects when the process exits. Closing the form only
 * hides it, so each later show re-reads the settings through VisibleChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Threading.Tasks;
using static TeldeNia.Program;
using static TeldeNia.Services.EltaToApiEsp32;
using DevExpress.XtraSplashScreen;
using TeldeNia.Services;
using TeldeNia.Models;
using TeldeNia.Utils;
using System.IO;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Threading;
using System.Data.SqlTypes;
using System.Security.Cryptography;
using DevExpress.XtraPrinting;
using System.Net.Http;
using System.Net.Http.Formatting;
using Newtonsoft.Json;
using TeldeNia.Globals;
using System.Media;
using Emgu.CV.CvEnum;
using Emgu.CV;
using static TeldeNia.Services.Homografia;
using System.Management;

namespace TeldeNia
{
    public partial class frmConfig : XtraForm
    {
        /// <summary>
        /// Accepts only an integer from 1 to 1000, bounds included. For example, "1000" is stored,
        /// "1001" is rejected with the range message, and "abc" or "1.5" fails TryParse and gets
        /// the invalid-value message. The confirmation echoes the raw text box content, not the
        /// parsed number.
        /// </summary>
        private void bMira_Click(object sender, EventArgs e)
        {
            if (int.TryParse(txtPotenciaNxt.Text, out int intValue))
            {
                if (intValue < 1 || intValue > 1000)
                {
                    XtraMessageBox.Show("Por favor, entre com um valor de 1 a 1000.", "Erro");
                    return;
                }

                // The value is assigned before saveUsrSettings so that the save writes the new
                // value.
                TelraVik.DueConfiguration.Values.PotenciaMira = intValue;
                saveUsrSettings();


                XtraMessageBox.Show("Valor da potência da mira (NXT) atualizado para " + txtPotenciaNxt.Text + ".", "Sucesso");
            }
            else
            {
                XtraMessageBox.Show("Valor da potência é inválido.", "Erro");
            }
        }

        /// <summary>
        /// Stores the line adjustment as a double from -100 to 100, bounds included.
        /// double.TryParse follows the current culture, so whether "0.5" or "0,5" is accepted
        /// depends on the machine's regional settings.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (double.TryParse(txtAdjustLine.Text, out double dValue))
            {
                if (dValue < -100 || dValue > 100)
                {
                    XtraMessageBox.Show("Por favor, entre com um valor de -100 a 100.", "Erro");
                    return;
                }

                TelraVik.DueConfiguration.Values.AdjustLine = dValue;
                saveUsrSettings();


                XtraMessageBox.Show("Valor do ajuste de linha atualizado para " + txtAdjustLine.Text + ".", "Sucesso");
            }
            else
            {
                XtraMessageBox.Show("Valor do ajuste de linha é inválido.", "Erro");
            }
        }

        /// <summary>
        /// Same pattern as the line adjustment, but the range is 0 to 100 and the value goes to
        /// Overscanning.
        /// </summary>
        private void bOverscanning_Click(object sender, EventArgs e)
        {
            if (double.TryParse(textOverscanning.Text, out double dValue))
            {
                if (dValue < 0 || dValue > 100)
                {
                    XtraMessageBox.Show("Por favor, entre com um valor de 0 a 100.", "Erro");
                    return;
                }

                TelraVik.DueConfiguration.Values.Overscanning = dValue;
                saveUsrSettings();


                XtraMessageBox.Show("Valor do overscanning atualizado para " + textOverscanning.Text + ".", "Sucesso");
            }
            else
            {
                XtraMessageBox.Show("Valor do ajuste de linha é inválido.", "Erro");
            }
        }

        private void bSalvar_Click(object sender, EventArgs e)
        {

        }

        private void bCancelar_Click(object sender, EventArgs e)
        {

        }

        private void bNovo_Click(object sender, EventArgs e)
        {

        }

        private void bExcluir_Click(object sender, EventArgs e)
        {

        }

        private void trackBarThreshold_EditValueChanged(object sender, EventArgs e)
        {
            // Copies the slider position into the text box, which in turn runs
            // txtThreshold_EditValueChanged.
            txtThreshold.EditValue = trackBarThreshold.Value;
        }
        private void txtThreshold_EditValueChanged(object sender, EventArgs e)
        {
            // The text is pushed back into the trackbar, and the trackbar's resulting Value is
            // what gets stored. This keeps the stored threshold equal to what the slider actually
            // holds. Nothing is saved here; saveUsrSettings runs when the form closes.
            trackBarThreshold.EditValue = txtThreshold.Text;
            TelraVik.DueConfiguration.Values.Threshold = trackBarThreshold.Value;
        }

        private void cmbTipoPreenchimento_SelectedValueChanged(object sender, EventArgs e)
        {
            // Only the "Preto e branco" item enables the threshold controls, and only "Escala de
            // cinza" enables the grayscale-level controls. Any other item disables both pairs. The
            // selected text is stored verbatim as EngravingType.
            if (cmbTipoPreenchimento.SelectedItem.ToString() != "Preto e branco")
            {
                trackBarThreshold.Enabled = false;
                txtThreshold.Enabled = false;
            }
            else
            {
                trackBarThreshold.Enabled = true;
                txtThreshold.Enabled = true;
            }
            
            if (cmbTipoPreenchimento.SelectedItem.ToString() != "Escala de cinza")
            {
                trackBarLevelGS.Enabled = false;
                txtLevelGS.Enabled = false;
            }
            else
            {
                trackBarLevelGS.Enabled = true;
                txtLevelGS.Enabled = true;
            }
            TelraVik.DueConfiguration.Values.EngravingType = cmbTipoPreenchimento.SelectedItem.ToString();

        }

        private void trackBarLevelGS_EditValueChanged(object sender, EventArgs e)
        {
            // Mirrors the threshold pair: the slider writes to the text box, and the text box
            // writes back and stores LevelGS.
            txtLevelGS.EditValue = trackBarLevelGS.Value;
        }
        private void txtLevelGS_EditValueChanged(object sender, EventArgs e)
        {
            trackBarLevelGS.EditValue = txtLevelGS.Text;
            TelraVik.DueConfiguration.Values.LevelGS = trackBarLevelGS.Value;
        }

        private void frmConfig_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Settings are saved again here, after FormClosing has already saved them.
            saveUsrSettings();
            if (_png != null)
                _png.Dispose();
        }

        private void frmConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is turned into hiding, so the same form instance is reused. Before hiding,
            // pending settings are saved, buffered terminal lines are flushed, and every admin
            // unlock from AdminUnlockMsg is reverted: terminal input is disabled, the unlock
            // buttons are shown again, the sensor buttons are hidden, and the firmware tab is
            // hidden.
            saveUsrSettings();
            // _busy must be cleared before UpdateLog; otherwise new lines would keep going into
            // the buffer after this flush.
            _busy = false;
            UpdateLog();
            inputCmd.Enabled = false;
            btnEnviar.Enabled = false;
            btnUnlockTerminal.Visible = true;
            btnUnlockMachineConfig.Visible = true;
            SetSensorsBtnsVisibility(false);
            tabFirmware.PageVisible = false;
            // Cancelling keeps the form from being destroyed. Hide lets frmConfig_VisibleChanged
            // refresh the fields on the next show.
            e.Cancel = true;
            this.Hide();
            if (_png != null)
                _png.Dispose();
        }

        private void chkAtivarEixo_CheckedChanged(object sender, EventArgs e)
        {
            // The global flag follows the checkbox first. When the axis is being enabled, it needs
            // either a Wi-Fi or USB connection and a successful AtualizaParametrosEixoRotativo
            // with the current diameter text. Because of short-circuiting, the parameter update is
            // not even attempted without a connection. On failure, both the flag and the checkbox
            // go back to false. If this handler runs again for the false value, the enable branch
            // is skipped.
            Program.EixoRotativo = bool.Parse(chkAtivarEixo.EditValue.ToString());
            if (Program.EixoRotativo)
            {
                if (!((EltaToApiEsp32.Connected || FlowUsbConnection.UsbFound) && AtualizaParametrosEixoRotativo(out _, out _, txtDiametro.Text, "", false)))
                {
                    XtraMessageBox.Show("Não foi possivel aplicar configuração. Sem conexão com a máquina.", "Erro");
                    Program.EixoRotativo = false;
                    chkAtivarEixo.EditValue = false;
                    return;
                }
            }
        }

        private void btnUnlockMachineConfig_Click(object sender, EventArgs e)
        {
            AdminUnlockMsg();
        }

        /// <summary>
        /// Status chatter starting with ACTIVE, PING or CURRENT is discarded. While _busy is set,
        /// lines are collected in _terminalTextBuffer and counted; otherwise they go straight into
        /// the memo. The limit check uses "&gt;" before appending. With _logMaxLines at 100, the
        /// buffer reaches 101 lines, and the next call resets everything before adding its line,
        /// leaving the count at 1.
        /// </summary>
        public void LogLine(string msg)
        {
            if (msg.StartsWith("ACTIVE") || msg.StartsWith("PING") || msg.StartsWith("CURRENT"))
                return;

            if (_busy)
            {
                if (_terminalTextBufferLines > _logMaxLines)
                {
                    ResetTerminalMemo();
                }
                _terminalTextBuffer += msg + "\r\n";
                _terminalTextBufferLines++;
            }
            else
            {
                if (terminalMemo.Lines.Length > _logMaxLines)
                {
                    ResetTerminalMemo();
                }
                terminalMemo.Text += msg + "\r\n";
            }            
        }
        private void UpdateLog()
        {
            // Moves buffered lines into the memo and zeroes the counter so the limit check in
            // LogLine starts over.
            terminalMemo.Text += _terminalTextBuffer;
            _terminalTextBuffer = "";
            _terminalTextBufferLines = 0;
        }

        private void ResetTerminalMemo()
        {   
            // Both the memo and the pending buffer are emptied so that no old buffered lines are
            // flushed after the reset. The notice is written straight to the memo even while _busy
            // is set.
            terminalMemo.Text = "";
            _terminalTextBuffer = "";
            _terminalTextBufferLines = 0;
            terminalMemo.Text += "O terminal foi reiniciado por atingir limite de linhas.\r\n";
        }

        private void AppendCmdToBuffer()
        {
            // Sends the typed text as a raw command and clears the box. Nothing is echoed locally;
            // any reply arrives through LogLine.
            EltaToApiEsp32.SendCustomCmd(inputCmd.Text);
            inputCmd.Text = "";
        }

        private void btnEnviar_Click(object sender, EventArgs e)
        {
            AppendCmdToBuffer();
        }

        private void inputCmd_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifier flags, so only a plain Enter matches; Shift+Enter or
            // Ctrl+Enter does not send.
            if (e.KeyData == Keys.Return)
                AppendCmdToBuffer();
        }

        private void terminalMemo_EditValueChanged(object sender, EventArgs e)
        {
            // Putting the caret at the end and scrolling to it keeps the newest line visible after
            // each append.
            terminalMemo.SelectionStart = terminalMemo.Text.Length;
            terminalMemo.MaskBox.MaskBoxScrollToCaret();
        }

        private void terminalMemo_MouseEnter(object sender, EventArgs e)
        {
            // Hovering over the memo sets _busy so incoming lines are buffered instead of moving
            // the text while the user reads or selects it. Leaving the memo flushes the buffer.
            _busy = true;
            lblTerminalStatus.Visible = true;
        }

        private void terminalMemo_MouseLeave(object sender, EventArgs e)
        {
            _busy = false;
            lblTerminalStatus.Visible = false;
            UpdateLog();
        }

        private void btnUnlockTerminal_Click(object sender, EventArgs e)
        {
            AdminUnlockMsg();
        }

        private void bGravarFirmware_Click(object sender, EventArgs e)
        {
            // Aborts when CurrentMachine reports none. Otherwise the user must confirm the
            // detected model, whose name is shown with its first letter capitalized, before
            // writing starts.
            DueMachine machineType = CurrentMachine();
            if (machineType == DueMachine.none)
            {
                XtraMessageBox.Show("A máquina não foi identificada.", "Erro");
                return;
            }

            if (XtraMessageBox.Show($"A máquina foi identificada como Due {General.CapitalizeFirstLetter(machineType.ToString())}\nDeseja realmente prosseguir com a gravação?", "Confirme", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                IniciarGravacao(machineType);
            }
            
        }

        /// <summary>
        /// The USB port is released and the connection disabled before the batch tool runs, and the
        /// worker waits 5 s before launching so the port is free. The outer catch covers failures
        /// raised before the task is queued; a launch that fails in the worker gives the button and
        /// the USB connection back and shows why in the status line.
        /// </summary>
        private void IniciarGravacao(DueMachine targetMachine)
        {
            // The button is disabled up front so a second write cannot start. _busy diverts
            // terminal lines into the buffer for the whole write; process_Exited or the failure
            // path clears it again.
            bGravarFirmware.Enabled = false;
            _busy = true;
            FlowUsbConnection.PortDisconnect(true);

            try
            {
                FlowUsbConnection.Enabled = false;
                lblStatusGravacao.Text = $"Iniciando gravação do firmware da sua Due {General.CapitalizeFirstLetter(targetMachine.ToString())}...";

                // StartNew returns at once, so the 5 s wait and the process launch never block the
                // UI thread. Control changes from the worker go through Program.fMain.Invoke.
                Task.Factory.StartNew(() =>
                {
                    Thread.Sleep(5000);
                    try
                    {
                        LaunchProcess(targetMachine);
                    }
                    catch (Exception ex)
                    {
                        Program.fMain.Invoke(new MethodInvoker(() => {
                            _busy = false;
                            FlowUsbConnection.Enabled = true;
                            FlowUsbConnection.PortDisconnect(false);
                            lblStatusGravacao.Text = "Não foi possível iniciar a gravação: " + ex.Message;
                            bGravarFirmware.Enabled = true;
                        }));
                    }
                });
            }
            catch (Exception)
            {
                _busy = false;
                bGravarFirmware.Enabled = true;
                FlowUsbConnection.PortDisconnect(false);
            }
        }

        private void LaunchProcess(DueMachine targetMachine)
        {
            string shellPath;

            // Each known machine maps to a relative folder firmware/<model>. A relative
            // WorkingDirectory is resolved against the application's current directory. Any other
            // value shows an error and returns without starting a process.
            if (targetMachine == DueMachine.nxt)
                shellPath = Path.Combine("firmware", "nxt");
            else if (targetMachine == DueMachine.nxt_v2)
                shellPath = Path.Combine("firmware", "nxt_v2");
            else if (targetMachine == DueMachine.start)
                shellPath = Path.Combine("firmware", "start");
            else if (targetMachine == DueMachine.start_pro)
                shellPath = Path.Combine("firmware", "start_pro");
            else if (targetMachine == DueMachine.flow)
                shellPath = Path.Combine("firmware", "flow");
            else if (targetMachine == DueMachine.flow_display)
                shellPath = Path.Combine("firmware", "flow_display");
            else if (targetMachine == DueMachine.max)
                shellPath = Path.Combine("firmware", "max");
            else if (targetMachine == DueMachine.flow_2_0)
                shellPath = Path.Combine("firmware", "flow_2_0");
            else if (targetMachine == DueMachine.flow_2_0_pro)
                shellPath = Path.Combine("firmware", "flow_2_0_pro");
            else
            {
                XtraMessageBox.Show("A máquina não foi identificada.", "Erro");
                return;
            }

            // This runs on the worker thread, so the output box and status are cleared through
            // Invoke.
            Program.fMain.Invoke(new MethodInvoker(() => {
                memOutput.Text = "";
                lblStatusGravacao.Text = "";
            }));

            // Kept in a field so that process_Exited can read ExitCode; the last run's process is
            // released here.
            process?.Dispose();
            process = new Process();
            // Exited is only raised when EnableRaisingEvents is true. All handlers are attached
            // before Start so no early output or exit is missed.
            process.EnableRaisingEvents = true;
            process.OutputDataReceived += new DataReceivedEventHandler(process_OutputDataReceived);
            process.ErrorDataReceived += new DataReceivedEventHandler(process_ErrorDataReceived);
            process.Exited += new EventHandler(process_Exited);

            // cmd.exe /c runs write_firmware.bat and then ends, so the process exit marks the end
            // of the script. UseShellExecute must be false for the stdout and stderr redirection
            // to work, and the console window stays hidden.
            process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.FileName = "cmd.exe";
            process.StartInfo.WorkingDirectory = shellPath;
            process.StartInfo.Arguments = @"/c write_firmware.bat";
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardError = true;
            process.StartInfo.RedirectStandardOutput = true;

            process.Start();
            // Both streams are read asynchronously line by line, each line raising its handler on
            // a pool thread. When a stream ends, one more event arrives with Data set to null.
            process.BeginErrorReadLine();
            process.BeginOutputReadLine();
        }

        /// <summary>
        /// Raised off the UI thread. This thread waits 5 s so the port is free, then the USB
        /// connection is enabled again and the port reconnected on the UI thread.
        /// </summary>
        private void process_Exited(object sender, EventArgs e)
        {
            Thread.Sleep(5000);
            Program.fMain.Invoke(new MethodInvoker(() => {
                // ExitCode is read from the process field set by LaunchProcess.
                memOutput.Text += $"process exited with code {process.ExitCode.ToString()}\r\n";

                _busy = false;
                FlowUsbConnection.Enabled = true;
                FlowUsbConnection.PortDisconnect(false);

                // The progress bar is reset to 0 for the next run.
                UpdatePbGravacaoFirmware(0);

                lblStatusGravacao.Text = "Gravação finalizada.";
                bGravarFirmware.Enabled = true;
            }));
        }

        private void process_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            // Standard error lines go into the same memOutput as standard output, but are not
            // scanned for progress. Invoke is synchronous, so the reader thread waits until each
            // line is appended.
            Program.fMain.Invoke(new MethodInvoker(() => {
                memOutput.Text += e.Data + "\r\n";
            }));
        }

        private void process_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            // The final null line from the end of the stream appends an empty line, and
            // DecodeWritingProgress returns -1 for it, so the bar is left unchanged.
            Program.fMain.Invoke(new MethodInvoker(() => {
                memOutput.Text += e.Data + "\r\n";

                int prog = DecodeWritingProgress(e.Data);
                if (prog != -1)
                {
                    UpdatePbGravacaoFirmware(prog);
                }
            }));
        }

        private int DecodeWritingProgress(string msg)
        {
            // Returns -1 for null or for lines without "Writing", "(" and "%)". Otherwise it takes
            // the text after the first "(" up to the first "%". For example, "Writing (42%)" gives
            // "42%)" and then "42", which yields 42. If that text is not an integer, TryParse sets
            // progress to 0, so 0 is returned rather than -1.
            int progress = -1;
            if (msg == null)
                return -1;

            if (msg.Contains("Writing") && msg.Contains("(") && msg.Contains("%)"))
            {
                string[] split = msg.Split('(');
                if (split.Length < 1)
                    return -1;
                int.TryParse(split[1].Split('%')[0], out progress);
            }
            return progress;
        }

        private void UpdatePbGravacaoFirmware(int progress)
        {
            pbGravacaoFirmware.EditValue = progress;
        }

        private void memOutput_EditValueChanged(object sender, EventArgs e)
        {
            memOutput.SelectionStart = memOutput.Text.Length;
            memOutput.MaskBox.MaskBoxScrollToCaret();
        }

        private void tabConfiguration_SelectedPageChanged(object sender, DevExpress.XtraBars.Navigation.SelectedPageChangedEventArgs e)
        {
            
        }

        private void btnCameraWifi_Click(object sender, EventArgs e)
        {
            // Works only after timerSearchSdCard has found a removable drive. The SSID comes from
            // the "Nome" column of the selected rows. Negative row handles are skipped, and with
            // several rows selected the last one wins. frmWifiConfig receives the SSID and the
            // path of wpa_supplicant.conf at the card root, and only a Yes result counts as
            // success.
            if (_sdCard != null)
            {
                string selectedSsid = "";
                foreach (int index in grid.GetSelectedRows())
                {
                    if (index >= 0)
                        selectedSsid = grid.GetDataRow(index)["Nome"].ToString();
                }
                if (selectedSsid == "")
                {
                    XtraMessageBox.Show("Por favor, selecione a rede Wi-Fi na qual você deseja que a câmera se conecte.", "Erro", MessageBoxButtons.OK);
                    return;
                }

                string fullPath = Path.Combine(_sdCard.RootDirectory.ToString(), "wpa_supplicant.conf");
                frmWifiConfig config = new frmWifiConfig(selectedSsid, true, fullPath);
                if (config.ShowDialog() == DialogResult.Yes)
                {
                    XtraMessageBox.Show("Wi-Fi da câmera configurado com sucesso!", "Sucesso", MessageBoxButtons.OK);
                    return;
                }
                XtraMessageBox.Show("Não foi possível configurar o Wi-Fi da câmera.", "Erro", MessageBoxButtons.OK);
            }
        }

        private void timerSearchSdCard_Tick(object sender, EventArgs e)
        {
            // Every tick rescans all drives. Each ready removable drive overwrites _sdCard, so the
            // last one listed is used, and drives that are not ready are skipped. When none is
            // found, _sdCard keeps its old value, but the button is disabled.
            bool sdCardFounded = false;
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                if (drive.DriveType == DriveType.Removable)
                {
                    if (!drive.IsReady) continue;
                    _sdCard = drive;
                    sdCardFounded = true;
                }
            }
            btnCameraWifi.Enabled = sdCardFounded;
        }

        private void cmbCameraList_BeforePopup(object sender, EventArgs e)
        {
            ListAllCameras();
        }

        private void ListAllCameras()
        {
        }

        private void btnSetUsbCamera_Click(object sender, EventArgs e)
        {
        }

        private void btnCameraTest_Click(object sender, EventArgs e)
        {
        }

        private void frmConfig_VisibleChanged(object sender, EventArgs e)
        {
            // The refresh runs each time the form becomes visible, because closing only hides it.
            // The two try blocks are separate so that a failure reading MachineInfo does not skip
            // the axis and parameter refresh. Exceptions are swallowed and leave the affected
            // fields as they were.
            if(this.Visible)
            {
                try
                {
                    lblSSID.Text = TelraVik.MachineInfo.ssid;
                    lblAddress.Text = TelraVik.MachineInfo.ip;
                }
                catch (Exception)
                { }
                try
                {
                    chkAtivarEixo.EditValue = Program.EixoRotativo;
                    RefreshMachineParamsUi();
                }
                catch (Exception)
                { }
            }
        }
        private void btnRestaurarPadraoSvgParams_Click(object sender, EventArgs e)
        {
            // Defaults are loaded into Values and shown. They are persisted only by the save that
            // runs when the form closes.
            TelraVik.DueConfiguration.LoadDefaultSvgParams();
            RefreshSvgParamsUi();
        }
        #region CONFIGURAÇÃO MÁQUINA
        //Atualiza controles de eixo no formulario
        private void AtualizaInputsEixo()
        {
            // The diameter is stored in mm and shown converted to _unidadeEixo. The circumference
            // is π times the displayed diameter, so it is in the display unit. For example, a
            // displayed 50 gives about 157.08. Commas become dots before the invariant parse, so
            // either decimal separator is accepted. If the conversion throws, nothing changes; if
            // the parse throws, only the circumference keeps its old text.
            string d = TelraVik.DueConfiguration.Values.RotaryAxisDiameter;
            try
            {
                txtDiametro.EditValue = ConverteUnidade(d, UnidadeEixo.mm, _unidadeEixo);
                float circunferencia = (float)(Math.PI*float.Parse(txtDiametro.Text.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture));
                txtCircunferencia.Text = circunferencia.ToString().Replace(',','.');
            }
            catch { }
        }
        private void RefreshMachineParamsUi()
        {
            AtualizaInputsEixo();

            txtPotencia.Text = TelraVik.DueConfiguration.Values.PotenciaDisparo.ToString();

            txtPotenciaNxt.Text = TelraVik.DueConfiguration.Values.PotenciaMira.ToString();

            // The START power field shows a different stored value depending on the machine. A
            // start_pro machine shows PotenciaMiraStartPro, and any other machine shows
            // PotenciaMiraStart. The label defaults of 130 and 150 are display text only.
            var isProVersion = EltaToApiEsp32.CurrentMachine() == DueMachine.start_pro;
            var startPower = isProVersion ? TelraVik.DueConfiguration.Values.PotenciaMiraStartPro : TelraVik.DueConfiguration.Values.PotenciaMiraStart;
            txtPotenciaStart.Text = startPower.ToString();
            lblMiraStart.Text = isProVersion ? "Mira (START PRO):" : "Mira (START):";
            lblPotenciaStart.Text = isProVersion ? "Potência (padrão 130)" : "Potência (padrão 150)";

            txtAdjustLine.Text = TelraVik.DueConfiguration.Values.AdjustLine.ToString();

            chkLimitarVelCorte.Checked = TelraVik.DueConfiguration.Values.LimitCuttingFeedrate;
            chkLimitarVelContorno.Checked = TelraVik.DueConfiguration.Values.LimitContourFeedrate;
            txtVelMaxCorte.EditValue = TelraVik.DueConfiguration.Values.MaxCuttingFeedrate;
            txtVelMaxContorno.EditValue = TelraVik.DueConfiguration.Values.MaxContourFeedrate;

            chkHabilitarBuscaUsb.Checked = TelraVik.DueConfiguration.Values.SearchUsb;

            chkOverscanning.Checked = TelraVik.DueConfiguration.Values.DefaulLimitOverscanning;
            textOverscanning.Text = TelraVik.DueConfiguration.Values.Overscanning.ToString();

            chkThinLineDetector.Checked = TelraVik.DueConfiguration.Values.DefaulThinLineDetection;
            textthinLineThresholdMM.Text = TelraVik.DueConfiguration.Values.ThinLineThresholdMM.ToString();
            textthinLinePowerMultiplier.Text = TelraVik.DueConfiguration.Values.ThinLinePowerMultiplier.ToString();
        }
        #endregion

        #region CONFIGURAÇÃO DA FOTO ANALISE SVG
        private void RefreshSvgParamsUi()
        {
            // Pushes the stored SVG and photo parameters into their controls. The selected item of
            // a combo box comes from the stored strings, so they must match the combo items.
            cmbResPreenchimento.SelectedItem = TelraVik.DueConfiguration.Values.Resolution;
            cmbTipoPreenchimento.SelectedItem = TelraVik.DueConfiguration.Values.EngravingType;
            trackBarThreshold.Value = TelraVik.DueConfiguration.Values.Threshold;
            trackBarLevelGS.Value = TelraVik.DueConfiguration.Values.LevelGS;
            chkPreenchimentoUnidirecional.Checked = TelraVik.DueConfiguration.Values.UnidirectionalFill;
        }

        private void cmbResPreenchimento_SelectedValueChanged(object sender, EventArgs e)
        {
            // Stores the selected resolution text. It is persisted on the next saveUsrSettings.
            TelraVik.DueConfiguration.Values.Resolution = cmbResPreenchimento.SelectedItem.ToString();
        }
        #endregion

        private void AdminUnlockMsg()
        {
            // Only an OK result with _isAdmin set unlocks the terminal input, the sensor buttons
            // and the firmware tab. OK without admin shows a wrong-password message, and any other
            // result does nothing. FormClosing locks everything again.
            using (frmTerminalPass frm = new frmTerminalPass())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    if (frm._isAdmin)
                    {
                        inputCmd.Enabled = true;
                        btnEnviar.Enabled = true;
                        btnUnlockTerminal.Visible = false;
                        btnUnlockMachineConfig.Visible = false;
                        SetSensorsBtnsVisibility(true);
                        tabFirmware.PageVisible = true;
                    }
                    else
                    {
                        XtraMessageBox.Show("Senha incorreta!", "Erro");
                    }
                }
            }
        }

        private void timerSensors_Tick(object sender, EventArgs e)
        {
            // lblEstadoSensores
            lblEstadoSensores.Text = Globals.TelraVik.MachineInfo.sensorsEnabled ? "Em Funcionamento" : "Inativados";
            // The master sensor flag drives its own label. Temperature, level and flow labels are
            // colored only while the master flag is on and are grey otherwise. Soft limits, front
            // door and automatic homing are colored independently of it.
            lblEstadoSensores.ForeColor = Globals.TelraVik.MachineInfo.sensorsEnabled ? System.Drawing.Color.LightBlue : System.Drawing.Color.LightCoral;

            //lblEstadoTemperatura
            lblEstadoTemperatura.Text = Globals.TelraVik.MachineInfo.thermEnabled ? "Ativado" : "Desativado";

            //lblEstadoNivel
            lblEstadoNivel.Text = Globals.TelraVik.MachineInfo.levelEnabled ? "Ativado" : "Desativado";

            //lblEstadoVazao
            lblEstadoVazao.Text = Globals.TelraVik.MachineInfo.flowrateEnabled ? "Ativado" : "Desativado";

            //lblEstadoSoftLimit
            lblEstadoSoftLimit.Text = Globals.TelraVik.MachineInfo.softLimitsEnabled ? "Ativado" : "Desativado";

            //lblEstadoPortaFrontal
            lblEstadoPortaFrontal.Text = Globals.TelraVik.MachineInfo.frontDoorEnabled ? "Ativado" : "Desativado";

            //lblEstadoHomingAutomatico
            lblEstadoHomingAutomatico.Text = Globals.TelraVik.MachineInfo.automaticHomingEnabled ? "Ativado" : "Desativado";

            // BLUE/RED COLORS
            if (Globals.TelraVik.MachineInfo.sensorsEnabled)
            {
                //lblEstadoTemperatura
                lblEstadoTemperatura.ForeColor = Globals.TelraVik.MachineInfo.thermEnabled ? System.Drawing.Color.LightBlue : System.Drawing.Color.LightCoral;

                //lblEstadoNivel
                lblEstadoNivel.ForeColor = Globals.TelraVik.MachineInfo.levelEnabled ? System.Drawing.Color.LightBlue : System.Drawing.Color.LightCoral;

                //lblEstadoVazao
                lblEstadoVazao.ForeColor = Globals.TelraVik.MachineInfo.flowrateEnabled ? System.Drawing.Color.LightBlue : System.Drawing.Color.LightCoral;
            }
            else
            {
                //lblEstadoTemperatura
                lblEstadoTemperatura.ForeColor = System.Drawing.Color.DarkGray;

                //lblEstadoNivel
                lblEstadoNivel.ForeColor = System.Drawing.Color.DarkGray;

                //lblEstadoVazao
                lblEstadoVazao.ForeColor = System.Drawing.Color.DarkGray;
            }

            //lblEstadoSoftLimit
            lblEstadoSoftLimit.ForeColor = Globals.TelraVik.MachineInfo.softLimitsEnabled ? System.Drawing.Color.LightBlue : System.Drawing.Color.LightCoral;

            //lblEstadoPortaFrontal
            lblEstadoPortaFrontal.ForeColor = Globals.TelraVik.MachineInfo.frontDoorEnabled ? System.Drawing.Color.LightBlue : System.Drawing.Color.LightCoral;

            //lblEstadoHomingAutomatico
            lblEstadoHomingAutomatico.ForeColor = Globals.TelraVik.MachineInfo.automaticHomingEnabled ? System.Drawing.Color.LightBlue : System.Drawing.Color.LightCoral;

            //habilita botões se conectado via usb
            if(Program.FlowState == "Operacional")
            {
                // The sensor buttons are enabled only when FlowState is exactly "Operacional".
                SetSensorsBtnsEnabled(true);
            }
            else
            {
                SetSensorsBtnsEnabled(false);
            }
        }

        private void btnHabilitarSensores_Click(object sender, EventArgs e)
        {
            // In "Operacional" state, the real flags are read back with GetMachineInfo. Otherwise
            // the local flag is just inverted, so the next timer tick shows the assumed new state.
            EltaToApiEsp32.SensorsOnOff(false);
            //se em modo de comunicação USB
            if (Program.FlowState == "Operacional")
            {
                EltaToApiEsp32.GetMachineInfo(); //atualiza configurações
            }
            else { Globals.TelraVik.MachineInfo.sensorsEnabled = !Globals.TelraVik.MachineInfo.sensorsEnabled; }
        }
        private void btnHabilitarTemperatura_Click(object sender, EventArgs e)
        {
            // When the master sensors flag is set, the thermal toggle is wrapped between two
            // SensorsOnOff(false) calls; otherwise only the toggle is sent. The requested state is
            // the inverse of the cached flag. Unlike the master button, GetMachineInfo always
            // refreshes the cache afterward.
            if (Globals.TelraVik.MachineInfo.sensorsEnabled)
            {
                EltaToApiEsp32.SensorsOnOff(false);
                EltaToApiEsp32.ToggleThermSensor(!Globals.TelraVik.MachineInfo.thermEnabled, false);
                EltaToApiEsp32.SensorsOnOff(false);
            }
            else
            {
                EltaToApiEsp32.ToggleThermSensor(!Globals.TelraVik.MachineInfo.thermEnabled, false);
            }
            EltaToApiEsp32.GetMachineInfo(); //atualiza configurações
        }

        private void btnHabilitarNivel_Click(object sender, EventArgs e)
        {
            // Same sequence as the temperature button, applied to the water-level sensor and its
            // cached levelEnabled flag.
            if (Globals.TelraVik.MachineInfo.sensorsEnabled)
            {
                EltaToApiEsp32.SensorsOnOff(false);
                EltaToApiEsp32.ToggleWaterLevelSensor(!Globals.TelraVik.MachineInfo.levelEnabled, false);
                EltaToApiEsp32.SensorsOnOff(false);
            }
            else
            {
                EltaToApiEsp32.ToggleWaterLevelSensor(!Globals.TelraVik.MachineInfo.levelEnabled, false);
            }
            EltaToApiEsp32.GetMachineInfo(); //atualiza configurações
        }



    }
}
