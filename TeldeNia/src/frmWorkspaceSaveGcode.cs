/*
 * A dialog that takes a destination path, regenerates the workspace G-code with only the layers
 * chosen by the caller, and copies the file found at the caller's path to that destination. The
 * layer flags and source path are fixed when the dialog is constructed.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TeldeNia.SVGConverter;

namespace TeldeNia
{
    /// <summary>
    /// Saves the workspace's G-code with the chosen layers.
    /// </summary>
    public partial class frmWorkspaceSaveGcode : XtraForm
    {
        private readonly string _gcodePath;
        private readonly bool _red, _purple, _blue;

        public frmWorkspaceSaveGcode(string gcodePath, bool red, bool purple, bool blue)
        {
            InitializeComponent();
            _gcodePath = gcodePath;
            _red = red;
            _purple = purple;
            _blue = blue;
        }

        private void btnProcurar_Click(object sender, EventArgs e)
        {
            // Suggests Program.FileName plus ".g" as the file name.
            using (var dialog = new SaveFileDialog { Filter = "G-Code (*.g,*.gcode)|*.g;*.gcode|All files (*.*)|*.*", FileName = Program.FileName + ".g" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                    txtArquivo.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// The workspace's .g is rewritten with the chosen layers only (as for SelmeVio), then
        /// copied where the user said.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            // Whitespace alone counts as empty; the dialog stays open after the warning.
            if (txtArquivo.Text.Trim() == "")
            {
                XtraMessageBox.Show(text: "Escolha onde salvar o arquivo G-Code.", caption: "Aviso", buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // A false result becomes an exception, so it and any copy error reach the same
                // error box and the dialog stays open for another try.
                if (!GCodePostProcessing.ProcessGCode(_red, _purple, _blue))
                    throw new Exception("Não foi possível gerar o arquivo G-Code.");
                // Overwrites an existing file at the trimmed destination path.
                System.IO.File.Copy(_gcodePath, txtArquivo.Text.Trim(), true);
                Close();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(text: ex.Message, caption: "Erro", buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Error);
            }
        }
    }
}
