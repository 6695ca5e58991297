using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DevExpress.XtraEditors;
using TeldeNia.Dtos;
using TeldeNia.Services;

namespace TeldeNia.UserControls
{
    /// <summary>
    /// Lista os projetos do portal; as listas do cortador e do designer mudam só o título, o aviso de lista vazia e a consulta.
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
            // Não é aguardado: a lista aparece quando o portal responder.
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
