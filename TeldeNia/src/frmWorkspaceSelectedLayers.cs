using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using TeldeNia.SVGConverter;

namespace TeldeNia
{
    /// <summary>
    /// Runs only the layers chosen in the workspace, with the passes of each one.
    /// </summary>
    public partial class frmWorkspaceSelectedLayers : XtraForm
    {
        private readonly string _gcodePath;
        private readonly bool _red, _purple, _blue;
        private readonly int _passesCorte, _passesContorno, _passesPreenchimento;

        public frmWorkspaceSelectedLayers(string gcodePath, bool red, bool purple, bool blue, int passesCorte, int passesContorno, int passesPreenchimento)
        {
            InitializeComponent();
            _gcodePath = gcodePath;
            _red = red;
            _purple = purple;
            _blue = blue;
            _passesCorte = passesCorte;
            _passesContorno = passesContorno;
            _passesPreenchimento = passesPreenchimento;

            var layers = new List<string>();
            if (red) layers.Add($"Corte: {passesCorte} passe(s)");
            if (purple) layers.Add($"Contorno: {passesContorno} passe(s)");
            if (blue) layers.Add($"Preenchimento: {passesPreenchimento} passe(s)");
            lblCamadas.Text = string.Join(Environment.NewLine, layers);
        }

        /// <summary>
        /// As the workspace's SelmeVio does with every layer: the chosen ones, each repeated by its
        /// passes, go to the .g, which is sent and run.
        /// </summary>
        private void btnSelmeVio_Click(object sender, EventArgs e)
        {
            if (GCodePostProcessing.ProcessGCode(_red, _purple, _blue, _passesCorte, _passesContorno, _passesPreenchimento))
                Utils.File.UploadAndRunFileUsbOrWebAsync(_gcodePath, true, "");
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
