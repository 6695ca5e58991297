/*
 * Shows one view at a time in panelControlMain, switched by sidebar and top-bar clicks and by
 * callbacks from the views. The constructor applies the dark skin and fills the header from
 * Services.PortalApi.user, so that user must be set before the form is built. Every switch goes
 * through ChangeControl, which keeps the shared profile and new-project controls alive and
 * disposes views built per click. Views that receive the form as IfrmPortalDesigner can call
 * OnClickEditProjectButton or OnSaveProject to move between project views.
 */
using DevExpress.XtraEditors;
using TeldeNia.Dtos;
using TeldeNia.Interfaces;
using TeldeNia.UserControls;
using System;
using System.Windows.Forms;

namespace TeldeNia
{
    public partial class frmPortalDesigner : XtraForm, IfrmPortalDesigner
    {
        private readonly UserProfileUserControl userDataControl = new UserProfileUserControl();
        private readonly NewProjectUserControl newProjectControl = new NewProjectUserControl();
        private MyProjectsDesignerUserControl myProjectsControl;
        public frmPortalDesigner()
        {
            InitializeComponent();
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("DevExpress Dark Style");
            labelUserName.Text = Services.PortalApi.user.name;
            // With no image URL, the picture keeps the image set in InitializeComponent.
            if (Services.PortalApi.user.imageUrl != null)
            {
                pictureUser.LoadAsync(Services.PortalApi.user.imageUrl);
            }
            this.myProjectsControl = new MyProjectsDesignerUserControl(onProjectClick);
        }

        #region Eventos
        private void LabelControlTopMyData_Click(object sender, EventArgs e)
        {
            this.ChangeControl(this.userDataControl);
        }

        private void BtnNewProject_Click(object sender, EventArgs e)
        {
            this.ChangeControl(this.newProjectControl);
        }

        private void onProjectClick(int projectId)
        {
            this.ChangeControl(new DesignerProjectInfoUserControl(projectId , this));   
        }

        /// <summary>
        /// Clear detaches the shown control without disposing it, so the reused data and
        /// new-project controls keep their state between visits. The controls built fresh for a
        /// view are disposed once replaced.
        /// </summary>
        private void ChangeControl(XtraUserControl control)
        {
            Control shown = this.panelControlMain.Controls.Count > 0 ? this.panelControlMain.Controls[0] : null;
            this.panelControlMain.Controls.Clear();
            // Checking shown != control keeps a reused control from being disposed when its view
            // is clicked twice in a row, e.g. Meus Dados then Meus Dados.
            if (shown != this.userDataControl && shown != this.newProjectControl && shown != control) shown?.Dispose();
            this.panelControlMain.Controls.Add(control);
            control.Dock = DockStyle.Fill;
        }

        private void PicLogo_Click(object sender, EventArgs e)
        {
            // Empties the panel without calling ChangeControl, so nothing is disposed here.
            this.panelControlMain.Controls.Clear();
        }

        private void PanelMyData_Click(object sender, EventArgs e)
        {
            this.ChangeControl(this.userDataControl);
        }


        private void labelControlMyProjects_Click(object sender, EventArgs e)
        {
            // Each click builds a new list; if the previous list was shown, ChangeControl disposes
            // it, since it is not one of the two reused controls.
            this.myProjectsControl = new MyProjectsDesignerUserControl(onProjectClick);
            this.ChangeControl(this.myProjectsControl);
        }

        private void labelControlMyData_Click(object sender, EventArgs e)
        {
            this.ChangeControl(this.userDataControl);
        }
        #endregion

        #region Interface Methods
        public void OnClickEditProjectButton(Project project)
        {
            this.ChangeControl(new EditProjectUserControl(project,this));
        }

        public void OnSaveProject(int projectId)
        {
            // A fresh info view for the saved project replaces the edit view, which ChangeControl
            // then disposes.
            this.ChangeControl(new DesignerProjectInfoUserControl(projectId, this));
        }
        #endregion
    }
}
