using System;
using DevExpress.XtraEditors;

namespace TeldeNia.UserControls
{
    /// <summary>
    /// Lista os projetos do portal.
    /// </summary>
    public class ProjectsListUserControl : XtraUserControl
    {
        public ProjectsListUserControl(Action<int> onClickProjectInfo)
        {
        }
    }
}
