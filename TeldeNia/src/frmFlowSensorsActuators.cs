/*
 * Shows the water level, flow and temperature readings, lets the user toggle mist, flood and the
 * motor lock, and sets cooler and pointer intensity for working and stand-by. A one-second timer
 * picks which sensor group is visible from the machine type, and it enables the actuator controls
 * only while Program.FlowState is "Operacional". Both sliders snap to steps of 5 and map to a
 * CoolerPointerMode band. Each change stores the value in TelraVik.DueConfiguration under that
 * band, sends it on and saves the configuration. Two flags guard the slider handlers: one skips
 * saving while the constructor loads stored values, the other stops the snap from handling its own
 * assignment.
 */
using TeldeNia.Globals;
using TeldeNia.Services;
using System;
using System.Drawing;
using System.Windows.Forms;
using static TeldeNia.Services.EltaToApiEsp32;
namespace TeldeNia
{
    public partial class frmFlowSensorsActuators : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set once the low-intensity warning has been shown, so the warning appears at most once
        /// per form instance.
        /// </summary>
        private bool CoolerWarningShown = false;
        /// <summary>
        /// True only inside LoadSettings. The slider handlers still snap the value and refresh the
        /// labels, but they save and send nothing.
        /// </summary>
        private bool _loadingSettings = false;
        /// <summary>
        /// True only while SnapCoolerValue writes a corrected value back, so the handler it
        /// re-enters only refreshes the labels.
        /// </summary>
        private bool _syncingSlider = false;
        /// <summary>
        /// Shared by btnExaustor and btnBomba. A click on either one flips this state and recolours
        /// both buttons.
        /// </summary>
        private bool _mistOn = false;
        /// <summary>
        /// Local view only. It starts false each time the form opens, whatever the device is
        /// currently doing.
        /// </summary>
        private bool _floodOn = false;
        /// <summary>
        /// Not read to decide anything. btnMotores_Click reloads it from TelraVik.MotorsLocked
        /// before it toggles.
        /// </summary>
        private bool _motorsLocked;

        public frmFlowSensorsActuators()
        {
            // The handlers are wired here, so the slider assignments in LoadSettings already reach
            // the EditValueChanged handlers.
            InitializeComponent();
            LoadSettings();
            // Fills the sensor labels once so they do not show their placeholder text until the
            // first timer tick.
            GetSensorsState();
            UpdateActuatorsState();


        }

        private void LoadSettings()
        {
            // Must be set before any slider is assigned, or restoring a value would write it
            // straight back to the configuration and the device.
            _loadingSettings = true;

            // Reads the value stored for the saved band. For example, if CoolerMode is medium the
            // slider takes CoolerWorkMedium. If the mode matches none of the four cases, the
            // slider keeps its starting value of 100.
            switch ((CoolerPointerMode)TelraVik.DueConfiguration.Values.CoolerMode)
            {
                case CoolerPointerMode.high:
                    SetCoolerTrackValue(trackCoolerWork, TelraVik.DueConfiguration.Values.CoolerWorkHigh);
                    break;
                case CoolerPointerMode.medium:
                    SetCoolerTrackValue(trackCoolerWork, TelraVik.DueConfiguration.Values.CoolerWorkMedium);
                    break;
                case CoolerPointerMode.low:
                    SetCoolerTrackValue(trackCoolerWork, TelraVik.DueConfiguration.Values.CoolerWorkLow);
                    break;
                case CoolerPointerMode.off:
                    SetCoolerTrackValue(trackCoolerWork, TelraVik.DueConfiguration.Values.CoolerWorkOff);
                    break;
            }

            // Same lookup for stand-by. An unmatched mode leaves the slider at its starting value
            // of 40.
            switch ((CoolerPointerMode)TelraVik.DueConfiguration.Values.CoolerModeStandby)
            {
                case CoolerPointerMode.high:
                    SetCoolerTrackValue(trackCoolerIdle, TelraVik.DueConfiguration.Values.CoolerIdleHigh);
                    break;
                case CoolerPointerMode.medium:
                    SetCoolerTrackValue(trackCoolerIdle, TelraVik.DueConfiguration.Values.CoolerIdleMedium);
                    break;
                case CoolerPointerMode.low:
                    SetCoolerTrackValue(trackCoolerIdle, TelraVik.DueConfiguration.Values.CoolerIdleLow);
                    break;
                case CoolerPointerMode.off:
                    SetCoolerTrackValue(trackCoolerIdle, TelraVik.DueConfiguration.Values.CoolerIdleOff);
                    break;
            }
            // Called directly because a stored value equal to the slider's current value may not
            // raise a change event, and the labels would not update.
            UpdateCoolerValueLabels();

            _loadingSettings = false;
        }

        private void btnExaustor_Click(object sender, EventArgs e)
        {
            //  Toggle Mist current state
            if (!_mistOn)
            {
                _mistOn = true;
                MistOn();
            }
            else
            {
                _mistOn = false;
                MistOff();
            }

            // Update buttons font color based on state
            UpdateActuatorsState();
        }

        private void btnBomba_Click(object sender, EventArgs e)
        {
            //  Toggle Mist current state
            if (!_mistOn)
            {
                _mistOn = true;
                MistOn();
            }
            else
            {
                _mistOn = false;
                MistOff();
            }

            // Update buttons font color based on state
            UpdateActuatorsState();
        }

        private void btnCompressor_Click(object sender, EventArgs e)
        {
            //  Toggle Flood current state
            if (!_floodOn)
            {
                _floodOn = true;
                // Turning on sends the working-slider value, and turning off sends the stand-by
                // value. Moving a slider while this is off does not change which value is sent on
                // the next click.
                FloodOn(trackCoolerWork.Value);
            }
            else
            {
                _floodOn = false;
                FloodOff(trackCoolerIdle.Value);
            }

            // Update buttons font color based on state
            UpdateActuatorsState();
        }

        private void btnMotores_Click(object sender, EventArgs e)
        {
            // Toggle motors enable state
            _motorsLocked = TelraVik.MotorsLocked;

            // Refreshed from TelraVik.MotorsLocked just above, so the toggle follows the shared
            // state even when it was changed elsewhere.
            if (_motorsLocked)
            {
                // Enable Motors
                MotorsLockUnlock(false, false); 
                // Records the state this click asked for. UpdateActuatorsState reads
                // TelraVik.MotorsLocked, not this field.
                _motorsLocked = false;
            }
            else
            {
                // Disable Motors
                MotorsLockUnlock(true, false);
                _motorsLocked = true;
            }

            // Fake jog command to motors react correctly
            SendJogCommand(0.1f, 0.1f, false);
            // The two calls pass equal and opposite arguments.
            SendJogCommand(-0.1f, -0.1f, false);

            // Update buttons font color based on state
            UpdateActuatorsState();
        }

        /// <summary>
        /// DeepSkyBlue marks an active actuator and LightGray an inactive one. For the motor
        /// button, active means locked.
        /// </summary>
        private void UpdateActuatorsState()
        {
            btnExaustor.ForeColor = _mistOn ? Color.DeepSkyBlue : Color.LightGray;
            btnBomba.ForeColor = _mistOn ? Color.DeepSkyBlue : Color.LightGray;
            btnCompressor.ForeColor = _floodOn ? Color.DeepSkyBlue : Color.LightGray;
            btnMotores.ForeColor = TelraVik.MotorsLocked ? Color.DeepSkyBlue : Color.LightGray;
        }



        private void GetSensorsState()
        {
            bool waterLevel;
            float waterFlow;
            float temperature;

            // Uses the USB connection's readings when it is found, and otherwise
            // Program.FlowSensors, where only a level of exactly 1 counts as water present.
            if (FlowUsbConnection.UsbFound)
            {
                waterLevel = FlowUsbConnection.Core.WaterLevel;
                waterFlow = FlowUsbConnection.Core.WaterFlow;
                temperature = FlowUsbConnection.Core.Temperature;
            }
            else
            {
                waterLevel = (Program.FlowSensors.level == 1);
                waterFlow = Program.FlowSensors.flowrate;
                temperature = Program.FlowSensors.therm;
            }

            // sensor nivel
            lblNivelState.Text = waterLevel ? "OK" : "-";
            lblNivelState.ForeColor = waterLevel ? Color.LightBlue : Color.LightCoral;

            // sensor vazão
            float waterFlowCapped = waterFlow > 100 ? 100 : waterFlow;
            // waterFlowCapped is the reading capped at 100, so 120 shows as 100%. 70% or more is
            // blue, so 69.5 shows coral.
            lblVazaoState.Text = waterFlowCapped + "%";
            lblVazaoState.ForeColor = (waterFlowCapped >= 70) ? Color.LightBlue : Color.LightCoral;

            // sensor temperatura
            lblTempState.Text = temperature + "ºC";
            // 38 ºC or below shows blue, so 38.5 shows coral. The text uses the float's default
            // formatting, so the decimal separator follows the current culture.
            lblTempState.ForeColor = (temperature <= 38) ? Color.LightBlue : Color.LightCoral;
        }

        private void EnableFlowGroup()
        {
            lblNivel.Enabled = true;
            lblNivelState.Visible = true;
            lblNivelToggle.Enabled = true;
            lblVazao.Enabled = true;
            lblVazaoState.Visible = true;
            lblVazaoToggle.Enabled = true;
            lblTemperatura.Enabled = true;
            lblTempState.Visible = true;
            lblTempToggle.Enabled = true;
        }

        private void EnableNxtGroup()
        {
            lblNivel.Enabled = false;
            lblNivelState.Visible = false;
            lblNivelToggle.Enabled = false;
            lblVazao.Enabled = false;
            lblVazaoState.Visible = false;
            lblVazaoToggle.Enabled = false;
            lblTemperatura.Enabled = false;
            lblTempState.Visible = false;
            lblTempToggle.Enabled = false;
        }

        private void EnableActuators()
        {
            btnBomba.Enabled = true;
            btnCompressor.Enabled = true;
            btnExaustor.Enabled = true;
            btnMotores.Enabled = true;
            trackCoolerWork.Enabled = true;
            trackCoolerIdle.Enabled = true;
        }

        private void DisableActuators() 
        {
            btnBomba.Enabled = false;
            btnCompressor.Enabled = false;
            btnExaustor.Enabled = false;
            btnMotores.Enabled = false;
            trackCoolerWork.Enabled = false;
            trackCoolerIdle.Enabled = false;
        }

        /// <summary>
        /// Runs every 1000 ms from the start. Machines that fall in neither group leave the sensor
        /// labels as they were.
        /// </summary>
        private void timSensorsActuators_Tick(object sender, EventArgs e)
        {
            if (CurrentMachine() == DueMachine.flow ||
                CurrentMachine() == DueMachine.flow_display ||
                CurrentMachine() == DueMachine.flow_2_0)
            {
                // Flow machines show the sensor readouts and poll them every tick. The nxt and
                // start machines hide them instead.
                EnableFlowGroup();
                GetSensorsState();
            }
            else if (CurrentMachine() == DueMachine.nxt ||
                     CurrentMachine() == DueMachine.nxt_v2 ||
                     IsStartMachine(CurrentMachine()))
            {
                EnableNxtGroup();
            }

            lblStatus.Text = Program.FlowState;
            // Exact, case-sensitive comparison. Any other state, including an empty one, disables
            // the buttons and both sliders.
            if (Program.FlowState == "Operacional")
            {
                EnableActuators();
            }
            else
            {
                DisableActuators();              
            }
        }

        private void trackCoolerWork_EditValueChanged(object sender, EventArgs e)
        {
            if (_syncingSlider)
            {
                UpdateCoolerValueLabels();
                return;
            }

            // May change the slider; the nested event it raises returns early through
            // _syncingSlider.
            int value = SnapCoolerValue(trackCoolerWork);
            UpdateCoolerValueLabels();

            if (_loadingSettings)
                return;

            // Saves the configuration values, then warns, then sends the value to the machine. The
            // message box is modal, so the machine gets the value only after the user closes the
            // warning.
            CoolerPointerMode mode = GetCoolerMode(value);
            SaveCoolerWorkValue(value, mode);
            ShowCoolerSafetyWarning(value);
            SetCoolerPointerJobMode(value, mode);
            // Writes the whole configuration on every accepted step, including each snapped step
            // while the slider is dragged.
            TelraVik.DueConfiguration.Save("");
            
        }

        private void trackCoolerIdle_EditValueChanged(object sender, EventArgs e)
        {
            if (_syncingSlider)
            {
                UpdateCoolerValueLabels();
                return;
            }

            int value = SnapCoolerValue(trackCoolerIdle);
            UpdateCoolerValueLabels();

            if (_loadingSettings)
                return;

            // Same path as the working slider, except that no low-intensity warning is shown for
            // stand-by.
            CoolerPointerMode mode = GetCoolerMode(value);
            SaveCoolerIdleValue(value, mode);
            SetCoolerPointerIdleMode(value, mode);
            TelraVik.DueConfiguration.Save("");
        }

        private int SnapCoolerValue(DevExpress.XtraEditors.TrackBarControl trackBar)
        {
            // Rounds to the nearest multiple of 5. For example, 63 becomes 65 (63 / 5 = 12.6,
            // rounded to 13) and 62 becomes 60. An integer divided by 5 never ends in .5, so no
            // value sits exactly halfway.
            int value = (int)Math.Round(trackBar.Value / 5.0) * 5;

            if (value < trackBar.Properties.Minimum) value = trackBar.Properties.Minimum;
            if (value > trackBar.Properties.Maximum) value = trackBar.Properties.Maximum;

            // Writes back only when rounding changed the value, which keeps the event count down.
            if (trackBar.Value != value)
            {
                _syncingSlider = true;
                trackBar.Value = value;
                _syncingSlider = false;
            }

            return value;
        }

        private void SetCoolerTrackValue(DevExpress.XtraEditors.TrackBarControl trackBar, int value)
        {
            // Clamps stored values to the range 0–100, so an out-of-range configuration entry
            // becomes 0 or 100 rather than causing an error.
            if (value < trackBar.Properties.Minimum) value = trackBar.Properties.Minimum;
            if (value > trackBar.Properties.Maximum) value = trackBar.Properties.Maximum;

            trackBar.Value = value;
        }

        /// <summary>
        /// Values of 0 or less give off, 1–49 give low, 50–69 give medium, and 70 or more give
        /// high. For example, 65 gives medium.
        /// </summary>
        private CoolerPointerMode GetCoolerMode(int value)
        {
            if (value <= 0) return CoolerPointerMode.off;
            if (value < 50) return CoolerPointerMode.low;
            if (value < 70) return CoolerPointerMode.medium;
            return CoolerPointerMode.high;
        }

        private void SaveCoolerWorkValue(int value, CoolerPointerMode mode)
        {
            // The band is saved along with the value, so LoadSettings reads back the same slot.
            // For example, 65 sets the mode to medium and stores 65 in CoolerWorkMedium.
            TelraVik.DueConfiguration.Values.CoolerMode = (int)mode;

            switch (mode)
            {
                case CoolerPointerMode.high:
                    TelraVik.DueConfiguration.Values.CoolerWorkHigh = value;
                    break;
                case CoolerPointerMode.medium:
                    TelraVik.DueConfiguration.Values.CoolerWorkMedium = value;
                    break;
                case CoolerPointerMode.low:
                    TelraVik.DueConfiguration.Values.CoolerWorkLow = value;
                    break;
                case CoolerPointerMode.off:
                    TelraVik.DueConfiguration.Values.CoolerWorkOff = value;
                    break;
            }
        }

        private void SaveCoolerIdleValue(int value, CoolerPointerMode mode)
        {
            TelraVik.DueConfiguration.Values.CoolerModeStandby = (int)mode;

            switch (mode)
            {
                case CoolerPointerMode.high:
                    TelraVik.DueConfiguration.Values.CoolerIdleHigh = value;
                    break;
                case CoolerPointerMode.medium:
                    TelraVik.DueConfiguration.Values.CoolerIdleMedium = value;
                    break;
                case CoolerPointerMode.low:
                    TelraVik.DueConfiguration.Values.CoolerIdleLow = value;
                    break;
                case CoolerPointerMode.off:
                    TelraVik.DueConfiguration.Values.CoolerIdleOff = value;
                    break;
            }
        }

        private void ShowCoolerSafetyWarning(int value)
        {
            // Values of 80 or more never warn. After one warning, a later low value such as 60 is
            // not warned about again.
            if (value >= 80 || CoolerWarningShown)
                return;

            DevExpress.XtraEditors.XtraMessageBox.Show(new DevExpress.XtraEditors.XtraMessageBoxArgs
            {
                Caption = "Aviso de Segurança",
                Text = "Intensidade do cooler e pointer abaixo de 80%.\r\n\r\nPara corte, mantenha 80% ou mais sempre que possível.\r\nUse valores baixos apenas quando tiver certeza de que são adequados."
            });

            CoolerWarningShown = true;
        }

        /// <summary>
        /// Reads both sliders each time, so either handler keeps both labels in step.
        /// </summary>
        private void UpdateCoolerValueLabels()
        {
            lblCoolerWorkValue.Text = trackCoolerWork.Value + "%";
            lblCoolerIdleValue.Text = trackCoolerIdle.Value + "%";
        }
    }
}
