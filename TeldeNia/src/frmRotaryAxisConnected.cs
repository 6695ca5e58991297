/*
 * Dialog that reads and writes the rotary-axis flag and diameter. Each time it becomes visible it
 * reloads both from Program.EixoRotativo and the saved configuration; Apply writes them back,
 * sends a steps-per-mm value and saves. Closing only hides it, so the same instance is reused.
 */
using System;
using System.Windows.Forms;
using TeldeNia.Services;
using DevExpress.XtraEditors;

namespace TeldeNia
{
    public partial class frmRotaryAxisConnected : XtraForm
    {
        public frmRotaryAxisConnected()
        {
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                float stepsPerMm = 0;
                Program.EixoRotativo = (bool)chkActivateRotary.EditValue;
                if (txtDiameter.Text != "")
                {
                    // Divides 3200 by the circumference; a 50 mm diameter gives 3200 / (π × 50) ≈
                    // 20.37.
                    stepsPerMm = (float)(3200 / (Math.PI * float.Parse(txtDiameter.EditValue.ToString())));

                    TeldeNia.Services.EltaToApiEsp32.Change102(stepsPerMm.ToString());
                }

                // An empty box skips the send above but is still stored.
                Globals.TelraVik.DueConfiguration.Values.RotaryAxisDiameter = txtDiameter.Text;

                // A failed save is shown and the dialog stays open.
                try
                {
                    Globals.TelraVik.DueConfiguration.Save("");
                }
                catch (Exception)
                {
                    XtraMessageBox.Show("Não foi possivel salvar a configuração");
                    return;
                }

                Close();
            }
            catch (Exception)
            {
                XtraMessageBox.Show("Não foi possivel aplicar configuração");
            }
        }

        private void frmRotaryAxisConnected_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                try
                {
                    chkActivateRotary.EditValue = Program.EixoRotativo;
                    txtDiameter.Text = Globals.TelraVik.DueConfiguration.Values.RotaryAxisDiameter;
                }
                catch (Exception)
                {
                }
            }
        }

        private void frmRotaryAxisConnected_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Hiding rather than closing makes the next show fire VisibleChanged and reload the
            // fields.
            e.Cancel = true;
            Hide();
        }
    }
}
