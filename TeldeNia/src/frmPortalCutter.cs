/*
 * A main portal window whose top bar and sidebar click handlers each swap one view into
 * panelControlMain through ChangeControl. The profile view is one instance reused across clicks.
 * The wallet, project list, my projects and project info views are built anew on each click. List
 * views receive onClickProjectInfo as a callback, so picking a project replaces the list with that
 * project's info view. The constructor reads PortalApi.user, so that user must be set before the
 * form is created.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using TeldeNia.Properties;
using TeldeNia.Services;
using TeldeNia.UserControls;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace TeldeNia
{
    public partial class frmPortalCutter : XtraForm
    {

        /// <summary>
        /// Created once with the form and kept across view switches, so its state survives leaving
        /// and returning to it.
        /// </summary>
        readonly UserProfileUserControl userDataControl = new UserProfileUserControl();

        public frmPortalCutter()
        {
            InitializeComponent();
            // UserLookAndFeel.Default is global, so this changes the skin of every DevExpress form
            // in the application, not just this one.
            UserLookAndFeel.Default.SetSkinStyle("DevExpress Dark Style");

            labelUserName.Text = PortalApi.user.name;

            // Without an image URL the picture keeps the image set in the designer; otherwise it
            // loads in the background.
            if (PortalApi.user.imageUrl != null)
                pictureUser.LoadAsync(PortalApi.user.imageUrl);
        }

        private void ChangeControl(XtraUserControl control)
        {
            // Clear only detaches the controls without disposing them, so the shared
            // userDataControl can be shown again after another view replaces it. The views built
            // fresh on every click are disposed once replaced.
            Control shown = panelControlMain.Controls.Count > 0 ? panelControlMain.Controls[0] : null;
            panelControlMain.Controls.Clear();
            if (shown != userDataControl && shown != control) shown?.Dispose();
            control.Dock = DockStyle.Fill;
            panelControlMain.Controls.Add(control);
        }


        private void LabelControlTopMyData_Click(object sender, EventArgs e)
        {
            ChangeControl(userDataControl);
        }

        private void LabelControlMyData_Click(object sender, EventArgs e)
        {
            ChangeControl(userDataControl);
        }

        private void labelControlWallet_Click(object sender, EventArgs e)
        {
            ChangeControl(new WalletUserControl());
        }

        private async void labelPremium_ClickAsync(object sender, EventArgs e)
        {
            var response = XtraMessageBox.Show(
                "Ao realizar a assinatura premium você terá acesso a todos os projetos marcado como Premium. \n\nO valor da assinatura é de R$20,00 mensais. \n\nDeseja realizar a assinatura?",
                "Realizar assinatura",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Asterisk);
            if (response == DialogResult.Yes)
            {
                // The plan link is requested only after the user answers Yes, and the browser
                // opens once that request completes.
                Process.Start(await PortalApi.GetPlanLink());
            }
        }

        /// <summary>
        /// Given to the list views as their callback, so selecting a project swaps the list for a
        /// new info view built from its projectId.
        /// </summary>
        private void onClickProjectInfo(int projectId)
        {
            ChangeControl(new CutterProjectInfoUserControl(projectId));
        }

        private void iconSearch_Click(object sender, EventArgs e)
        {
            ChangeControl(new ProjectsListUserControl(onClickProjectInfo));
        }

        private void labelControlExplore_Click(object sender, EventArgs e)
        {
            ChangeControl(new ProjectsListUserControl(onClickProjectInfo));
        }

        private void labelControlMyProjects_Click(object sender, EventArgs e)
        {
            ChangeControl(new MyProjectsCutterUserControl(onClickProjectInfo));
        }
    }
}
