using DevExpress.XtraEditors;

namespace TeldeNia.UserControls
{
    /// <summary>
    /// Um projeto do portal visto pelo cortador: compra e download.
    /// </summary>
    public class CutterProjectInfoUserControl : XtraUserControl
    {
        public CutterProjectInfoUserControl(int projectId)
        {
        }
    }
}
