using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using TeldeNia.Interfaces;
using TeldeNia.Services;
using static TeldeNia.Dtos.Users;

namespace TeldeNia
{
    /// <summary>
    /// Edits a portal user (admin panel).
    /// </summary>
    public partial class frmEditUser : XtraForm
    {
        private readonly User user;
        private readonly IFrmAdminPanel adminPanel;

        public frmEditUser(User user, IFrmAdminPanel adminPanel)
        {
            InitializeComponent();
            this.user = user;
            this.adminPanel = adminPanel;

            textEditName.Text = user.name;
            textEditEmail.Text = user.email;
            textEditCpf.Text = user.cpf;
            comboBoxEditType.EditValue = user.type;
            checkEditVerified.Checked = user.verified;
            checkEditDesignerPremium.Checked = user.designerPremium;
        }

        private async void buttonSave_Click(object sender, EventArgs e)
        {
            // A copy of the row is sent, so the fields this form does not show go back as they came
            // and a refused save leaves the list as it was. An empty password is left out and the
            // portal keeps the current one.
            User edited = JsonConvert.DeserializeObject<User>(JsonConvert.SerializeObject(user));
            edited.name = textEditName.Text;
            edited.email = textEditEmail.Text;
            edited.cpf = textEditCpf.Text;
            edited.type = comboBoxEditType.Text;
            edited.verified = checkEditVerified.Checked;
            edited.designerPremium = checkEditDesignerPremium.Checked;
            edited.password = textEditPassword.Text == "" ? null : textEditPassword.Text;
            edited.confirmPassword = textEditPassword.Text == "" ? null : textEditConfirmPassword.Text;

            DefaultResponse response = await PortalApi.AdminUpdateUser(edited);

            if (response.errorsArray != null || response.error != null)
            {
                XtraMessageBox.Show(response.errorsArray != null ? string.Join(".\n\n", response.errorsArray) : response.error, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.adminPanel.FetchUsersList();
            this.Close();
        }
    }
}
