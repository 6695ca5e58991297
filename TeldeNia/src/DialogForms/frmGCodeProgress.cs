using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace TeldeNia.DialogForms
{
    /// <summary>
    /// Progress of the G-code generation in the Studio (the /update_gcode_progress route).
    /// </summary>
    public partial class frmGCodeProgress : XtraForm
    {
        public frmGCodeProgress()
        {
            InitializeComponent();
        }

        private void frmGCodeProgress_FormClosing(object sender, FormClosingEventArgs e)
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
