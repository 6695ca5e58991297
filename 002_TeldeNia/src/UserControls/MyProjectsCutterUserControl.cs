using System;
using DevExpress.XtraEditors;

namespace TeldeNia.UserControls
{
    /// <summary>
    /// Projetos comprados pelo cortador.
    /// </summary>
    public class MyProjectsCutterUserControl : XtraUserControl
    {
        public MyProjectsCutterUserControl(Action<int> onClickProjectInfo)
        {
        }
    }
}
