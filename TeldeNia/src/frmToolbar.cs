/*
 * A top-most bar that opens the program's other windows and, through a timer ticking every 500 ms,
 * polls the flow state, link status and rotary axis state to drive the connection label and the
 * notice windows. The notice windows are created once and reused. They are shown or hidden only
 * when a polled value differs from the one kept from the previous tick, so a notice is not
 * reopened on every tick. OpenRadialMenu builds its menu from the bar's own buttons, so an added
 * button also appears there.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TeldeNia.Globals;

namespace TeldeNia
{
    /// <summary>
    /// Main window: the bar that sits beside the Studio and opens the other windows.
    /// </summary>
    public partial class frmToolbar : XtraForm
    {
        /// <summary>
        /// Created once with the toolbar; the constructor hands it a reference back to this form.
        /// </summary>
        public readonly frmConnections Connections = new frmConnections();
        private readonly frmAvisoTampa _avisoTampa = new frmAvisoTampa();
        private readonly frmAvisoSensores _avisoSensores = new frmAvisoSensores();
        private readonly frmRotaryAxisConnected _rotaryConnected = new frmRotaryAxisConnected();
        private readonly frmRotaryAxisDisconnected _rotaryDisconnected = new frmRotaryAxisDisconnected();
        /// <summary>
        /// The empty and -1 starting values make the first tick always count as a change, so a
        /// state already present at startup is acted on.
        /// </summary>
        private string _lastFlowState = "";
        private int _lastRotaryAxisState = -1;

        public frmToolbar()
        {
            InitializeComponent();
            Connections.RefToFrmToolbar = this;
        }

        /// <summary>
        /// Shows the same entries as the bar as a menu, wherever the mouse is.
        /// </summary>
        public void OpenRadialMenu()
        {
            var menu = new ContextMenuStrip();
            foreach (Control control in panelButtons.Controls)
            {
                // Only SimpleButtons become menu items. The lambda captures the loop's own
                // variable, so each item clicks its own button.
                var button = control as SimpleButton;
                if (button != null)
                    menu.Items.Add(button.Text, null, (s, e) => button.PerformClick());
            }
            menu.Show(MousePosition);
        }

        public void OnChangeConnectionState(bool connected)
        {
            lblConnection.Text = connected ? "Conectado" : "Desconectado";
            lblConnection.ForeColor = connected ? System.Drawing.Color.LimeGreen : System.Drawing.Color.OrangeRed;
        }

        private void bConnections_Click(object sender, EventArgs e)
        {
            Connections.Show();
            Connections.BringToFront();
        }

        private void bConfig_Click(object sender, EventArgs e)
        {
            // Program.fConfig is one shared instance, so repeated clicks bring back the same
            // window, while the buttons below create a new window on each click.
            Program.fConfig.Show();
            Program.fConfig.BringToFront();
        }

        private void bSensors_Click(object sender, EventArgs e)
        {
            new frmFlowSensorsActuators().Show();
        }

        private void bSmartCam_Click(object sender, EventArgs e)
        {
            new frmSmartCam().Show();
        }

        private void bSvgConfig_Click(object sender, EventArgs e)
        {
            new frmSvgConfig().Show();
        }

        private void bPortal_Click(object sender, EventArgs e)
        {
            new frmPortalLogin().Show();
        }

        private void bConfigIntern_Click(object sender, EventArgs e)
        {
            // The password dialog is disposed before the config windows open; they open only when
            // it returned OK and Program.IsAdmin is true.
            using (var pass = new frmConfigPass())
            {
                if (pass.ShowDialog() != DialogResult.OK || !Program.IsAdmin)
                    return;
            }
            new frmConfigIntern().Show();
            new frmAdminPanel().Show();
        }

        private void bBancos_Click(object sender, EventArgs e)
        {
            new frmBancos().Show();
        }

        private void bMachineTests_Click(object sender, EventArgs e)
        {
            new frmMachineTests().Show();
        }

        /// <summary>
        /// Opens the lid, sensor and rotary axis notices according to the state that the machine
        /// reports.
        /// </summary>
        private void timerState_Tick(object sender, EventArgs e)
        {
            string state = Program.FlowState;
            if (state != _lastFlowState)
            {
                // The lid notice matches the exact state text and is hidden only when leaving that
                // exact state.
                if (state == "Tampa de segurança aberta")
                    _avisoTampa.Show();
                else if (_lastFlowState == "Tampa de segurança aberta")
                    _avisoTampa.Hide();

                if (state.StartsWith("Sensores - "))
                {
                    // The prefix is cut and the first letter capitalised, e.g. "Sensores -
                    // bloqueado" gives "Bloqueado".
                    string msg = state.Substring("Sensores - ".Length);
                    _avisoSensores.ShowWithMsg(char.ToUpper(msg[0]) + msg.Substring(1));
                }
                else if (_lastFlowState.StartsWith("Sensores - "))
                    _avisoSensores.Hide();

                // Stored after both checks, because each compares against the previous state.
                _lastFlowState = state;
            }

            // A link lost by the machine (no reply on the WebSocket) shows here as well.
            OnChangeConnectionState(Services.EltaToApiEsp32.Connected || Services.FlowUsbConnection.UsbFound);

            // Checked on every tick, whatever the flow state did; the bar counts as connected when
            // either link reports it.
            int rotary = TelraVik.RotaryAxisState;
            if (rotary != _lastRotaryAxisState)
            {
                // A disconnected notice appears only on a change from 1 to 0, so a first reading
                // of 0 (from -1) shows nothing; other values are just recorded.
                if (rotary == 1)
                    _rotaryConnected.Show();
                else if (rotary == 0 && _lastRotaryAxisState == 1)
                    _rotaryDisconnected.Show();
                _lastRotaryAxisState = rotary;
            }
        }
    }
}
