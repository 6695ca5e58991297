using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace TeldeNia
{
    /// <summary>
    /// Name of the file sent to the machine.
    /// </summary>
    public partial class frmFileName : XtraForm
    {
        public frmFileName()
        {
            InitializeComponent();
            txtNome.Text = Program.FileName;
        }

        /// <summary>
        /// The name the machine stores the job under, with ".g"; empty (the services' default,
        /// Program.FileName + ".g") when the dialog is cancelled or left blank.
        /// </summary>
        public string FileName
        {
            get
            {
                string name = txtNome.Text.Trim();
                if (DialogResult != DialogResult.OK || name == "")
                    return "";
                return name.EndsWith(".g", StringComparison.OrdinalIgnoreCase) ? name : name + ".g";
            }
        }
    }
}
