using System;
using DevExpress.XtraEditors;

namespace TeldeNia.UserControls
{
    /// <summary>
    /// Projetos do designer.
    /// </summary>
    public class MyProjectsDesignerUserControl : XtraUserControl
    {
        public MyProjectsDesignerUserControl(Action<int> onClickProjectInfo)
        {
        }
    }
}
