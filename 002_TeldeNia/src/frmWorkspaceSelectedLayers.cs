using DevExpress.XtraEditors;

namespace TeldeNia
{
    /// <summary>
    /// Executa só as camadas escolhidas no workspace, com as passadas de cada uma.
    /// </summary>
    public class frmWorkspaceSelectedLayers : XtraForm
    {
        public frmWorkspaceSelectedLayers(string gcodePath, bool red, bool purple, bool blue, int passesCorte, int passesContorno, int passesPreenchimento)
        {
        }
    }
}
