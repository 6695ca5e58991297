/*
 * Lets the operator tune an image filter chain and a contour width range against a still photo,
 * and see the result at once. The constructor fills the controls from DalreRenV2's current filter
 * templates and configuration. On load, the form takes the last local image if the camera photo
 * file exists. Every control change writes a rebuilt template list and new width limits back into
 * DalreRenV2 and redraws the photo. These changes live only in memory until btnSalvar persists
 * them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Emgu.CV;
using Emgu.CV.Structure;
using TeldeNia.Vision;

namespace TeldeNia
{
    /// <summary>
    /// The camera in manual mode: the photo of the work area with the Smart Camera filters and the
    /// contours found; the Salvar button saves the filters and the widths. ListOfPathes holds the
    /// paths of the last trace.
    /// </summary>
    public partial class frmCamera : XtraForm
    {
        public static ArrayList ListOfPathes = new ArrayList();

        // Photo without filters
        private Image<Bgr, Byte> _Photo;
        /// <summary>
        /// Set while ShowValues writes into the controls, so that Values_Changed, if those writes
        /// raise it, returns early instead of rebuilding the templates from a half-filled form.
        /// </summary>
        private bool _Loading;

        public frmCamera()
        {
            InitializeComponent();
            // Runs before Load, so the controls already match the shared settings when the first
            // photo is drawn.
            ShowValues();
        }

        private void frmCamera_Load(object sender, EventArgs e)
        {
            // Without the photo file, _Photo stays null: RefreshPhoto then returns at once and the
            // picture stays empty until btnFoto captures one.
            if (_Photo == null && File.Exists(CameraApi.CameraPhotoPath))
                _Photo = DalreRenV2.GetLocalLastImage();
            RefreshPhoto();
        }

        // Shows in the controls the filters and the widths in use
        private void ShowValues()
        {
            _Loading = true;
            // Boxes for types missing from the list keep their designer state rather than being
            // cleared, and if a type appears twice the later entry's values win.
            foreach (var item in DalreRenV2.Filter.FilterTemplates)
            {
                switch (item.FilterType)
                {
                    case DalreRenFilterType.Brightness:
                        chkBrilho.Checked = true;
                        spinBrilhoAlfa.EditValue = item.Value1;
                        spinBrilhoBeta.EditValue = item.Value2;
                        break;
                    case DalreRenFilterType.Blur:
                        chkDesfoque.Checked = true;
                        spinDesfoqueLargura.EditValue = item.Value1;
                        spinDesfoqueAltura.EditValue = item.Value2;
                        break;
                    case DalreRenFilterType.Thresshold:
                        chkLimiar.Checked = true;
                        spinLimiar.EditValue = item.Value1;
                        spinLimiarMax.EditValue = item.Value2;
                        break;
                    case DalreRenFilterType.Dilate:
                        chkDilatar.Checked = true;
                        spinDilatar.EditValue = item.Value1;
                        break;
                    case DalreRenFilterType.Erode:
                        chkErodir.Checked = true;
                        spinErodir.EditValue = item.Value1;
                        break;
                }
            }
            spinLarguraMin.EditValue = DalreRenV2.Configuration.Values.MinWidth;
            spinLarguraMax.EditValue = DalreRenV2.Configuration.Values.MaxWidth;
            _Loading = false;
        }

        // The checked filters, in the order of DalreRenFilterType, take effect at once
        private void Values_Changed(object sender, EventArgs e)
        {
            if (_Loading) return;

            // A fresh list replaces FilterTemplates entirely, so an unchecked filter drops out.
            // Dilate and erode take a single value and pass 0 as the second.
            var templates = new List<DalreRenV2FilterTemplate>();
            if (chkBrilho.Checked)
                templates.Add(new DalreRenV2FilterTemplate(DalreRenFilterType.Brightness, (float)spinBrilhoAlfa.Value, (float)spinBrilhoBeta.Value));
            if (chkDesfoque.Checked)
                templates.Add(new DalreRenV2FilterTemplate(DalreRenFilterType.Blur, (float)spinDesfoqueLargura.Value, (float)spinDesfoqueAltura.Value));
            if (chkLimiar.Checked)
                templates.Add(new DalreRenV2FilterTemplate(DalreRenFilterType.Thresshold, (float)spinLimiar.Value, (float)spinLimiarMax.Value));
            if (chkDilatar.Checked)
                templates.Add(new DalreRenV2FilterTemplate(DalreRenFilterType.Dilate, (float)spinDilatar.Value, 0));
            if (chkErodir.Checked)
                templates.Add(new DalreRenV2FilterTemplate(DalreRenFilterType.Erode, (float)spinErodir.Value, 0));
            DalreRenV2.Filter.FilterTemplates = templates;
            // The casts truncate the spin values, so 12.7 becomes 12.
            DalreRenV2.Configuration.Values.MinWidth = (int)spinLarguraMin.Value;
            DalreRenV2.Configuration.Values.MaxWidth = (int)spinLarguraMax.Value;
            RefreshPhoto();
        }

        // Shows the filtered photo with the contours that the trace will use
        private void RefreshPhoto()
        {
            if (_Photo == null) return;
            // Filtering always starts from the unfiltered _Photo, so a refresh never stacks one
            // pass of filters on top of another.
            var image = DalreRenV2.ApplyFilter(_Photo).Convert<Bgr, Byte>();
            DalreRenV2.GetContourFromImage(image, true, DalreRenV2.Configuration.Values.MinWidth, DalreRenV2.Configuration.Values.MaxWidth, true);
            picPhoto.Image = image.ToBitmap();
        }

        private void btnFoto_Click(object sender, EventArgs e)
        {
            // The capture blocks the UI thread, and the cursor is restored before the null check
            // so the error path does not leave the wait cursor showing.
            Cursor = Cursors.WaitCursor;
            var image = DalreRenV2.GetImageDone();
            Cursor = Cursors.Default;
            if (image == null)
            {
                MessageBox.Show("Erro ao obter imagem, tente reiniciar a câmera.");
                return;
            }
            // On a failed capture this is skipped, and the previous photo stays on screen.
            _Photo = image;
            RefreshPhoto();
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            // Values_Changed has already applied the settings in memory, so this only writes the
            // filters and the configuration to storage.
            DalreRenV2.Filter.Save();
            DalreRenV2.Configuration.Save();
        }
    }
}
