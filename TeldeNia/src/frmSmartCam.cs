using System;
using System.Windows.Forms;
using TeldeNia.Services;
using TeldeNia.Vision;
using Emgu.CV;
using Emgu.CV.Structure;
using DueLaser;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Emgu.CV.CvEnum;
using DevExpress.XtraEditors;

namespace TeldeNia
{
    public partial class frmSmartCam : XtraForm
    {
        public frmSmartCam()
        {
            InitializeComponent();
            panWait.Caption = "Procurando câmera!";
        }


        private void btnCamera_Click(object sender, EventArgs e)
        {
            if (Globals.TelraVik.fCamera == null)
                Globals.TelraVik.fCamera = new frmCamera();
            Globals.TelraVik.fCamera.ShowDialog();
            this.Close();
        }

        private void frmSmartCam_Load(object sender, EventArgs e)
        {
            // The search starts only when no camera is known yet; the timer then polls
            // CameraFound.
            if (!CameraApi.CameraFound)
                CameraApi.SearchForCamera();
        }

        private void timCameraFound_Tick(object sender, EventArgs e)
        {
            panWait.Visible = !CameraApi.CameraFound;
        }

        private void btnSmartCut_Click(object sender, EventArgs e)
        {
            // Stopped during the scan because a tick would hide panWait whenever a camera is
            // found. Both branches below re-enable it, as does the continuation when a step fails.
            timCameraFound.Enabled = false;
            panWait.Caption = "Scaneando area de trabalho!";
            panWait.Visible = true;
            // Runs on a thread-pool thread, so every control change goes through Invoke.
            Task.Factory.StartNew(() =>
            {
                var image = DalreRenV2.GetImageDone();
                if (image != null)
                {
                    Invoke(new Action(() =>
                    {
                        panWait.Caption = "Processando imagem!";
                        panWait.Invalidate();
                    }));
                    image = DalreRenV2.ApplyFilter(image).Convert<Bgr, Byte>();
                    var contours = DalreRenV2.GetContourFromImage(image,true, DalreRenV2.Configuration.Values.MinWidth, DalreRenV2.Configuration.Values.MaxWidth, true);
                    // All-white canvas with the contours filled black, giving the tracer solid
                    // shapes on a white ground.
                    var mask = image.CopyBlank();
                    CvInvoke.BitwiseNot(mask, mask);
                    CvInvoke.FillPoly(mask, contours, new MCvScalar());
                     // The mask is resized to 550 by 250 mm through MilimeterToPX before tracing.
                     int pxWidth = DalreRenV2.MilimeterToPX(550);
                     int pxHeight = DalreRenV2.MilimeterToPX(250);
                    mask = mask.Resize(pxWidth, pxHeight, Inter.Area);
                    // Cleared first so paths from an earlier scan are not added to this one.
                    DueLaser.Trace.Clear();
                    frmCamera.ListOfPathes.Clear();
                    DueLaser.Trace.DueLaser_Trace(mask.ToBitmap(), frmCamera.ListOfPathes);
                    var svg = DueLaser.Trace.getSVG("DalreRen", 1, 100);
                    // SpecialFolderOption.Create makes the folder if it is missing. The SVG is
                    // deleted once conversion finishes; the G-code stays, as the upload to the
                    // machine reads it after ConvertSvgToGcode returns.
                    var svgPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create) + "\\temp.svg";
                    var gcodePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create) + "\\temp.g";
                    var file = new StreamWriter(svgPath);
                    file.WriteLine(svg);
                    file.Flush();
                    file.Close();
                    Invoke(new Action(() =>
                    {
                        panWait.Caption = "Gerando G-Code!";
                        panWait.Invalidate();
                    }));
                    // Reads the SVG at svgPath and writes G-code to gcodePath, with the same 1 and
                    // 100 passed to getSVG.
                    Utils.Gcode.ConvertSvgToGcode(svgPath, 1, 100, gcodePath, false, true);
                    Invoke(new Action(() =>
                    {
                        panWait.Caption = "Finalizado!";
                        panWait.Invalidate();
                    }));
                    File.Delete(svgPath);
                    Invoke(new Action(() =>
                    {
                        panWait.Visible = false;
                        timCameraFound.Enabled = true;
                    }));
                }
                else
                {
                    Invoke(new Action(() =>
                    {
                        panWait.Visible = false;
                        timCameraFound.Enabled = true;
                    }));
                    MessageBox.Show("Erro ao obter imagem, tente reiniciar a câmera.");
                }
            }).ContinueWith(t =>
            {
                // A step that throws, or an Invoke after the window closed, ends the scan here:
                // the panel and timer are restored while the window is open, and the error shown.
                if (!IsDisposed)
                {
                    panWait.Visible = false;
                    timCameraFound.Enabled = true;
                }
                MessageBox.Show("Erro ao escanear a área de trabalho: " + t.Exception.InnerException.Message);
            }, System.Threading.CancellationToken.None, TaskContinuationOptions.OnlyOnFaulted, TaskScheduler.FromCurrentSynchronizationContext());
        }
    }
}
