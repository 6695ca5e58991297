using System;
using DevExpress.XtraEditors;

namespace TeldeNia.DialogForms
{
    /// <summary>
    /// Progresso da conversão do SVG do Studio em G-code e do envio do arquivo à máquina.
    /// </summary>
    public partial class frmSvgConverterProgress : XtraForm
    {
        public frmSvgConverterProgress()
        {
            InitializeComponent();
        }

        public void StartSvgConverter(bool isPreview)
        {
            throw new NotImplementedException("[Convert]");
        }

        public void StartUpload(string file)
        {
            throw new NotImplementedException("[Convert]");
        }

        public void ProgressSVGChanged(int percent)
        {
            pbProgress.EditValue = percent;
            pbProgress.Update();
        }

        public void SetProgressSVG(long done, long total)
        {
            ProgressSVGChanged(total > 0 ? (int)(done * 100 / total) : 0);
        }

        public void StatusLabelChanged(bool uploading)
        {
            SetLabelStatusText(uploading ? "Enviando arquivo G-Code..." : "Convertendo SVG em G-code...");
        }

        public void SetLabelStatusText(string text)
        {
            lblStatus.Text = text;
            lblStatus.Update();
        }
    }
}
