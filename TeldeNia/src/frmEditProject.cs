/*
 * Loads one portal project by id into editable fields, sends the edited fields back, then asks the
 * admin panel to reload its list. The constructor starts LoadProject without awaiting it, so the
 * fields fill in later, after the request completes. Saving builds a new Project from the fields
 * plus the categories and materials kept from the loaded copy. On an error it shows a message and
 * stays open; otherwise it refreshes the list and closes.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TeldeNia.Dtos;
using TeldeNia.Interfaces;
using TeldeNia.Services;

namespace TeldeNia
{
    /// <summary>
    /// Edits a portal project (admin panel).
    /// </summary>
    public partial class frmEditProject : XtraForm
    {
        private readonly int projectId;
        private readonly IFrmAdminPanel adminPanel;
        /// <summary>
        /// The copy fetched by LoadProject; the save reads categories and materials from it.
        /// </summary>
        private Project project;

        public frmEditProject(int projectId, IFrmAdminPanel adminPanel)
        {
            InitializeComponent();
            this.projectId = projectId;
            this.adminPanel = adminPanel;
            // An async void call: it returns at the first await, and the rest runs when the fetch
            // completes.
            this.LoadProject();
        }

        /// <summary>
        /// Save stays disabled until the project arrives, so a save never sends empty fields.
        /// </summary>
        private async void LoadProject()
        {
            project = await PortalApi.GetProject(projectId);

            textEditName.Text = project.name;
            textEditShortDescription.Text = project.shortDescription;
            memoEditLongDescription.Text = project.longDescription;
            // The price is shown with ToString, but the save sends this text as formattedPrice,
            // not as price.
            textEditPrice.Text = project.price.ToString();
            textEditSituation.Text = project.situation;
            checkEditPremium.Checked = project.premium;
            buttonSave.Enabled = true;
        }

        private async void buttonSave_Click(object sender, EventArgs e)
        {
            // Categories, materials and images stay as loaded.
            DefaultResponse response = await PortalApi.UpdateProject(new Project
            {
                id = projectId,
                name = textEditName.Text,
                shortDescription = textEditShortDescription.Text,
                longDescription = memoEditLongDescription.Text,
                formattedPrice = textEditPrice.Text,
                situation = textEditSituation.Text,
                premium = checkEditPremium.Checked,
                categories = project.categories,
                materials = project.materials,
            }, null, null);

            // errorsArray takes precedence over error. Its items are joined by a period and a
            // blank line, so ["a","b"] shows as "a.\n\nb". The form stays open so the fields can
            // be corrected.
            if (response.errorsArray != null || response.error != null)
            {
                XtraMessageBox.Show(response.errorsArray != null ? string.Join(".\n\n", response.errorsArray) : response.error, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The list is refreshed before Close, so the panel reflects the update when this
            // window goes away.
            this.adminPanel.FetchProjectsList();
            this.Close();
        }
    }
}
