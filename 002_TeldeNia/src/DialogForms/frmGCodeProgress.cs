using DevExpress.XtraEditors;

namespace TeldeNia.DialogForms
{
    /// <summary>
    /// Progresso da geração do G-code no Studio (rota /update_gcode_progress).
    /// </summary>
    public partial class frmGCodeProgress : XtraForm
    {
        public frmGCodeProgress()
        {
            InitializeComponent();
        }
    }
}
