/*
 * Lets the user tune fill settings for the SVG at Program.SvgPath, preview the processed image,
 * and convert an SVG file into G-code saved to a temp file. On load, a background task renders a
 * PNG preview; a second task then converts it into the image kept in _png, and the continuation
 * marshals UpdateUI onto the UI thread through Program.fMain. The Update button reruns only the
 * conversion step, using the current type, threshold and level values. Paired track bars and text
 * boxes copy values into each other, and the type combo enables only the pair that the chosen type
 * uses. _png is disposed when the form closes.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraImageSlider;
using DevExpress.XtraWaitForm;
using DueLaser;
using TeldeNia.Properties;
using TeldeNia.Services;
using TeldeNia.SVGConverter;
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace TeldeNia
{
    public partial class frmSvgConfig : XtraForm
    {
        /// <summary>
        /// Latest processed preview. ConvertPngToPngBW writes it on a pool thread, UpdateUI reads
        /// it on the UI thread, and FormClosed disposes it.
        /// </summary>
        private System.Drawing.Image _png;
        public frmSvgConfig()
        {
            InitializeComponent();
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("DevExpress Dark Style");
            diagramControlThreshold.FitToPage();
        }
        /// <summary>
        /// Returns false without converting when the file does not exist or its lower-cased
        /// extension does not contain ".svg". Otherwise it records the path in SvgSettings,
        /// converts the file to G-code, strips parenthesised text, adds the header and footer, and
        /// returns SaveFile's result.
        /// </summary>
        bool ConvertSvg(string filename)
        {
            EltaToApiEsp32.GetVersionBuild();
            if (File.Exists(filename) && Path.GetExtension(filename).ToLowerInvariant().Contains(".svg"))
            {
                SvgSettings.SetObject("Core.LastOpenFile", filename);
                var gcodeFromSVG = new GCodeFromSVG();
                gcodeFromSVG.ProgressSVGChanged += ProgressSVGChanged;
                var gcodeDrawing = gcodeFromSVG.convertFromFile(filename);


                // Removes every "(...)" group, which is G-code comment syntax. For example, "G1 X5
                // (move)" becomes "G1 X5 ".
                Regex rgx = new Regex(@"\(([^\)]+)\)");
                gcodeDrawing = rgx.Replace(gcodeDrawing, "");

                // When Program.EixoRotativo is set, the footer's return move uses Z instead of Y,
                // giving "G1 X0 Z0" rather than "G1 X0 Y0".
                var axis = " Y";
                if (Program.EixoRotativo)
                {
                    axis = " Z";
                }
                // M05 S0 turns the output off before anything runs, G90 selects absolute
                // coordinates and G21 selects millimetres. The footer turns the output off again,
                // returns to the origin at F5000 and sends M9.
                var headerGcode = ";***** TelraVik - SVGConverter\t*****\r\n;***** engraver.example\t\t\t\t\t*****\r\n" +
                    "M05 S0\nM8\nG90\nG21\n";
                var footerGcode = "\nM05 S0\nG1 F5000\nG1 X0" + axis +"0\nM9";
                var gcode = headerGcode + gcodeDrawing + footerGcode;
                return SaveFile(gcode);
            }

            return false;
        }
        void SetProgressSVG(int progress)
        {
            pbSvgConverter.EditValue = progress;
            pbSvgConverter.Update();
        }
        /// <summary>
        /// Raised by the converter, possibly off the UI thread, so the update is marshalled through
        /// the progress bar's Invoke. Invoke blocks until the UI thread has run it.
        /// </summary>
        void ProgressSVGChanged(int progress)
        {
            MethodInvoker method = delegate
            {
                SetProgressSVG(progress);
            };
            pbSvgConverter.Invoke(method);
        }
        private void btnAbrirSVG_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Every call overwrites "last.g" in the temp "EltaToFiles" folder. Any I/O exception is
        /// reported only as false.
        /// </summary>
        bool SaveFile(string gcode)
        {
            string rootFolder = Path.GetTempPath();
            string trayFolder = Path.Combine(rootFolder, "EltaToFiles");
            try
            {
                if (!Directory.Exists(trayFolder))
                {
                    Directory.CreateDirectory(trayFolder);
                }
                File.WriteAllText(Path.Combine(trayFolder, "last.g"), gcode);
                return true;
            }
            catch
            {
                return false;
            }
        }
        void OpenWorkspace()
        {
            var form = new frmWorkspace("", true, "");
            form.Show();
        }

        /// <summary>
        /// Works with txtThreshold_EditValueChanged so that the text box and the track bar show the
        /// same threshold.
        /// </summary>
        private void trackBarThreshold_EditValueChanged(object sender, EventArgs e)
        {
            txtThreshold.EditValue = trackBarThreshold.Value;
        }

        private void txtThreshold_EditValueChanged(object sender, EventArgs e)
        {
            trackBarThreshold.EditValue = txtThreshold.Text;
        }

        /// <summary>
        /// The button stays disabled and the spinner stays visible until UpdateUI runs in the
        /// continuation.
        /// </summary>
        private void btnUpdatePreview_Click(object sender, EventArgs e)
        {
            btnUpdatePreview.Enabled = false;
            progressPanelThreshold.Visible = true;

            string valueRes = cmbResPreenchimento.SelectedItem.ToString();
            string valueTipo = cmbTipoPreenchimento.SelectedItem.ToString();
            int threshold = trackBarThreshold.Value;
            int levelGS = trackBarLevelGS.Value;
            
            GCodePreview.PreviewPNG.SetupUserParams("Baixa", valueTipo, threshold, levelGS);
            // ContinueWith runs whether or not the conversion throws, so UpdateUI always
            // re-enables the button. It runs on a pool thread, so it must marshal through
            // Program.fMain.
            Task.Factory.StartNew(ConvertPngToPngBW).ContinueWith(result =>
            {
                MethodInvoker method = delegate
                {
                    UpdateUI();
                };

                Program.fMain.Invoke(method);
            });
        }

        /// <summary>
        /// Does nothing when no SVG path is set. In that case _png stays unchanged, which is null
        /// on the first load, and UpdateUI leaves the displayed image alone.
        /// </summary>
        private void GeneratePng()
        {
            if (Program.SvgPath == "")
            {
                return;
            }

            GCodePreview.PreviewPNG.GetPngPreview(Program.SvgPath);
        }

        private void ConvertPngToPngBW()
        {
            if (Program.SvgPath == "")
            {
                return;
            }

            _png = GCodePreview.PreviewPNG.Png_to_PngBW();
        }

        /// <summary>
        /// Replaces the image only when _png is non-null, and sizes the diagram item to the
        /// bitmap's pixel dimensions. Any exception from FitToDrawing is swallowed.
        /// </summary>
        private void UpdateUI()
        {
            btnUpdatePreview.Enabled = true;
            if (_png != null)
            {
                diagramImage1.Image = _png;
                diagramImage1.Width = _png.Width;
                diagramImage1.Height = _png.Height;
            }

            progressPanelThreshold.Visible = false;

            try
            {
                diagramControlThreshold.FitToDrawing();
            }
            catch
            {
                //DO nothing
            }
        }

        private void btnFitToPage_Click(object sender, EventArgs e)
        {
            try
            {
                diagramControlThreshold.FitToDrawing();
            }
            catch
            {
                //DO nothing
            }
        }

        /// <summary>
        /// "Preto e branco" enables only the threshold pair, "Escala de cinza" enables only the
        /// level pair, and "Meio tom" disables both pairs.
        /// </summary>
        private void cmbTipoPreenchimento_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cmbTipoPreenchimento.SelectedItem.ToString() != "Preto e branco")
            {
                trackBarThreshold.Enabled = false;
                txtThreshold.Enabled = false;
            }
            else
            {
                trackBarThreshold.Enabled = true;
                txtThreshold.Enabled = true;
            }

            if (cmbTipoPreenchimento.SelectedItem.ToString() != "Escala de cinza")
            {
                trackBarLevelGS.Enabled = false;
                txtLevelGS.Enabled = false;
            }
            else
            {
                trackBarLevelGS.Enabled = true;
                txtLevelGS.Enabled = true;
            }
        }

        private void trackBarLevelGS_EditValueChanged(object sender, EventArgs e)
        {
            txtLevelGS.EditValue = trackBarLevelGS.Value;
        }

        private void txtLevelGS_EditValueChanged(object sender, EventArgs e)
        {
            trackBarLevelGS.EditValue = txtLevelGS.Text;
        }

        /// <summary>
        /// The conversion task is started only after GeneratePng finishes, so the two steps run one
        /// after the other and never overlap.
        /// </summary>
        private void frmSvgConfig_Load(object sender, EventArgs e)
        {

            btnUpdatePreview.Enabled = false;
            progressPanelThreshold.Visible = true;

            Task.Factory.StartNew(GeneratePng).ContinueWith(resultado =>
            {
                Task.Factory.StartNew(ConvertPngToPngBW).ContinueWith(result =>
                {
                    MethodInvoker method = delegate
                    {
                        UpdateUI();
                    };

                    Program.fMain.Invoke(method);
                });
            });
        }

        /// <summary>
        /// The image is disposed only if a conversion produced one.
        /// </summary>
        private void frmSvgConfig_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_png != null)
            _png.Dispose();

        }
    }
}
