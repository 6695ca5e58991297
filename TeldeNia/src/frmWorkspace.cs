/*
 * Shows a parsed G-code job as a coloured bitmap on a diagram canvas and controls the machine from
 * the same window. On load the file at _gcodePath is parsed into _previewLines. The lines are
 * drawn once into _bmp, trimmed and placed on diagramControl1, and then the time estimate and size
 * labels are updated; each of these steps is marshalled through Program.fMain.Invoke. The layer
 * check boxes set four colour flags and force a redraw on a background task, and SelmeVio uses the
 * same flags to choose which layers to process and upload. A one-second timer polls
 * Program.FlowPosition and Program.FlowState to refresh the position label, the progress bar and
 * which buttons are enabled. Frame, Centralizar and Replicar each start from the bounding box of
 * the non-grey points.
 */
using DevExpress.Diagram.Core;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraDiagram;
using DevExpress.XtraEditors;
using TeldeNia.Globals;
using TeldeNia.SVGConverter;
using GCodePreview;
using GCodePreview.PreviewLines;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace TeldeNia
{
    public partial class frmWorkspace : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Caches the drawn bitmap. UpdateDiagramControl redraws only while this is false, and
        /// checkButtons_CheckedChanged clears it so the next update rebuilds _bmp with the new
        /// layer flags.
        /// </summary>
        private bool _bmpGenerated = false;
        /// <summary>
        /// Reference DPI. DrawOnBmp divides it by the Graphics DPI so millimetre coordinates come
        /// out the same size whatever DPI the bitmap reports.
        /// </summary>
        private readonly float _defaultDpi = 96.0f;
        private bool _greyEnabled = false;
        /// <summary>
        /// Canvas size in pixels, matching the designer's PageSize until ResizeCanvas replaces it.
        /// It sets the bitmap size and, times 0.26458332, the total-area labels in millimetres.
        /// </summary>
        private int _ws_width = 2268;
        private int _ws_height = 1437;
        /// <summary>
        /// Layer flags copied from the check boxes: red is Corte, purple Contorno, blue
        /// Preenchimento and grey Laser desligado. They gate drawing in DrawOnBmp and are passed on
        /// by SelmeVio and the save form.
        /// </summary>
        private bool _redEnabled = true;
        private bool _purpleEnabled = true;
        private bool _blueEnabled = true;
        private bool _photoEnabled = true;
        private Bitmap _bmp;
        /// <summary>
        /// Empty until ParseGCode runs in Load. The bounds code in UpdateUI, Frame, Centralizar and
        /// Replicar calls Max on it, which throws when no non-grey point exists.
        /// </summary>
        private List<PreviewLine> _previewLines = new List<PreviewLine>();
        private string _gcodePath;
        /// <summary>
        /// GetTempPath ends with a separator, so plain concatenation gives the EltaToFiles folder
        /// in temp. EstimateTime builds the same path with Path.Combine.
        /// </summary>
        private readonly string _defaultGcodePath = Path.Combine(Path.GetTempPath() + "EltaToFiles", Program.FileName + ".g");
        private bool _frameCreated;
        /// <summary>
        /// Holds the lock state that was just sent to the machine. TelraVik.MotorsLocked is the
        /// value that is read back.
        /// </summary>
        private bool _motorsLocked;

        public frmWorkspace(string gcodePath = "", bool setAsOriginalGcode = true, string svgPath = "")
        {
            InitializeComponent();
            // Changes the default look-and-feel for the whole application, not just this form.
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("DevExpress Dark Style");
            // The current culture is cloned because it may be read-only. Forcing "." as the
            // decimal separator makes number formatting and parsing on this thread use dots, which
            // the position and size labels rely on.
            var culture = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            culture.NumberFormat.NumberDecimalSeparator = ".";
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            // Fits the canvas at its designer size first, before ResizeCanvas may change the page
            // size.
            diagramControl1.FitToPage();

            // An empty gcodePath means the default temp file built from Program.FileName.
            if (gcodePath == "")
            {
                _gcodePath = _defaultGcodePath;
            }
            else
            {
                _gcodePath = gcodePath;
            }

            // Registers this file with GCodePostProcessing before SelmeVio later asks it to
            // process the layers.
            if (setAsOriginalGcode)
            {
                GCodePostProcessing.SetNewGCodeFromFile(_gcodePath);
            }

            LoadLastSvgArea();
            // An SVG path takes priority: its area is parsed, saved to globals and applied over
            // the last saved area loaded just above.
            if (svgPath != "")
            {
                GetSvgAreaAndUpdateDiagramSize(svgPath);
            }
            else
            {
                LoadLastSvgArea();
            }
        }

        private void GetSvgAreaAndUpdateDiagramSize(string svgPath)
        {
            var svgParser = new SvgParser();
            var svgArea = svgParser.getSvgAreaAndSaveToGlobals(svgPath);
            ResizeCanvas(svgArea);
        }

        private void LoadLastSvgArea()
        {
            var svgArea = TelraVik.LastSvgArea;
            ResizeCanvas(svgArea);
        }

        private void ResizeCanvas(SvgParser.SvgArea svgArea)
        {
            // A zero or negative dimension leaves both the page size and _ws_width/_ws_height
            // unchanged, so the defaults or the previous area stay in force.
            if(svgArea.WidthPxF > 0 && svgArea.HeightPxF > 0)
            {
                // The integer pixel sizes feed the bitmap and the labels, while the float sizes
                // feed the diagram page.
                _ws_width = svgArea.WidthPx;
                _ws_height = svgArea.HeightPx;
                diagramControl1.OptionsView.PageSize = new SizeF(svgArea.WidthPxF, svgArea.HeightPxF);
            }
           
        }

        private void ParseGCode()
        {
            // Reads the whole file synchronously; a missing file throws out of Load.
            var gcode = File.ReadAllText(_gcodePath);
            var gcodeParser = new GCodePreview.GCodeParser();
            _previewLines = gcodeParser.Parse(gcode);
        }

        private void UpdateDiagramControl()
        {
            // Only the first call after a reset draws. Later calls reuse _bmp and only put it back
            // on the canvas.
            if (!_bmpGenerated)
            {
                // The bitmap is sized to the work area in pixels, so drawing that falls outside it
                // is clipped before trimming.
                _bmp = new Bitmap(_ws_width, _ws_height);
                DrawOnBmp();
                // The trimmed image is copied into a new Bitmap that replaces _bmp; the full-size
                // drawing and the trimmed one are disposed.
                using (Bitmap full = _bmp, trimmed = Utils.Diagram.TrimBitmap(_bmp))
                    _bmp = new Bitmap(trimmed);
                _bmpGenerated = true;
            }

            // Runs on every call, including cached ones. DrawBmpOnCanvas does its own marshalling,
            // so this method may run on a worker task.
            DrawBmpOnCanvas();
        }

        private void DrawOnBmp()
        {
            using (Graphics g = Graphics.FromImage(_bmp))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                // Lines are drawn in millimetres, the unit the parsed positions are in, with a
                // 0.01 mm pen.
                g.PageUnit = GraphicsUnit.Millimeter;

                float scaleFactorX = _defaultDpi / g.DpiX;
                float scaleFactorY = _defaultDpi / g.DpiY;

                g.ScaleTransform(scaleFactorX, scaleFactorY);
                g.Clear(Color.Transparent);

                Color colorGcode = Color.Gray;
                Pen penGcode = new Pen(colorGcode, 0.01f);

                // The brightest intensity sets the scale for every alpha. Max throws on an empty
                // list, so at least one parsed line is needed.
                int maxIntensity = (int)_previewLines.Max(p => p.intensity);
                int alpha = 255;
                var total = _previewLines.Count;
                var counter = 0;
                foreach (var item in _previewLines)
                {
                    // Each segment runs from the current point to the next one and takes the next
                    // point's colour and intensity. The last point is only an endpoint, and
                    // counter always equals the next point's index.
                    if (counter < total - 1)
                    {
                        var nextItem = _previewLines[++counter];
                        // Example: intensity 500 with a maximum of 1000 gives 255*500/1000 = 127.
                        alpha = CalculateAlpha((int)nextItem.intensity, maxIntensity);
                        // A colour whose alpha works out to 0 falls through to the grey branch, so
                        // zero-power moves are treated as laser-off travel.
                        if (nextItem.color == "red" && alpha != 0)
                        {
                            colorGcode = Color.Red;
                            penGcode.Color = Color.FromArgb(alpha, colorGcode.R, colorGcode.G, colorGcode.B);
                            if(_redEnabled)
                                g.DrawLine(penGcode, item.posX, item.posY, nextItem.posX, nextItem.posY);
                        } else if (nextItem.color == "purple" && alpha != 0)
                        {
                            colorGcode = Color.Purple;
                            penGcode.Color = Color.FromArgb(alpha, colorGcode.R, colorGcode.G, colorGcode.B);
                            if (_purpleEnabled)
                                g.DrawLine(penGcode, item.posX, item.posY, nextItem.posX, nextItem.posY);
                        }
                        else if (nextItem.color == "blue" && alpha != 0)
                        {
                            // "blue" points are drawn in black, matching the black swatch beside
                            // Preenchimento.
                            colorGcode = Color.Black;
                            penGcode.Color = Color.FromArgb(alpha, colorGcode.R, colorGcode.G, colorGcode.B);
                            if (_blueEnabled)
                                g.DrawLine(penGcode, item.posX, item.posY, nextItem.posX, nextItem.posY);
                        }
                        else
                        {
                            colorGcode = Color.Gray;
                            // Grey is 255 alpha times 0.3, which gives 76, no matter what
                            // intensity the point has.
                            penGcode.Color = Color.FromArgb((int)(colorGcode.A * 0.3f), colorGcode.R, colorGcode.G, colorGcode.B);
                            if(_greyEnabled)
                                g.DrawLine(penGcode, item.posX, item.posY, nextItem.posX, nextItem.posY);
                        }
                    }
                }
                // The pen is disposed by hand here; the Graphics object is released by the using
                // block.
                penGcode.Dispose();
            }
        }

        private int CalculateAlpha(int intensity, int maxIntensity)
        {
            try
            {
                // Integer arithmetic: the multiply happens before the divide so fractions are not
                // lost to zero early. A maxIntensity of 0 throws DivideByZeroException, which the
                // catch turns into 0, sending every segment to the grey branch.
                return (int)(255 * intensity / maxIntensity);
            }
            catch
            {
                return 0;
            }
        }

        private void btnZoomWholeArea_Click(object sender, EventArgs e)
        {
            diagramControl1.FitToPage();
        }

        private void btnZoomDesenho_Click(object sender, EventArgs e)
        {
            diagramControl1.FitToItems(diagramControl1.Items);
        }

        private void checkButtons_CheckedChanged(object sender, EventArgs e)
        {
            // All four flags are re-read on any box change, so the handler is shared by the four
            // check boxes.
            _redEnabled = chkCorte.Checked;
            _purpleEnabled = chkContorno.Checked;
            _blueEnabled = chkPreenchimento.Checked;
            _greyEnabled = chkLaserDesligado.Checked;
            _bmpGenerated = false;
            progressPanel1.Visible = true;
            // The drawing runs on a pool thread. The continuation runs whether or not the drawing
            // succeeded, and it hands UpdateUI to the main form's thread, which hides the progress
            // panel.
            Task.Factory.StartNew(() => UpdateDiagramControl()).ContinueWith((result) =>
            {
                MethodInvoker inv = () => UpdateUI();
                Program.fMain.Invoke(inv);
            });

        }

        private void UpdateUI()
        {
            try
            {
                progressPanel1.Visible = false;
                // Bounds skip grey travel points, so the object size covers only the marked
                // layers.
                float maxX = _previewLines.Where(p => p.color != "grey").Max(p => p.posX);
                float minX = _previewLines.Where(p => p.color != "grey").Min(p => p.posX);
                var larguraObjeto = maxX - minX;

                float maxY = _previewLines.Where(p => p.color != "grey").Max(p => p.posY);
                float minY = _previewLines.Where(p => p.color != "grey").Min(p => p.posY);
                var alturaObjeto = maxY - minY;

                lblLarguraObjeto.Text = "L: " + String.Format("{0:N2}", larguraObjeto) + " mm";
                lblAlturaObjeto.Text = "A: " + String.Format("{0:N2}", alturaObjeto) + " mm";

                // 0.26458332 mm per pixel is 25.4/96. Example: 2268 px gives 600.07, rounded to
                // 600 mm, and 1437 px gives 380 mm.
                float larguraAreaTotal = (float)Math.Round(_ws_width * 0.26458332F);
                float alturaAreaTotal = (float)Math.Round(_ws_height * 0.26458332F);

                lblLarguraAreaTotal.Text = "L: " + ((int)larguraAreaTotal).ToString() + " mm";
                lblAlturaAreaTotal.Text = "A: " + ((int)alturaAreaTotal).ToString() + " mm";

                lblEstimatedTime.Text = Program.EstimatedTime;

                // The drawing's millimetre bounds are compared with the work area in millimetres.
                lblAvisoForaArea.Visible = IsDrawingOutsideAreaLimits(minX, minY, maxX, maxY, larguraAreaTotal, alturaAreaTotal);

                // Atualiza informações do Due Spin
                UpdateDueSpinInfo();
            }
            catch { }
        }

        private void UpdateDueSpinInfo()
        {
            try
            {
                // Obtém a resolução configurada
                string resolution = TelraVik.DueConfiguration.Values.Resolution;
                string infoText;
                
                if (!string.IsNullOrEmpty(resolution))
                {
                    infoText = $"Resolução = {resolution}";
                }
                else
                {
                    infoText = "Resolução = não configurada";
                }

                // Adiciona informação do Due Spin se estiver ativo
                if (Program.EixoRotativo)
                {
                    infoText += "  |  Due Spin: ATIVO";
                    
                    // Obtém o diâmetro configurado
                    string diameterStr = TelraVik.DueConfiguration.Values.RotaryAxisDiameter;
                    // Without a parseable diameter, only a "not configured" note is added.
                    if (!string.IsNullOrEmpty(diameterStr) && float.TryParse(diameterStr, out float diameter))
                    {
                        // Example: a diameter of 50 gives a circumference of about 157.08 mm.
                        float circumference = (float)(Math.PI * diameter);
                        infoText += $"  |  Diâmetro = {diameter:N2} mm  |  Circunferência = {circumference:N2} mm";
                    }
                    else
                    {
                        infoText += "  |  Diâmetro não configurado";
                    }
                }

                lblAvisoSpin.Text = infoText;
            }
            catch (Exception)
            {
                // Any failure reading the configuration leaves a fixed error text in place of
                // partial information.
                lblAvisoSpin.Text = "Erro ao atualizar informações";
            }
        }

        private bool IsDrawingOutsideAreaLimits(float minL, float minA, float maxL, float maxA, float larguraAreaTotal, float alturaAreaTotal)
        {
            // Example: minL = -2 exceeds the area on the left; maxL = 610 against a 600 mm width
            // exceeds it on the right.
            bool larguraExcedida = minL < 0 || maxL > larguraAreaTotal;
            bool alturaExcedida = minA < 0 || maxA > alturaAreaTotal;

            return larguraExcedida || alturaExcedida;
        }

        private void DiagramControl1_CustomDrawBackground(object sender, CustomDrawBackgroundEventArgs e)
        {
            
        }

        private Bitmap MergedBitmaps(Bitmap overlay, Bitmap background)
        {
            // The canvas is cleared to the workspace colour, so areas left uncovered by the
            // background show that colour.
            var bmMerge = new Bitmap(background.Width, background.Height);
            var g = Graphics.FromImage(bmMerge);
            g.Clear(SystemColors.AppWorkspace);
            g.DrawImage(background, new Point(0, 0));

            // White pixels of overlay are made transparent in place, so the caller's bitmap
            // changes. The result takes background's size.
            overlay.MakeTransparent(Color.White);
            g.DrawImage(overlay, new Point(0, 0));

            return bmMerge;
        }

        private Image SetImageOpacity(Image image, float opacity)
        {
            try
            {
                
                Bitmap bmp = new Bitmap(image.Width, image.Height);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    System.Drawing.Imaging.ColorMatrix colormatrix = new System.Drawing.Imaging.ColorMatrix();
                    // Matrix33 scales each pixel's alpha. Example: opacity 0.5 turns alpha 200
                    // into 100, while colour channels stay as they are.
                    colormatrix.Matrix33 = opacity;
                    System.Drawing.Imaging.ImageAttributes imgAttribute = new System.Drawing.Imaging.ImageAttributes();
                    imgAttribute.SetColorMatrix(colormatrix, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                    g.DrawImage(image, new Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imgAttribute);
                }

                return bmp;

            } catch (Exception e)
            {
                // On failure the message is shown and the caller receives null instead of an
                // image.
                MessageBox.Show(e.Message);
                return null;
            }
        }

        private void EstimateTime()
        {
            var tempPath = Path.GetTempPath();
            var eltatoPath = Path.Combine(tempPath, "EltaToFiles");
            var gcodePath = Program.FileName + ".g";
            // Estimates the default temp file built from Program.FileName, not _gcodePath, and
            // stores the result where UpdateUI reads it.
            Program.EstimatedTime = Utils.Gcode.LocalEstimateTime(Path.Combine(eltatoPath, gcodePath));
        }

        private void frmWorkspace_Load(object sender, EventArgs e)
        {
            progressPanel1.Visible = true;
            lblPrintTime.Text = "";
            // The pass spinners and their label start hidden in the designer and appear once the
            // form loads.
            lblPasses.Visible = true;
            spinPassesCorte.Visible = true;
            spinPassesContorno.Visible = true;
            spinPassesPreenchimento.Visible = true;

            // The lines are parsed before Load returns, so a caller that opens the workspace and frames,
            // centres or replicates at once finds them. Drawing, estimating and label updates are
            // marshalled back through Program.fMain in that order.
            ParseGCode();
            // Each Invoke waits for the main form's thread to finish, so drawing completes before
            // estimating, and estimating before UpdateUI reads Program.EstimatedTime.
            Task.Run(() =>
            {
                MethodInvoker inv = () => UpdateDiagramControl();
                Program.fMain.Invoke(inv);
                inv = () => EstimateTime();
                Program.fMain.Invoke(inv);
                inv = () => UpdateUI();
                Program.fMain.Invoke(inv);
            });

            // The designer opens the form TopMost so it appears over the main window. It is then
            // released and only brought to the front, letting other windows cover it later.
            base.TopMost = false;
            this.BringToFront();
        }

        private void UpdatePos()
        {
            // Without a USB connection the last stored Program.FlowPosition is shown unchanged.
            if (TeldeNia.Services.FlowUsbConnection.UsbFound)
            {
                Program.FlowPosition.x = TeldeNia.Services.FlowUsbConnection.Core.WorkPosition.X;
                Program.FlowPosition.y = TeldeNia.Services.FlowUsbConnection.Core.WorkPosition.Y;
                Program.FlowPosition.z = TeldeNia.Services.FlowUsbConnection.Core.WorkPosition.Z;
            }

            // Position text uses one decimal, and any comma is replaced with a dot.
            var x = String.Format("{0:0.0}", Program.FlowPosition.x).Replace(',', '.');
            var y = String.Format("{0:0.0}", Program.FlowPosition.y).Replace(',', '.');
            var z = String.Format("{0:0.0}", Program.FlowPosition.z).Replace(',', '.');

            // 3.7795277 px per mm is 96/25.4. Example: x = 10 mm gives 37.8 px.
            float ax = Program.FlowPosition.x * 3.7795277f;
            float ay;

            // Trocar Y por Z quando EixoRotativo estiver ativo
            if (!Program.EixoRotativo)
            {
                ay = Program.FlowPosition.y * 3.7795277f;
                lblCurrentPos.Text = "x = " + x + ", y = " + y;
            }
            else
            {
                ay = Program.FlowPosition.z * 3.7795277f;
                lblCurrentPos.Text = "x = " + x + ", z = " + z;
            }

            var origin = new DevExpress.Utils.PointFloat(ax, -ay);
            // Refreshes the lock colour every tick, so a lock change made elsewhere shows up
            // within a second.
            UpdateMotorLockButtonColor();
        }

        private void UpdateBtnSelmeVio(string text, bool enabled)
        {
            btnSelmeVio.Text = text;
            btnSelmeVio.Enabled = enabled;
            // SelmeVio() branches on this text, so "SelmeVio!" must stay the exact start caption; any
            // other caption cancels.
            if (text == "SelmeVio!")
            {
                btnSelmeVio.ForeColor = Color.FromName("@Question");
            }
            else
            {
                btnSelmeVio.ForeColor = Color.FromName("@Critical");
            }
            // Upload from the menu follows the same enabled state as the start/cancel button.
            barBtnUpload.Enabled = enabled;
        }

        private void UpdateBtnPausePlay(bool paused, bool enabled)
        {
            btnPausePlay.Enabled = enabled;

            // Tag records the action the next click performs, and btnPausePlay_Click branches on
            // it. The designer leaves Tag null but the button disabled, and the timer sets Tag
            // here before it is enabled.
            if (paused)
            {
                btnPausePlay.Tag = "play";
                // Index 1 is the play icon and index 0 the pause icon, in the order they were
                // added to svgCollection.
                btnPausePlay.ImageOptions.ImageIndex = 1;
                btnPausePlay.ForeColor = Color.LightSteelBlue;
            } else
            {
                btnPausePlay.Tag = "pause";
                btnPausePlay.ImageOptions.ImageIndex = 0;
                btnPausePlay.ForeColor = Color.SandyBrown;
            }
        }

        private void UpdateButtonsState(bool enabled)
        {
            btnSetaInicio.Enabled = enabled;
            btnTravaLiberaMotores.Enabled = enabled;
            btnCentralizar.Enabled = enabled;
            btnFrame.Enabled = enabled;
        }

        private void UpdateState()
        {
            lblFlowState.Text = Program.FlowState;
            // The state text drives the buttons. "Trabalhando", any "Sensores..." state and
            // "Pausado" allow only cancel and pause/play. "Operacional" allows starting, and any
            // other text disables SelmeVio!.
            if (Program.FlowState == "Trabalhando" || Program.FlowState.StartsWith("Sensores"))
            {
                UpdateBtnSelmeVio("Cancelar", true);
                UpdateBtnPausePlay(false, true);
                UpdateButtonsState(false);

                // lblFlowState sits over the progress bar. It shows the state text until progress
                // starts, then hides so the bar is visible.
                if(Program.PrintProgress == 0)
                {
                    lblFlowState.Visible = true;
                } else
                {
                    lblFlowState.Visible = false;
                }

                pbWork.EditValue = Program.PrintProgress;


            }
            else if (Program.FlowState == "Operacional")
            {
                UpdateBtnSelmeVio("SelmeVio!", true);
                UpdateBtnPausePlay(false, false);
                UpdateButtonsState(true);
                lblFlowState.Visible = true;
                pbWork.EditValue = 0;
            }
            else if(Program.FlowState == "Pausado")
            {
                UpdateBtnSelmeVio("Cancelar", true);
                UpdateBtnPausePlay(true, true);
                UpdateButtonsState(false);

                if (Program.PrintProgress == 0)
                {
                    lblFlowState.Visible = true;
                }
                else
                {
                    lblFlowState.Visible = false;
                }

                pbWork.EditValue = Program.PrintProgress;

            }
            else
            {
                // Unknown states, such as no connection, disable start, pause and the motion
                // buttons alike.
                UpdateBtnSelmeVio("SelmeVio!", false);
                UpdateBtnPausePlay(false, false);
                UpdateButtonsState(false);
                lblFlowState.Visible = true;
                pbWork.EditValue = 0;
            }
        }

        private void timerCurrentPos_Tick(object sender, EventArgs e)
        {
            // Runs every 1000 ms while the form is open: position first, then state.
            UpdatePos();
            UpdateState();
        }

        private void btnSelmeVio_Click(object sender, EventArgs e)
        {
            SelmeVio();
        }
        
        public void SelmeVio()
        {
            // The spinners limit each pass count to 1–99.
            int passesCorte = (int)spinPassesCorte.Value;
            int passesContorno = (int)spinPassesContorno.Value;
            int passesPreenchimento = (int)spinPassesPreenchimento.Value;
            bool runAfterUpload = true;

            if (btnSelmeVio.Text == "SelmeVio!")
            {
                // Only the three marking layers count; the grey flag does not affect what is sent.
                if (!_redEnabled || !_purpleEnabled || !_blueEnabled)
                {
                    if(!_redEnabled && !_purpleEnabled && !_blueEnabled)
                    {
                        XtraMessageBox.Show(text: $"Não foi selecionada nenhuma camada de corte, contorno ou preenchimento.", caption: "Aviso", buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Warning);
                    } else
                    {
                        // A partial layer choice goes through a separate form that receives the
                        // flags and pass counts. Any copy of that form already open is closed
                        // first, so only one is shown.
                        Utils.General.CloseFormIfOpen("frmWorkspaceSelectedLayers");
                        var formSelectedLayers = new frmWorkspaceSelectedLayers(_gcodePath, _redEnabled, _purpleEnabled, _blueEnabled, passesCorte, passesContorno, passesPreenchimento);
                        formSelectedLayers.Show();
                    }
                } else if(GCodePostProcessing.ProcessGCode(_redEnabled, _purpleEnabled, _blueEnabled, passesCorte, passesContorno, passesPreenchimento))
                {
                    Utils.File.UploadAndRunFileUsbOrWebAsync(_gcodePath, runAfterUpload, "");
                }
                
            }
            else
            {
                // Any caption other than "SelmeVio!" means a job is running or paused, so the
                // click cancels it.
                Services.EltaToApiEsp32.CancelPrint();
            }
        }

        private void UpdateBtnFrame(bool enable)
        {
            // The progress panel is shown while the button is disabled and hidden again when it is
            // enabled.
            if (enable)
            {
                btnFrame.Enabled = true;
                progressPanel1.Visible = false;
            }
            else
            {
                btnFrame.Enabled = false;
                progressPanel1.Visible = true;
            }
        }

        private async void btnFrame_Click(object sender, EventArgs e)
        {
            UpdateBtnFrame(false);
            _ = Frame();
            UpdateBtnFrame(true);
        }

        public async Task Frame()
        {
            float maxX = _previewLines.Where(p => p.color != "grey").Max(p => p.posX);
            float minX = _previewLines.Where(p => p.color != "grey").Min(p => p.posX);
            float maxY = _previewLines.Where(p => p.color != "grey").Max(p => p.posY);
            float minY = _previewLines.Where(p => p.color != "grey").Min(p => p.posY);

            // Overscanning is applied only when the configuration allows it.
            float overscanning = 0;
            if (TelraVik.DueConfiguration.Values.DefaulLimitOverscanning)
            {
                overscanning = (float)(TelraVik.DueConfiguration.Values.Overscanning);
            }

            // Overscan widens X on both sides only. Example: X from 10 to 110 with 5 mm of
            // overscan frames 5 to 115, with Y unchanged. The order is minX, minY, maxX, maxY.
            float[] area = { minX - overscanning, minY, maxX + overscanning, maxY };

            var result = Services.EltaToApiEsp32.Frame(area, false);

            // A null result is treated as the art lying outside the machine's coordinates.
            if (result == null)
            {
                XtraMessageBox.Show(text: $" Erro ao gerar frame, arte fora das coordenadas!", caption: "Aviso", buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Warning);
            }
        }

        private void btnReplicar_Click(object sender, EventArgs e)
        {
            Replicar();
        }

        public void Replicar()
        {
            float maxX = _previewLines.Where(p => p.color != "grey").Max(p => p.posX);
            float minX = _previewLines.Where(p => p.color != "grey").Min(p => p.posX);
            float maxY = _previewLines.Where(p => p.color != "grey").Max(p => p.posY);
            float minY = _previewLines.Where(p => p.color != "grey").Min(p => p.posY);

            var f = new frmWorkspaceReplicateTile();
            f.Show();
        }

        private void btnCentralizar_Click(object sender, EventArgs e)
        {
            Centralizar();
        }

        public void Centralizar()
        {
            float maxX = _previewLines.Where(p => p.color != "grey").Max(p => p.posX);
            float minX = _previewLines.Where(p => p.color != "grey").Min(p => p.posX);
            float maxY = _previewLines.Where(p => p.color != "grey").Max(p => p.posY);
            float minY = _previewLines.Where(p => p.color != "grey").Min(p => p.posY);
            // Centre of the marked bounds. Example: X 10..110 and Y 20..60 give x = 60 and y = 40,
            // which is negated to -40 before moving.
            var x = (minX + maxX) / 2;
            var y = (minY + maxY) / 2;
            y = -y;

            if (Program.EixoRotativo)
            {
                // On the rotary axis the vertical centre is sent as the third coordinate, with the
                // second left at 0.
                Services.EltaToApiEsp32.MoveAbsolutePosition(x, 0, y, false);
            }
            else
            {
                Services.EltaToApiEsp32.MoveAbsolutePosition(x, y, 0, false);
            }
        }

        private void frmWorkspace_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The bitmap and the parsed lines are released when the form closes. The canvas may
            // still reference the image it was given.
            if (_bmp != null)
                _bmp.Dispose();
            _previewLines.Clear();
        }

        private void btnRadialMenu_Click(object sender, EventArgs e)
        {
            Program.fMain.OpenRadialMenu();
        }

        private void btnMenu_Click(object sender, EventArgs e)
        {
            // Shows the G-code menu at the cursor's screen position.
            popupMenu1.ShowPopup(MousePosition);
        }

        private void barBtnCarregar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "G-Ccode files (*.g,*.gcode)|*.g;*.gcode|All files (*.*)|*.*";
                openFileDialog.Title = "Carregar G-Code";
                openFileDialog.RestoreDirectory = true;
                if (openFileDialog.ShowDialog() == DialogResult.OK && openFileDialog.FileName != "")
                {
                    string sourcePath = openFileDialog.FileName;
                    string targetPath = _gcodePath;
                    // Overwrites the workspace file in place. This form then closes, and a new
                    // workspace is opened on the main form's thread.
                    File.Copy(sourcePath, targetPath, true);

                    MethodInvoker inv = () => {
                        this.Close();
                        Utils.Gcode.OpenGcodeFileInWorkspace("", true);
                    };
                    Program.fMain.Invoke(inv);
                }
            }
        }

        private void barBtnSalvar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The new form is created before any open copy is closed by name, so the copy being
            // closed is the old one.
            var frmSave = new frmWorkspaceSaveGcode(_gcodePath, _redEnabled, _purpleEnabled, _blueEnabled);
            Utils.General.CloseFormIfOpen("frmWorkspaceSaveGcode");
            frmSave.Show();
        }

        private void btnSetaInicio_Click(object sender, EventArgs e)
        {
            Services.EltaToApiEsp32.SetaInicio();
        }

        private void btnPausePlay_Click(object sender, EventArgs e)
        {
            // Tag is either "pause" or "play", set by UpdateBtnPausePlay. Program.UserPaused
            // records that the pause came from the user.
            if(btnPausePlay.Tag.ToString() == "pause")
            {
                Program.UserPaused = true;
                Services.EltaToApiEsp32.PausePrint();
            } else if(btnPausePlay.Tag.ToString() == "play")
            {
                Program.UserPaused = false;
                Services.EltaToApiEsp32.Resume();
            }
        }

        private void diagramControl1_CustomDrawItem(object sender, CustomDrawItemEventArgs e)
        {
        }

        private void DrawBmpOnCanvas()
        {
            // Nothing is shown until UpdateDiagramControl has produced a bitmap.
            if (_bmp == null)
            {
                return;
            }

            // The field is passed by reference to the helper. Invoke runs the update on the main
            // form's thread and waits for it to finish.
            MethodInvoker inv = () => Utils.Diagram.ViewImageInDiagram(_bmp, ref diagramControl1, true);
            Program.fMain.Invoke(inv);
        }

        private void barBtnUpload_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var formOpen = new frmFileName();
            // The dialog is modal, so its FileName is read only after it closes.
            formOpen.ShowDialog();
            Utils.File.UploadFileUsbOrWebAsync(_gcodePath, formOpen.FileName);
        }

        private void btnTravaLiberaMotores_Click(object sender, EventArgs e)
        {
            // This flips the shared TelraVik.MotorsLocked rather than this form's field, so every
            // window sees one lock state.
            _motorsLocked = !TelraVik.MotorsLocked;
            // After the lock command, a 0.1 jog forward and back is sent, for a net displacement
            // of zero.
            Services.EltaToApiEsp32.MotorsLockUnlock(_motorsLocked, false);
            Services.EltaToApiEsp32.SendJogCommand(0.1f, 0.1f, false);
            Services.EltaToApiEsp32.SendJogCommand(-0.1f, -0.1f, false);
            // The shared state is stored only after the commands have been sent.
            TelraVik.MotorsLocked = _motorsLocked;
            UpdateMotorLockButtonColor();
        }

        private void UpdateMotorLockButtonColor()
        {
            var color = TeldeNia.Globals.TelraVik.MotorsLocked ? Color.DeepSkyBlue : Color.LightGray;
            btnTravaLiberaMotores.ForeColor = color;
            // The colour is set both directly and through Appearance, with UseForeColor switched
            // on so the skin does not override it.
            btnTravaLiberaMotores.Appearance.ForeColor = color;
            btnTravaLiberaMotores.Appearance.Options.UseForeColor = true;
        }
    }
}
