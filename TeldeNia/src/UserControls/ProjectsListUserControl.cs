using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DevExpress.XtraEditors;
using TeldeNia.Dtos;
using TeldeNia.Services;

namespace TeldeNia.UserControls
{
    /// <summary>
    /// Lists the portal's projects; the cutter's and the designer's lists differ only in the title,
    /// the empty-list notice and the query.
    /// </summary>
    public partial class ProjectsListUserControl : XtraUserControl
    {
        private readonly Action<int> onClickProjectInfo;

        public ProjectsListUserControl(Action<int> onClickProjectInfo)
            : this(onClickProjectInfo, "Explorar projetos", "Nenhum projeto encontrado.", PortalApi.GetProjects)
        {
        }

        protected ProjectsListUserControl(Action<int> onClickProjectInfo, string title, string emptyText, Func<Task<List<Project>>> getProjects)
        {
            InitializeComponent();
            labelTitle.Text = title;
            labelEmpty.Text = emptyText;
            this.onClickProjectInfo = onClickProjectInfo;
            // Not awaited: the list appears when the portal answers.
            FetchProjects(getProjects);
        }

        private async void FetchProjects(Func<Task<List<Project>>> getProjects)
        {
            List<Project> projects = await getProjects();

            foreach (Project project in projects)
                flowPanelProjects.Controls.Add(new DesignerProjectListItemUserControl(project, p => onClickProjectInfo(p.id)));

            labelEmpty.Visible = projects.Count == 0;
        }
    }
}
