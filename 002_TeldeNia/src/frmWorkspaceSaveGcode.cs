using DevExpress.XtraEditors;

namespace TeldeNia
{
    /// <summary>
    /// Salva o G-code do workspace com as camadas escolhidas.
    /// </summary>
    public class frmWorkspaceSaveGcode : XtraForm
    {
        public frmWorkspaceSaveGcode(string gcodePath, bool red, bool purple, bool blue)
        {
        }
    }
}
