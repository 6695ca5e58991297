using System;
using System.Windows.Forms;
using TeldeNia.Services;
using DevExpress.XtraEditors;

namespace TeldeNia
{
    public partial class frmRotaryAxisDisconnected : XtraForm
    {
        public frmRotaryAxisDisconnected()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs on every show, not only the first: closing just hides the form, and each later
        /// disconnect shows the same instance again.
        /// </summary>
        private void frmRotaryAxisDisconnected_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (Visible)
                    Program.EixoRotativo = false;
            }
            catch (Exception)
            {
                XtraMessageBox.Show("Não foi possivel aplicar configuração");
            }
        }

        private void frmRotaryAxisDisconnected_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Hidden rather than disposed so the same instance can be shown again.
            e.Cancel = true;
            Hide();
        }
    }
}
