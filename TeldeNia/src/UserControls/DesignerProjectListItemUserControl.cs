/*
 * Renders one project as a list row. The constructor stores the project and a callback, then fills
 * the title, creation date, short description, situation and first image. Clicking the "Ver
 * projeto" link hands the same project back through the callback.
 */
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using TeldeNia.Dtos;
using TeldeNia.Model;
using TeldeNia.Services;
using TeldeNia.Utils;
using System;
using System.Windows.Forms;

namespace TeldeNia.UserControls
{
    public partial class DesignerProjectListItemUserControl : UserControl
    {
        private readonly Action<Project> onClickProjectInfo;
        private readonly Project project;

        public DesignerProjectListItemUserControl(Project project, Action<Project> onClickProjectInfo)
        {
            InitializeComponent();
            this.onClickProjectInfo = onClickProjectInfo;
            this.project = project;
            SetFields();

        }

        private void SetFields()
        {
            lblTitle.Text = project.name;
            // The format yields a two-digit day and month and a four-digit year, separated by
            // slashes.
            lblDate.Text = "Criado em " + project.createdAt.ToString("dd/MM/yyyy");
            labelShortDescription.Text = project.shortDescription;
            lblSituation.Text  = "Situação: " + project.situation;

            // Only the first image is loaded; `?.` passes a null url if that element itself is
            // null.
            if (project.images.Count > 0)
                pictureBoxImage.LoadAsync(project.images[0]?.url);
        }

        private void lblProjectLink_Click(object sender, EventArgs e)
        {
            onClickProjectInfo(project);
        }
    }
}
