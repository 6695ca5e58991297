using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TeldeNia.GCodePreview;
using TeldeNia.SVGConverter;

namespace TeldeNia.DialogForms
{
    /// <summary>
    /// Progress of the conversion of the Studio's SVG into G-code and of sending the file to the
    /// machine.
    /// </summary>
    public partial class frmSvgConverterProgress : XtraForm
    {
        public frmSvgConverterProgress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Converts Program.SvgPath off the UI thread, then saves
        /// %TEMP%\EltaToFiles\&lt;Program.FileName&gt;.g with its header and footer and opens the
        /// workspace on it; when it is not a preview, the workspace also sends it to the machine
        /// (SelmeVio).
        /// </summary>
        public void StartSvgConverter(bool isPreview)
        {
            string svgPath = Program.SvgPath;
            StatusLabelChanged(false);
            ProgressSVGChanged(0);
            if (!File.Exists(svgPath))
            {
                EndWithMessage($"Arquivo SVG não encontrado: {svgPath}");
                return;
            }

            var converter = new GCodeFromSVG();
            converter.ProgressSVGChanged += progress => BeginInvoke((MethodInvoker)(() => ProgressSVGChanged(progress)));
            Task.Run(() => converter.convertFromFile(svgPath)).ContinueWith(conversion =>
                Invoke((MethodInvoker)(() => EndSvgConverter(conversion, svgPath, isPreview))));
        }

        private void EndSvgConverter(Task<string> conversion, string svgPath, bool isPreview)
        {
            if (conversion.IsFaulted)
            {
                EndWithMessage("Erro ao converter o SVG: " + conversion.Exception.InnerException.Message);
                return;
            }

            // Parenthesised comments go, as in Utils.Gcode.ConvertSvgToGcode, before the header is
            // added.
            string gcode = new Regex(@"\(([^\)]+)\)").Replace(conversion.Result, string.Empty);
            if (new GCodeParser().Parse(gcode).Count == 0)
            {
                EndWithMessage("O desenho está vazio: não há formas nas camadas de corte, contorno ou preenchimento.");
                return;
            }
            GCodeCommon.AppendHeaderFooter(ref gcode);
            if (!GCodeCommon.SaveFileInTemp(Program.FileName, gcode))
            {
                EndWithMessage("Não foi possível salvar o arquivo G-Code.");
                return;
            }

            Hide();
            Utils.General.CloseFormIfOpen("frmWorkspace");
            var workspace = new frmWorkspace("", true, svgPath);
            workspace.Show();
            if (!isPreview)
                workspace.SelmeVio();
        }

        /// <summary>
        /// The message is posted, so the Studio's request that started the conversion is answered
        /// at once.
        /// </summary>
        private void EndWithMessage(string text)
        {
            Hide();
            BeginInvoke((MethodInvoker)(() => XtraMessageBox.Show(text: text, caption: "Aviso", buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Warning)));
        }

        /// <summary>
        /// The services send the file and report its progress through
        /// ProgressSVGChanged/SetProgressSVG.
        /// </summary>
        public void StartUpload(string file)
        {
            SetLabelStatusText("Enviando arquivo G-Code " + Path.GetFileName(file) + "...");
            ProgressSVGChanged(0);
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
