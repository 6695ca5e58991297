using DevExpress.XtraEditors;

namespace TeldeNia.DialogForms
{
    /// <summary>
    /// Tempo estimado do G-code que o Studio pediu em /estimate_gcode.
    /// </summary>
    public partial class frmPreviewGcode : XtraForm
    {
        public frmPreviewGcode()
        {
            InitializeComponent();
        }

        public void UpdateForm()
        {
            lblEstimatedTime.Text = "Tempo estimado: " + Program.EstimatedTime;
            Show();
        }
    }
}
