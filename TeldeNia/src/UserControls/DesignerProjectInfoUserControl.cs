/*
 * Shows one portal project fetched by id. The constructor builds the layout, then starts an async
 * fetch. When a project arrives, it is kept in the `project` field and SetFields fills the labels,
 * category tags, material rows and image thumbnails. Clicking a thumbnail copies its picture into
 * the main picture box. The download and edit handlers read the same `project` field: download
 * fetches the project file, and edit passes the project to IfrmPortalDesigner.
 */
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using TeldeNia.Dtos;
using TeldeNia.Interfaces;
using TeldeNia.Services;
using TeldeNia.Utils;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TeldeNia.UserControls
{
    public partial class DesignerProjectInfoUserControl : XtraUserControl
    {

        /// <summary>
        /// Stays null until FetchProjectInfo gets a non-null result, and the click handlers can run
        /// before that.
        /// </summary>
        private Project project = null;
        private readonly IfrmPortalDesigner IfrmPortalDesigner = null;
        public DesignerProjectInfoUserControl(int projectId, IfrmPortalDesigner IfrmPortalDesigner)
        {
            InitializeComponent();
            this.IfrmPortalDesigner = IfrmPortalDesigner;
            // FetchProjectInfo is async void, so the constructor does not wait for it; the colour
            // settings below run before the project arrives.
            FetchProjectInfo(projectId);

            labelPrice.ForeColor = Program.PortalPrimaryColor;
            labelPreviousPrice.ForeColor = Color.DarkGray;
        }

        private async void FetchProjectInfo(int projectId)
        {
            Project project = await PortalApi.GetProject(projectId);
            // When GetProject returns null, nothing is filled and `project` keeps its previous
            // value.
            if (project != null)
            {
                this.project = project;
                SetFields();
            }
        }

        /// <summary>
        /// Requires `project` to be set; it dereferences designerUser, categories, materials and
        /// images without null checks.
        /// </summary>
        private void SetFields()
        {
            labelProjectName.Text = project.name;
            labelShortDescription.Text = project.shortDescription;
            labelLongDescription.Text = project.longDescription;
            labelAuthor.Text = project.designerUser.name;
            // Both price strings are shown exactly as received; no formatting happens here.
            labelPrice.Text = project.formattedPrice;
            labelPreviousPrice.Text = project.previousPrice;

            SetCategories();
            SetMaterials();
            FetchImages();
        }

        private void SetCategories()
        {
            // Tags are only added, never cleared, so calling this twice would show every category
            // twice; alpha 180 of 255 lets the dark background partly show through the light
            // primary colour.
            foreach (ProjectCategory category in project.categories)
            {
                flowPanelCategories.Controls.Add(new Label()
                {
                    Text = category.name,
                    ForeColor = ForeColor = Program.PortalDarkPrimaryColor,
                    TextAlign = ContentAlignment.MiddleCenter,
                    BackColor = Color.FromArgb(180, Program.PortalLightPrimaryColor)
                });
            }
        }

        private void SetMaterials()
        {
            foreach (Material material in project.materials)
            {
                // Each material becomes one row with a check icon; horizontal autosize widens the
                // row to fit its text inside the top-down flow panel.
                LabelControl label = new LabelControl()
                {
                    Text = "Recomendado para " + material.name,
                    ForeColor = Program.PortalPrimaryColor,
                    ImageAlignToText = ImageAlignToText.LeftCenter,
                    IndentBetweenImageAndText = 10,
                    AutoSizeMode = LabelAutoSizeMode.Horizontal
                };

                label.ImageOptions.Alignment = ContentAlignment.MiddleLeft;
                // The icon is read from resources as raw bytes and parsed again for every
                // material.
                using (var CheckIconStream = new MemoryStream((byte[])Properties.Resources.ResourceManager.GetObject("check_icon_blue")))
                {

                    label.ImageOptions.SvgImage = SvgImage.FromStream(CheckIconStream);
                }
                label.ImageOptions.SvgImageColorizationMode = SvgImageColorizationMode.CommonPalette;

                flowPanelMaterials.Controls.Add(label);
            }
        }

        private void FetchImages()
        {
            // With no images, both the main picture and the thumbnail strip stay empty.
            if (project.images.Count > 0)
            {
                // Index 0 is the default main picture and also the first thumbnail, because the
                // loop below starts at index 0.
                pictureBoxMain.LoadAsync(project.images[0].url);

                foreach (Dtos.Image image in project.images)
                {

                    PictureBox pictureBox = new RoundedPictureBox(25)
                    {
                        Width = 100,
                        Height = 100,
                        SizeMode = PictureBoxSizeMode.StretchImage,
                        Cursor = Cursors.Hand
                    };


                    pictureBox.LoadAsync(image.url);
                    // Each iteration declares its own pictureBox, so every handler copies its own
                    // thumbnail's Image, as it stands at click time.
                    pictureBox.Click += (object o, EventArgs e) =>
                    {
                        pictureBoxMain.Image = pictureBox.Image;
                    };

                    flowPanelImages.Controls.Add(pictureBox);
                }
            }
        }

        private void panelDetails_Paint(object sender, PaintEventArgs e)
        {
            // The rectangle is 5 pixels smaller in each dimension, e.g. a 380×282 panel gets a
            // 375×277 border.
            ControlPaint.DrawBorder(e.Graphics, new Rectangle(0, 0, panelDetails.Width - 5, panelDetails.Height - 5), Program.PortalPrimaryColor, ButtonBorderStyle.Solid);
        }

        private async void pictureBoxDownload_Click(object sender, EventArgs e)
        {
            // Before the project arrives, or for a project without a file, there is nothing to
            // download.
            if (project?.projectFile == null) return;
            await DownloadFileHandler.DownloadFileAsync(project.projectFile.url, project.projectFile.path);
        }

        private void buttonEditProject_Click(object sender, EventArgs e)
        {
            // Passes `project` as it stands, which is null if the fetch has not completed.
            IfrmPortalDesigner.OnClickEditProjectButton(project);
        }
    }
}
