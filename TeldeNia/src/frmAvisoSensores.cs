/*
 * Warning dialog for a sensor problem: the constructor sets a default message, ShowWithMsg swaps
 * in the caller's text and shows the form, and the cancel button asks the device service to cancel
 * the job before hiding it.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace TeldeNia
{
    public partial class frmAvisoSensores : DevExpress.XtraEditors.XtraForm
    {
        public frmAvisoSensores()
        {
            InitializeComponent();

            lblMsgSensores.Text = "Os sensores detectaram algum problema." +
                                  "\nCertifique-se de que há água no reservatório." +
                                  "\nA Due retomará a operação automaticamente.";
        }

        /// <summary>
        /// Cancela o trabalho do cliente na Due
        /// </summary>
        private void btnCancelPrint_Click(object sender, EventArgs e)
        {
            Services.EltaToApiEsp32.CancelPrint();

            Hide();
        }

        /// <summary>
        /// Mostra a mensagem do aviso
        /// </summary>
        public void ShowWithMsg(string msg = "")
        {
            // The suffix is always appended, so an empty msg gives a label that starts with ".\nA
            // Due retomará...".
            lblMsgSensores.Text = msg + ".\nA Due retomará a operação automaticamente.";
            Show();
        }

        private void frmAvisoSensores_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing only hides the form, so the same instance can be shown again.
            e.Cancel = true;
            Hide();
        }
    }
}
