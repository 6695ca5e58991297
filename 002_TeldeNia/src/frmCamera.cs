using System.Collections;
using DevExpress.XtraEditors;

namespace TeldeNia
{
    /// <summary>
    /// Câmera em modo manual; ListOfPathes guarda os caminhos do último traçado.
    /// </summary>
    public class frmCamera : XtraForm
    {
        public static ArrayList ListOfPathes = new ArrayList();
    }
}
