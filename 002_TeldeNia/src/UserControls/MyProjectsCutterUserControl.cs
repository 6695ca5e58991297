using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using TeldeNia.Dtos;
using TeldeNia.Services;

namespace TeldeNia.UserControls
{
    /// <summary>
    /// Projetos comprados pelo cortador.
    /// </summary>
    public partial class MyProjectsCutterUserControl : XtraUserControl
    {
        private readonly Action<int> onClickProjectInfo;

        public MyProjectsCutterUserControl(Action<int> onClickProjectInfo)
        {
            InitializeComponent();
            this.onClickProjectInfo = onClickProjectInfo;
            // Não é aguardado: a lista aparece quando o portal responder.
            FetchProjects();
        }

        private async void FetchProjects()
        {
            List<Project> projects = await PortalApi.GetCutterProjects();

            foreach (Project project in projects)
                flowPanelProjects.Controls.Add(new DesignerProjectListItemUserControl(project, p => onClickProjectInfo(p.id)));

            labelEmpty.Visible = projects.Count == 0;
        }
    }
}
