using DevExpress.XtraEditors;

namespace TeldeNia
{
    /// <summary>
    /// Nome do arquivo enviado à máquina.
    /// </summary>
    public class frmFileName : XtraForm
    {
        public frmFileName()
        {
        }
    }
}
