using DevExpress.XtraEditors;
using TeldeNia.Interfaces;

namespace TeldeNia
{
    /// <summary>
    /// Edita um projeto do portal (painel administrativo).
    /// </summary>
    public class frmEditProject : XtraForm
    {
        public frmEditProject(int projectId, IFrmAdminPanel adminPanel)
        {
        }
    }
}
