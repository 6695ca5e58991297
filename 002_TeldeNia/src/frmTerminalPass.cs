using DevExpress.XtraEditors;

namespace TeldeNia
{
    /// <summary>
    /// Senha de administrador que libera o terminal e as configurações da máquina.
    /// </summary>
    public class frmTerminalPass : XtraForm
    {
        public bool _isAdmin = false;

        public frmTerminalPass()
        {
        }
    }
}
