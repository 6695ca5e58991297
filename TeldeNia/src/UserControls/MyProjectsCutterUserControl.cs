/*
 * Lists the projects the cutter bought, reusing the shared project list with its own title,
 * empty-list notice and portal query.
 */
using System;
using TeldeNia.Services;

namespace TeldeNia.UserControls
{
    /// <summary>
    /// Projects bought by the cutter.
    /// </summary>
    public class MyProjectsCutterUserControl : ProjectsListUserControl
    {
        public MyProjectsCutterUserControl(Action<int> onClickProjectInfo)
            : base(onClickProjectInfo, "Meus projetos", "Você ainda não comprou nenhum projeto.", PortalApi.GetCutterProjects)
        {
        }
    }
}
