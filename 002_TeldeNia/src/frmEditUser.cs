using DevExpress.XtraEditors;
using TeldeNia.Interfaces;
using static TeldeNia.Dtos.Users;

namespace TeldeNia
{
    /// <summary>
    /// Edita um usuário do portal (painel administrativo).
    /// </summary>
    public class frmEditUser : XtraForm
    {
        public frmEditUser(User user, IFrmAdminPanel adminPanel)
        {
        }
    }
}
