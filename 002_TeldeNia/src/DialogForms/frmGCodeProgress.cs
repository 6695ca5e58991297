using System.Windows.Forms;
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

        private void frmGCodeProgress_FormClosing(object sender, FormClosingEventArgs e)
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
