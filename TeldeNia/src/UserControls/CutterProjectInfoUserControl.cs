/*
 * Shows one portal project to the cutter. The constructor starts a fetch by id, and that fetch
 * fills the labels, thumbnails and button visibility. Buying asks for confirmation, calls the
 * portal, then reports errors or fetches again. Downloading uses the file from the last fetched
 * project.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TeldeNia.Dtos;
using TeldeNia.Services;
using TeldeNia.Utils;

namespace TeldeNia.UserControls
{
    /// <summary>
    /// A portal project as the cutter sees it: purchase and download.
    /// </summary>
    public partial class CutterProjectInfoUserControl : XtraUserControl
    {
        private readonly int projectId;
        /// <summary>
        /// Set by each fetch and read by both click handlers; the buttons start hidden and only a
        /// fetch makes one visible, so a handler never runs before this is set.
        /// </summary>
        private Project project;

        public CutterProjectInfoUserControl(int projectId)
        {
            InitializeComponent();
            this.projectId = projectId;
            labelPrice.ForeColor = Program.PortalPrimaryColor;
            labelPremium.ForeColor = Program.PortalPrimaryColor;
            // Not awaited: the fields are filled in when the portal answers.
            FetchProjectInfo();
        }

        private async void FetchProjectInfo()
        {
            project = await PortalApi.GetProject(projectId);

            labelProjectName.Text = project.name;
            labelAuthor.Text = "Por " + project.designerUser?.name;
            labelPrice.Text = project.formattedPrice;
            labelPreviousPrice.Text = project.previousPrice;
            labelPremium.Visible = project.premium;
            labelShortDescription.Text = project.shortDescription;
            labelLongDescription.Text = project.longDescription;
            // Each list is joined with a comma and space, e.g. categories A and B give
            // "Categorias: A, B".
            labelCategories.Text = "Categorias: " + string.Join(", ", project.categories);
            labelMaterials.Text = "Recomendado para: " + string.Join(", ", project.materials);

            // The portal sends the file only to whoever bought the project.
            buttonBuy.Visible = !project.bought;
            // The two buttons share one spot, and because bought and not-bought exclude each
            // other, at most one is visible.
            buttonDownload.Visible = project.bought && project.projectFile != null;

            // Cleared first so the fetch after a purchase replaces the thumbnails instead of
            // adding a second set.
            flowPanelImages.Controls.Clear();
            // The first image fills the main box; with no images the main box is left as it was.
            if (project.images.Count > 0)
                pictureBoxMain.LoadAsync(project.images[0].url);
            foreach (Dtos.Image image in project.images)
            {
                PictureBox pictureBox = new RoundedPictureBox(25)
                {
                    Width = 80,
                    Height = 80,
                    SizeMode = PictureBoxSizeMode.StretchImage,
                    Cursor = Cursors.Hand
                };
                pictureBox.LoadAsync(image.url);
                // Each iteration has its own pictureBox, so a click copies that thumbnail's loaded
                // image into the main box.
                pictureBox.Click += (o, e) => { pictureBoxMain.Image = pictureBox.Image; };
                flowPanelImages.Controls.Add(pictureBox);
            }
        }

        private async void buttonBuy_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show($"Deseja comprar o projeto {project.name} por {project.formattedPrice}?", "Comprar projeto",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            DefaultResponse response = await PortalApi.BuyProject(project.id);

            // A list of errors takes precedence over a single error; e.g. errors A and B show as
            // "A.", a blank line, then "B". Only a response with neither counts as a purchase.
            if (response.errorsArray != null)
                XtraMessageBox.Show(string.Join(".\n\n", response.errorsArray), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else if (response.error != null)
                XtraMessageBox.Show(response.error, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                XtraMessageBox.Show("Projeto comprado com sucesso", "Comprado com sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Fetches it again to receive the file of the bought project.
                FetchProjectInfo();
            }
        }

        private async void buttonDownload_Click(object sender, EventArgs e)
        {
            await DownloadFileHandler.DownloadFileAsync(project.projectFile.url, project.projectFile.path);
        }
    }
}
