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
        /// Load fires only on first display; because closing just hides the form, later shows leave
        /// EixoRotativo unchanged.
        /// </summary>
        private void frmRotaryAxisDisconnected_Load(object sender, EventArgs e)
        {
            try
            {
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
