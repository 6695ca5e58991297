using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using static TeldeNia.Dtos.Users;
using TeldeNia.Services;

namespace TeldeNia
{
    /// <summary>
    /// Administrator password that unlocks the terminal and the machine's settings.
    /// </summary>
    public partial class frmTerminalPass : XtraForm
    {
        public bool _isAdmin = false;

        public frmTerminalPass()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The password is checked against the portal's admin login, as frmConfigPass does. The
        /// dialog closes with OK either way, and _isAdmin tells whether the login was accepted; the
        /// caller says when it was not.
        /// </summary>
        private async void btnAccess_Click(object sender, EventArgs e)
        {
            btnAccess.Enabled = false;
            UserLoginResponse response = await PortalApi.LoginAdmin("dev@example.com", txtSenha.Text);
            _isAdmin = response.error == null;
            this.DialogResult = DialogResult.OK;
        }

        private void frmTerminalPass_Shown(object sender, EventArgs e)
        {
            txtSenha.Focus();
        }
    }
}
