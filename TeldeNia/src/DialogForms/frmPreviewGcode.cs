using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace TeldeNia.DialogForms
{
    /// <summary>
    /// Estimated time of the G-code that the Studio asked for in /estimate_gcode.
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
            // Closing by the user only hides it: the service's routes show this form again.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
