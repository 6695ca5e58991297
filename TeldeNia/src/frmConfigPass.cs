/*
 * Asks for a password and checks it with PortalApi.LoginAdmin against a fixed account; success
 * sets the shared Program.IsAdmin flag and returns OK from the dialog.
 */
using System;
using System.Net.Http;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using static TeldeNia.Dtos.Users;
using TeldeNia.Services;
using Newtonsoft.Json;
using Nancy.Json;

namespace TeldeNia
{
    public partial class frmConfigPass : XtraForm
    {
        public frmConfigPass()
        {
            InitializeComponent();
        }

        private async void btnAccess_Click(object sender, EventArgs e)
        {
            UserLoginResponse response = await PortalApi.LoginAdmin("dev@example.com", txtSenha.Text);

            // A null error means success; on failure the field is cleared and the message shown
            // before returning Cancel.
            if (response.error == null)
            {
                Program.IsAdmin = true;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                txtSenha.Text = "";
                XtraMessageBox.Show(response.error);
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void frmConfigPass_Shown(object sender, EventArgs e)
        {
            txtSenha.Focus();
        }
    }
}
