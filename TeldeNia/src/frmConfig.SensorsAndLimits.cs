/*
 * Implements the sensor, feed-rate, line-adjustment and machine-toggle parts of the configuration
 * form. Checkbox handlers write a flag into Globals.TelraVik.DueConfiguration.Values and enable or
 * disable the button and text box paired with it. They do not call saveUsrSettings themselves.
 * Value buttons parse a text box, range-check the number, store it in the same Values object and
 * then call saveUsrSettings. Machine toggles read the current state from
 * Globals.TelraVik.MachineInfo, send the opposite command through Services.EltaToApiEsp32, and
 * then call GetMachineInfo. The axis-unit combo converts the diameter and circumference fields
 * using the field _unidadeEixo, which holds the unit shown before the change.
 */
using DevExpress.XtraEditors;
using Newtonsoft.Json.Linq;
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace TeldeNia
{
    public partial class frmConfig : XtraForm
    {
        /// <summary>
        /// The order of these members must match the order of the items in cmbUnidadeEixo.
        /// Declaration order sets the numeric values: mm is 0, cm is 1.
        /// </summary>
        public enum UnidadeEixo
        {
            mm,
            cm
        }

        /// <summary>
        /// Requests the flow-rate sensor state opposite to the last reported
        /// MachineInfo.flowrateEnabled. The branch depends on MachineInfo.sensorsEnabled: when it
        /// is true, the toggle is sent between two SensorsOnOff(false) calls.
        /// </summary>
        private void btnHabilitarVazao_Click(object sender, EventArgs e)
        {
            if (Globals.TelraVik.MachineInfo.sensorsEnabled)
            {
                Services.EltaToApiEsp32.SensorsOnOff(false);
                Services.EltaToApiEsp32.ToggleWaterFlowRateSensor(!Globals.TelraVik.MachineInfo.flowrateEnabled, false);
                Services.EltaToApiEsp32.SensorsOnOff(false);
            }
            else
            {
                Services.EltaToApiEsp32.ToggleWaterFlowRateSensor(!Globals.TelraVik.MachineInfo.flowrateEnabled, false);
            }
            // Reads the machine state back. The next click derives its request from
            // MachineInfo.flowrateEnabled, so that flag must reflect this change.
            Services.EltaToApiEsp32.GetMachineInfo();
        }

        /// <summary>
        /// Shows or hides all four sensor buttons as a group, including btnHabilitarSensores.
        /// </summary>
        void SetSensorsBtnsVisibility(bool visible)
        {
            btnHabilitarSensores.Visible = visible;
            btnHabilitarTemperatura.Visible = visible;
            btnHabilitarNivel.Visible = visible;
            btnHabilitarVazao.Visible = visible;
        }             

        /// <summary>
        /// Unlike SetSensorsBtnsVisibility, this leaves btnHabilitarSensores untouched and only
        /// changes the three per-sensor buttons.
        /// </summary>
        void SetSensorsBtnsEnabled(bool enabled)
        {
            btnHabilitarTemperatura.Enabled = enabled;
            btnHabilitarNivel.Enabled = enabled;
            btnHabilitarVazao.Enabled = enabled;
        }

        private void timerGravacaoFirmwareToggle_Tick(object sender, EventArgs e)
        {

        }

        private void separatorControl5_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fixed help text. A state set after the administrator unlock reverts to "Em
        /// Funcionamento" on restart, and a sensor is only active when shown in blue, not gray.
        /// </summary>
        private void btnSensoresInfo_Click(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(
                "\tApós o desbloqueio com a senha de administrador, é possível definir se os\r\n" +
                "sensores devem estar \"Em Funcionamento\" ou \"Inativados\".\r\n\r\n" +

                "\tQuando a máquina reinicia o estado volta a ser \"Em Funcionamento\".\r\n\r\n" +

                "\tSe você pretende ativar ou desativar um sensor permanentemente, faça isso\r\n" +
                " individualmente em cada campo com o nome do sensor.\r\n\r\n" +

                "\tAtenção! Ativado em cor cinza significa que o sensor está temporariamente\r\n" +
                "bloqueado e voltará a funcionar após a reinicialização da máquina (ou\r\n" +
                "alterando manualmente o estado para \"Em Funcionamento\"). O sensor\r\n" +
                "só estará em funcionamento se estiver ativado na cor azul."
                , "Informações", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Runs whenever the unit selection changes. Each text value is converted from the unit
        /// still held in _unidadeEixo to the newly chosen one, and only then is _unidadeEixo
        /// updated. Reversing that order would convert from the new unit to itself.
        /// </summary>
        private void cmbUnidadeEixo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any exception in the block is swallowed. A failing conversion leaves _unidadeEixo
            // and the labels at their previous values, while a field already assigned keeps its
            // new value.
            try
            {
                // The cast relies on the combo item order matching the enum (index 0 is mm, 1 is
                // cm). An index of -1 matches no case, so the values stay as they are but the
                // labels are still rewritten.
                switch ((UnidadeEixo)cmbUnidadeEixo.SelectedIndex)
                {
                    case UnidadeEixo.mm:
                        txtDiametro.EditValue = ConverteUnidade(txtDiametro.Text, _unidadeEixo, UnidadeEixo.mm);
                        txtCircunferencia.EditValue = ConverteUnidade(txtCircunferencia.Text, _unidadeEixo, UnidadeEixo.mm);
                        _unidadeEixo = UnidadeEixo.mm;
                        break;
                    case UnidadeEixo.cm:
                        txtDiametro.EditValue = ConverteUnidade(txtDiametro.Text, _unidadeEixo, UnidadeEixo.cm);
                        txtCircunferencia.EditValue = ConverteUnidade(txtCircunferencia.Text, _unidadeEixo, UnidadeEixo.cm);
                        _unidadeEixo = UnidadeEixo.cm;
                        break;
                }
                // The enum name itself supplies the label suffix, giving "Diâmetro (mm)" or
                // "Diâmetro (cm)".
                lblDiametro.Text = string.Format("Diâmetro ({0})", _unidadeEixo.ToString());
                lblCircunferencia.Text = string.Format("Circunferência ({0})", _unidadeEixo.ToString());
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Only the on/off flag is stored here. The limit value itself is written when bVelMaxCorte
        /// is clicked, which this checkbox enables together with its text box.
        /// </summary>
        private void chkLimitarVelCorte_CheckedChanged(object sender, EventArgs e)
        {
            Globals.TelraVik.DueConfiguration.Values.LimitCuttingFeedrate = chkLimitarVelCorte.Checked;
            bVelMaxCorte.Enabled = chkLimitarVelCorte.Checked;
            txtVelMaxCorte.Enabled = chkLimitarVelCorte.Checked;
        }

        private void chkLimitarVelContorno_CheckedChanged(object sender, EventArgs e)
        {
            Globals.TelraVik.DueConfiguration.Values.LimitContourFeedrate = chkLimitarVelContorno.Checked;
            bVelMaxContorno.Enabled = chkLimitarVelContorno.Checked;
            txtVelMaxContorno.Enabled = chkLimitarVelContorno.Checked;
        }

        private void bVelMaxCorte_Click(object sender, EventArgs e)
        {
            // Convert.ToInt32 turns a null EditValue into 0. A non-numeric string throws instead
            // of showing a message.
            Globals.TelraVik.DueConfiguration.Values.MaxCuttingFeedrate = Convert.ToInt32(txtVelMaxCorte.EditValue);
            saveUsrSettings();
        }

        private void bVelMaxContorno_Click(object sender, EventArgs e)
        {
            // Same conversion rules as bVelMaxCorte_Click, applied to the contour feed rate.
            Globals.TelraVik.DueConfiguration.Values.MaxContourFeedrate = Convert.ToInt32(txtVelMaxContorno.EditValue);
            saveUsrSettings();
        }

        private void chkHabilitarBuscaUsb_CheckedChanged(object sender, EventArgs e)
        {
            // Stored in Values without calling saveUsrSettings.
            Globals.TelraVik.DueConfiguration.Values.SearchUsb = chkHabilitarBuscaUsb.Checked;
        }          

        private void btnInstalarDriverUsb_Click(object sender, EventArgs args)
        {
            Services.FlowUsbConnection.CorrigirDriverUsb();
        }

        private void chkOverscanning_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is stored as DefaulLimitOverscanning, and the same checked state enables
            // bOverscanning and textOverscanning.
            Globals.TelraVik.DueConfiguration.Values.DefaulLimitOverscanning = chkOverscanning.Checked;
            bOverscanning.Enabled = chkOverscanning.Checked;
            textOverscanning.Enabled = chkOverscanning.Checked;
        }

        private void chkPreenchimentoUnidirecional_CheckedChanged(object sender, EventArgs e)
        {
            Globals.TelraVik.DueConfiguration.Values.UnidirectionalFill = chkPreenchimentoUnidirecional.Checked;
        }

        /// <summary>
        /// Accepts either decimal separator. The comma is replaced by a dot and the text is parsed
        /// with the invariant culture, so "1,5" and "1.5" both give 1.5. Because NumberStyles.Any
        /// allows group separators, "1,000" becomes "1.000" and parses as 1. A null EditValue
        /// yields a null string, TryParse fails, and the invalid-value message is shown.
        /// </summary>
        private void bAdjustLine_Click(object sender, EventArgs e)
        {
            double adjustValue;
            if(double.TryParse(txtAdjustLine.EditValue?.ToString().Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out adjustValue))
            {
                // The range is inclusive: 100 is accepted and 100.1 is rejected, with nothing
                // stored.
                if(adjustValue < -100 || adjustValue > 100)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Por favor, entre com um valor de -100 a 100.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                Globals.TelraVik.DueConfiguration.Values.AdjustLine = adjustValue;
                saveUsrSettings();
                // The confirmation echoes the raw text, so "1,5" is shown as typed rather than as
                // the parsed 1.5.
                DevExpress.XtraEditors.XtraMessageBox.Show("Valor do ajuste de linha atualizado para " + txtAdjustLine.EditValue?.ToString() + ".", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Valor do ajuste de linha é inválido.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }            
        }

        /// <summary>
        /// Same toggle-then-refresh pattern as the flow-rate button, using
        /// MachineInfo.softLimitsEnabled to choose the command.
        /// </summary>
        private void btnHabilitarSoftLimit_Click(object sender, EventArgs e)
        {
            if (!Globals.TelraVik.MachineInfo.softLimitsEnabled)
            {
                Services.EltaToApiEsp32.AtivarSoftLimit();
            }
            else
            {
                Services.EltaToApiEsp32.DesativarSoftLimit();
            }
            Services.EltaToApiEsp32.GetMachineInfo();
        }

        /// <summary>
        /// Chooses between enabling and disabling the front door from MachineInfo.frontDoorEnabled,
        /// then refreshes machine info.
        /// </summary>
        private void btnPortaFrontal_Click(object sender, EventArgs e)
        {
            if (!Globals.TelraVik.MachineInfo.frontDoorEnabled)
            {
                Services.EltaToApiEsp32.AtivarPortaFrontal();
            }
            else
            {
                Services.EltaToApiEsp32.DesativarPortaFrontal();
            }
            Services.EltaToApiEsp32.GetMachineInfo();
        }

        /// <summary>
        /// Chooses the automatic homing command from MachineInfo.automaticHomingEnabled, then
        /// refreshes machine info.
        /// </summary>
        private void btnHabilitarHomingAutomatico_Click(object sender, EventArgs e)
        {
            if (!Globals.TelraVik.MachineInfo.automaticHomingEnabled)
            {
                Services.EltaToApiEsp32.AtivarHomingAutomatico();
            }
            else
            {
                Services.EltaToApiEsp32.DesativarHomingAutomatico();
            }
            Services.EltaToApiEsp32.GetMachineInfo();
        }


        /// <summary>
        /// Parses the text as an integer in the current culture and accepts 1 to 1000 inclusive, so
        /// "0" and "1001" are rejected.
        /// </summary>
        private void bMiraStart_Click(object sender, EventArgs e)
        {
            int novaPotencia;
            if (int.TryParse(txtPotenciaStart.Text, out novaPotencia))
            {
                if (novaPotencia < 1 || novaPotencia > 1000)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(
                        "Por favor, entre com um valor de 1 a 1000.",
                        "Erro"
                    );
                    return;
                } 
                else
                {
                    // Only start_pro writes PotenciaMiraStartPro. Every other machine type
                    // returned by CurrentMachine writes PotenciaMiraStart.
                    bool pro = Services.EltaToApiEsp32.CurrentMachine() == Services.EltaToApiEsp32.DueMachine.start_pro;

                    if (pro)
                    {
                        Globals.TelraVik.DueConfiguration.Values.PotenciaMiraStartPro = novaPotencia;
                    }
                    else
                    {
                        Globals.TelraVik.DueConfiguration.Values.PotenciaMiraStart = novaPotencia;
                    }

                    saveUsrSettings();
                    string nomeMaquina = pro ? "START PRO" : "START";
                    DevExpress.XtraEditors.XtraMessageBox.Show(
                        "Valor da potência da mira (" + nomeMaquina + ") atualizado para " + txtPotenciaStart.Text + ".",
                        "Sucesso"
                    );
                }
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    "Valor da potência é inválido.",
                    "Erro"
                );
            }
        }

        /// <summary>
        /// Validates the threshold and the multiplier independently, so up to two error boxes can
        /// appear. A value that passes is written to Values even when the other fails, but
        /// saveUsrSettings and the success message run only when both pass.
        /// </summary>
        private void bThinLineDetector_Click(object sender, EventArgs e)
        {
            bool valid = true;
            // THRESHOLD
            float threshold;
            // float.TryParse here uses the current culture, unlike the invariant parsing in
            // bAdjustLine_Click.
            if (float.TryParse(textthinLineThresholdMM.Text, out threshold))
            {
                // Inclusive range 0 to 100. For example, 0.3 is stored and -0.1 is rejected.
                if (threshold < 0 || threshold > 100)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(
                        "Por favor, entre com um valor de 0 a 100 para o limite de linha fina.",
                        "Erro"
                    );
                    valid = false;
                }
                else
                {
                    Globals.TelraVik.DueConfiguration.Values.ThinLineThresholdMM = threshold;
                }
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    "Valor do limite de linha fina é inválido.",
                    "Erro"
                );
                valid = false;
            }
            // MULTIPLIER
            float multiplier;
            if (float.TryParse(textthinLinePowerMultiplier.Text, out multiplier))
            {
                // Inclusive range 0 to 10, so a multiplier of 0 is accepted.
                if (multiplier < 0 || multiplier > 10)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(
                        "Por favor, entre com um multiplicador entre 0 e 10.",
                        "Erro"
                    );
                    valid = false;
                } 
                else
                {
                    Globals.TelraVik.DueConfiguration.Values.ThinLinePowerMultiplier = multiplier;
                }
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    "Valor do multiplicador de potência é inválido.",
                    "Erro"
                );
                valid = false;
            }
            // SUCCESS
            if (valid)
            {
                // Both values have already been assigned to Values at this point, so this persists
                // the pair together.
                saveUsrSettings();
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    "Valores atualizados com sucesso:\n" +
                    String.Format("- Limite: {0}\n", threshold) +
                    String.Format("- Multiplicador: {0}", multiplier),
                    "Sucesso"
                );
            }
        }

        private void chkThinLineDetector_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the flag and enables the apply button and both inputs with the same checked
            // state.
            Globals.TelraVik.DueConfiguration.Values.DefaulThinLineDetection = chkThinLineDetector.Checked;
            bThinLineDetector.Enabled = chkThinLineDetector.Checked;
            textthinLineThresholdMM.Enabled = chkThinLineDetector.Checked;
            textthinLinePowerMultiplier.Enabled = chkThinLineDetector.Checked;
        }

        /// <summary>
        /// Disposes the designer's components container only when disposing explicitly, then lets
        /// the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
