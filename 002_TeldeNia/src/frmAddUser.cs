using DevExpress.XtraEditors;
using TeldeNia.Interfaces;

namespace TeldeNia
{
    /// <summary>
    /// Novo usuário do portal (painel administrativo).
    /// </summary>
    public class frmAddUser : XtraForm
    {
        public frmAddUser(IFrmAdminPanel adminPanel)
        {
        }
    }
}
