/*
 * Lists the designer's own projects through the shared project list, with its own title,
 * empty-list notice and portal query.
 */
using System;
using TeldeNia.Services;

namespace TeldeNia.UserControls
{
    /// <summary>
    /// The designer's projects.
    /// </summary>
    public class MyProjectsDesignerUserControl : ProjectsListUserControl
    {
        public MyProjectsDesignerUserControl(Action<int> onClickProjectInfo)
            : base(onClickProjectInfo, "Meus projetos", "Você ainda não criou nenhum projeto.", PortalApi.GetDesignerProjects)
        {
        }
    }
}
