using System.Windows.Forms;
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

        private void frmPreviewGcode_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Fechar pelo usuário só esconde: as rotas do serviço voltam a mostrar este formulário.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
