/*
 * Sends the new-user fields to the portal in one request. On success it asks the admin panel that
 * opened the dialog to reload its user list, then closes. On refusal the dialog stays open with
 * its fields intact, so the admin can correct them and save again.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TeldeNia.Interfaces;
using TeldeNia.Services;
using static TeldeNia.Dtos.Users;

namespace TeldeNia
{
    /// <summary>
    /// New portal user (admin panel).
    /// </summary>
    public partial class frmAddUser : XtraForm
    {
        /// <summary>
        /// The panel that opened this dialog; it is told to refresh after a successful save.
        /// </summary>
        private readonly IFrmAdminPanel adminPanel;

        public frmAddUser(IFrmAdminPanel adminPanel)
        {
            InitializeComponent();
            this.adminPanel = adminPanel;
        }

        private async void buttonSave_Click(object sender, EventArgs e)
        {
            // The portal checks every field and answers with the messages of the ones it refuses.
            DefaultResponse response = await PortalApi.CreateUser(new User
            {
                name = textEditName.Text,
                email = textEditEmail.Text,
                cpf = textEditCpf.Text,
                password = textEditPassword.Text,
                confirmPassword = textEditConfirmPassword.Text,
                type = comboBoxEditType.Text,
                verified = checkEditVerified.Checked,
                designerPremium = checkEditDesignerPremium.Checked,
            });

            // Either field being set means the portal refused the user; errorsArray wins over
            // error.
            if (response.errorsArray != null || response.error != null)
            {
                // Two messages A and B are shown as "A.\n\nB".
                XtraMessageBox.Show(response.errorsArray != null ? string.Join(".\n\n", response.errorsArray) : response.error, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.adminPanel.FetchUsersList();
            this.Close();
        }
    }
}
