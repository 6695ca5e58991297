/*
 * Loads the user's profile into the editors, lets the user edit it and save it through PortalApi,
 * and uploads a new profile picture. The constructor builds the editors and then starts SetUser,
 * which fills them from PortalApi and looks up the bank name through BrasilApi. ButtonSave_Click
 * turns the editors into a User with GetFieldsValues and compares its email with oldUser before
 * sending it. The bank code box accepts only typed digits, and each new code triggers a new bank
 * name lookup.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using static TeldeNia.Dtos.Users;
using TeldeNia.Services;

namespace TeldeNia.UserControls
{
    public partial class UserProfileUserControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Profile as returned by PortalApi.GetUser when the control loaded; only its email is
        /// read, to decide whether saving needs a confirmation.
        /// </summary>
        User oldUser;

        public UserProfileUserControl()
        {
            InitializeComponent();
            // SetUser is async void, so the constructor returns before the profile arrives and the
            // editors stay empty until its awaited calls finish.
            SetUser();
        }

        async void SetUser()
        {
            oldUser = await PortalApi.GetUser();

            // The editors are filled from PortalApi.user, not from oldUser.
            textEditName.Text = PortalApi.user.name;

            // A null birth date leaves the date editor empty, which GetFieldsValues turns back
            // into null.
            if (PortalApi.user.birthDate != null)
                dateEditBirthDate.DateTime = (DateTime)PortalApi.user.birthDate;
            
            textEditEmail.Text = PortalApi.user.email;
            memoEditDescription.Text = PortalApi.user.description;
            textEditRecipient.Text = PortalApi.user.recipientName;
            comboBoxAccountType.SelectedItem = PortalApi.user.accountType;
            textEditBankCode.Text = PortalApi.user.bankCode.ToString();

            textEditAgency.Text = PortalApi.user.agency;
            textEditAccountNumber.Text = PortalApi.user.account;
            textEditAccountOperation.Text = PortalApi.user.operation;

            textEditCpf.Text = PortalApi.user.cpf;

            // The bank name is not read from the profile; it is looked up by code, so a code of 0
            // is looked up too.
            textEditBankName.Text = await BrasilApi.getBankName(PortalApi.user.bankCode);

            // Without an image URL the picture box keeps its dark gray background.
            if (PortalApi.user.imageUrl != null)
                pictureBoxUserImage.LoadAsync(PortalApi.user.imageUrl);

        }

        async private void ButtonSave_Click(object sender, EventArgs e)
        {
            User newUser = GetFieldsValues();

            // Only a changed email asks for confirmation; answering No returns before any request
            // is sent.
            if (oldUser.email != newUser.email)
            {
                var modalDialogResult = XtraMessageBox.Show(
                            "Se você alterar seu email, perderá o acesso ao portal até que o novo email seja confirmado. Deseja continuar?", 
                            "Confirme",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question);
                
                if (modalDialogResult == DialogResult.No)
                    return;
            }
            
            var response = await PortalApi.UpdateUser(newUser);

            // A list of errors takes priority over a single error; for example, ["a", "b"] is
            // shown as "a.\n\nb".
            if (response.errorsArray != null)
            {
                XtraMessageBox.Show(
                    string.Join(".\n\n", response.errorsArray),
                    "Erro",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            } 
            else if (response.error != null)
            {
                XtraMessageBox.Show(
                    response.error,
                    "Erro",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            else
            {
                XtraMessageBox.Show(
                    "Seu perfil foi atualizado com sucesso",
                    "Atualizado com sucesso",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// A bank code box that is empty, or whose digits do not fit in an int, gives bank code 0,
        /// as a profile without a bank code shows.
        /// </summary>
        User GetFieldsValues()
        {
            Int32.TryParse(textEditBankCode.Text, out int bankCode);
            return new User()
            {
                name = textEditName.Text,
                // An empty date editor gives DateTime.MinValue, which means no birth date.
                birthDate = dateEditBirthDate.DateTime == DateTime.MinValue ? (DateTime?)null : dateEditBirthDate.DateTime,
                email = textEditEmail.Text,
                description = memoEditDescription.Text,

                recipientName = textEditRecipient.Text,
                accountType = comboBoxAccountType.SelectedItem?.ToString(),
                bankCode = bankCode,

                agency = textEditAgency.Text,
                account = textEditAccountNumber.Text,
                operation = textEditAccountOperation.Text,

                cpf = textEditCpf.Text
            };
        }

        async private void TextEditBankCode_EditValueChanged(object sender, EventArgs e)
        {
            // Skips the lookup when the box is cleared or its digits do not fit in an int.
            if (Int32.TryParse(textEditBankCode.Text, out int bankCode))
                textEditBankName.Text = await BrasilApi.getBankName(bankCode); 
        }

        private void TextEditBankCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Cancels every key that is neither a digit nor a control character such as Backspace,
            // so typed text stays digits only.
            if (Char.IsControl(e.KeyChar) == false && Char.IsDigit(e.KeyChar) == false)
                e.Handled = true;
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // Removes this control from its parent without saving, so any edits are discarded.
            Parent.Controls.Remove(this);
        }

        async private void PictureBoxUserImage_Click(object sender, EventArgs e)
        {
            var dialog = new XtraOpenFileDialog();

            dialog.InitialDirectory = @"c:\";
            dialog.Filter = "Image Files (*.png, *.jpg, *.jpeg, *.webp) | *.png; *.jpg; *.jpeg; *.webp";
            
            // Puts the process's current directory back after the dialog closes.
            dialog.RestoreDirectory = true;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Sends the chosen file's stream together with its full path name.
                var response = await PortalApi.UploadUserImage(dialog.OpenFile(), dialog.FileName);

                // A server error message is checked first; a response without an error but also
                // without a URL is still treated as a failure.
                if (!string.IsNullOrEmpty(response.error))
                {
                    XtraMessageBox.Show(response.error, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (string.IsNullOrEmpty(response.url))
                {
                    XtraMessageBox.Show("Ocorreu um erro ao carregar imagem", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Shows the uploaded picture from the URL the upload returned.
                pictureBoxUserImage.LoadAsync(response.url);
            }
        }
    }
}
