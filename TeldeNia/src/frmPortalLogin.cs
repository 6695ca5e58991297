using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using static TeldeNia.Dtos.Users;
using TeldeNia.Services;

namespace TeldeNia
{
    /// <summary>
    /// Portal sign-in: e-mail, password and whether the user enters as a cutter or as a designer.
    /// </summary>
    public partial class frmPortalLogin : XtraForm
    {
        public frmPortalLogin()
        {
            InitializeComponent();
        }

        private async void btnAccess_Click(object sender, EventArgs e)
        {
            bool designer = rbDesigner.Checked;

            btnAccess.Enabled = false;
            UserLoginResponse response = designer
                ? await PortalApi.LoginDesigner(txtEmail.Text, txtSenha.Text)
                : await PortalApi.LoginCutter(txtEmail.Text, txtSenha.Text);
            btnAccess.Enabled = true;

            // A null error means the login was accepted; otherwise the portal's message is shown.
            if (response.error != null)
            {
                XtraMessageBox.Show(response.error, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The new login replaced PortalApi's session, so a portal window of the previous one
            // is closed.
            Program.fPortalSelmeVio?.Close();
            XtraForm portal = designer ? (XtraForm)new frmPortalDesigner() : new frmPortalCutter();
            portal.FormClosed += (s, a) => { if (Program.fPortalSelmeVio == portal) Program.fPortalSelmeVio = null; };
            Program.fPortalSelmeVio = portal;
            portal.Show();
            Close();
        }

        private void frmPortalLogin_Shown(object sender, EventArgs e)
        {
            txtEmail.Focus();
        }
    }
}
