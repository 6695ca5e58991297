/*
 * Warning dialog for an open lid, with a fixed message; the cancel button asks the device service
 * to cancel the job, then hides the form.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace TeldeNia
{
    public partial class frmAvisoTampa : DevExpress.XtraEditors.XtraForm
    {
        public frmAvisoTampa()
        {
            InitializeComponent();

            lblMsgTampa.Text = "A tampa da Due está aberta!\nFeche-a para retomar a operação.";
        }


        /// <summary>
        /// Cancela o trabalho do cliente na Due
        /// </summary>
        private void btnCancelPrint_Click(object sender, EventArgs e)
        {
            Services.EltaToApiEsp32.CancelPrint();

            Hide();
        }

        private void frmAvisoTampa_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps the instance alive for reuse.
            e.Cancel = true;
            Hide();
        }
    }
}
