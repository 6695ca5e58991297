/*
 * Runs a form that builds a new project and submits it through PortalApi. The constructor starts
 * loading the category and material lists into two combo boxes. Picks from those boxes become
 * tags, chosen images become thumbnails with remove buttons, and one project file can be attached.
 * All of these choices live in four fields. The create button sends the text fields, both lists,
 * the images and the project file to PortalApi.CreateNewProject. CleanFields resets everything,
 * but only after a successful creation.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TeldeNia.Dtos;
using TeldeNia.Properties;
using TeldeNia.Services;

namespace TeldeNia.UserControls
{
    public partial class NewProjectUserControl : XtraUserControl
    {
        /// <summary>
        /// Each entry keeps the stream opened by the dialog. It stays open until its X button
        /// removes the entry or CleanFields runs, and the list keeps the order in which images were
        /// picked.
        /// </summary>
        private readonly List<SelectedFile> images = new List<SelectedFile>();
        /// <summary>
        /// Entries are unique by name, because the selection handler refuses a second pick with the
        /// same name; a tag's remove callback takes its entry out again.
        /// </summary>
        private readonly List<ProjectCategory> selectedCategories = new List<ProjectCategory>();
        private readonly List<Material> selectedMaterials = new List<Material>();
        /// <summary>
        /// Stays null until a project file is picked; picking again replaces it, and clearing the
        /// form after a creation makes it null again.
        /// </summary>
        private SelectedFile projectFile;

        public NewProjectUserControl()
        {
            InitializeComponent();
            // Turning on AutoScroll and then hiding the horizontal bar leaves the form able to
            // scroll only vertically.
            AutoScroll = true;
            this.HorizontalScroll.Visible = false;
            Init();
        }

        /// <summary>
        /// Both fetches start without waiting for each other, and each combo box fills whenever its
        /// own call completes.
        /// </summary>
        private void Init()
        {
            FetchCategories();
            FetchMaterials();
        }

        private async void FetchCategories()
        {
            var categories = await PortalApi.GetProjecCategories();

            var coll = comboBoxEditCategories.Properties.Items;
            // Wrapping the adds in BeginUpdate/EndUpdate refreshes the list once. The finally
            // block makes sure EndUpdate still runs if an add throws.
            coll.BeginUpdate();
            try
            {
                categories.ForEach(category => { coll.Add(category); });
            }
            finally
            {
                coll.EndUpdate();
            }
        }

        private async void FetchMaterials()
        {
            var materials = await PortalApi.GetMaterials();

            var coll = comboBoxEditMaterials.Properties.Items;
            coll.BeginUpdate();
            try
            {
                materials.ForEach(material => { coll.Add(material); });
            }
            finally
            {
                coll.EndUpdate();
            }
        }

        /// <summary>
        /// Streams are disposed before their lists are cleared, so no file stays open once the form
        /// is reset.
        /// </summary>
        private void CleanFields()
        {
            textEditProjectName.Text = "";
            textEditShortDescription.Text = "";
            memoEditLongDescription.Text = "";
            textEditPrice.Text = "";
            selectedCategories.Clear();
            // The tag controls are cleared directly, without their callbacks, so the two lists are
            // emptied explicitly in the next lines.
            flowLayoutCategories.Controls.Clear();
            flowLayoutMaterials.Controls.Clear();
            selectedMaterials.Clear();
            // Disposing each picture box also takes it out of the panel.
            while (flowLayoutPanelImages.Controls.Count > 0) flowLayoutPanelImages.Controls[0].Dispose();
            images.ForEach(image => image.file.Dispose());
            images.Clear();
            projectFile?.file.Dispose();
            projectFile = null;
            textEditSendFile.Text = "";
        }

        private void buttonSendImage_Click(object sender, EventArgs e)
        {
            var openFileDialog = new XtraOpenFileDialog
            {
                InitialDirectory = @"c:\",
                Filter = @"Image Files (*.png, *.jpg, *.jpeg, *.webp) | *.png; *.jpg; *.jpeg; *.webp",
                RestoreDirectory = true
            };
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // OpenFile opens a stream here, and that stream is the object later passed to
                // CreateNewProject.
                var selectedFile = new SelectedFile
                {
                    file = openFileDialog.OpenFile(),
                    filename = openFileDialog.FileName
                };

                images.Add(selectedFile);

                // The name uses the count after the add, so the third image picked gets the name
                // pictureBox3.
                var pc = new PictureBox
                {
                    Name = $@"pictureBox{images.Count}",
                    Size = new Size(90, 90),
                    SizeMode = PictureBoxSizeMode.StretchImage
                };

                var button = new SimpleButton
                {
                    Text = @"X",
                    ForeColor = Color.FromArgb(255, 255, 255, 255),
                    Width = 18,
                    Height = 18
                };

                button.LookAndFeel.UseDefaultLookAndFeel = false;
                button.Appearance.BackColor = Color.FromArgb(255, 255, 61, 61);

                // The lambda captures this selectedFile and this pc, so each X removes only its
                // own image. Disposing pc also takes it, and the button inside it, out of the
                // panel.
                button.Click += (o, ea) =>
                {
                    images.Remove(selectedFile);
                    selectedFile.file.Dispose();
                    pc.Dispose();
                };

                pc.Controls.Add(button);
                // The thumbnail loads from the path, separately from the stream held in
                // selectedFile.
                pc.LoadAsync(openFileDialog.FileName);
                flowLayoutPanelImages.Controls.Add(pc);
            }
        }

        private void comboBoxEditCategories_SelectedValueChanged(object sender, EventArgs e)
        {
            // The selection is reset to null after every pick, which lets the same item be chosen
            // again later. The event that reset raises ends at the null check.
            var category = (ProjectCategory)comboBoxEditCategories.SelectedItem;

            if (category == null) return;

            foreach (var c in selectedCategories)
                if (c.name == category.name)
                {
                    comboBoxEditCategories.SelectedItem = null;
                    return;
                }

            selectedCategories.Add(category);

            // The tag's callback only updates selectedCategories; the tag itself is shown in
            // flowLayoutCategories.
            flowLayoutCategories.Controls.Add(new TagUserControl(category.name,
                () => { selectedCategories.Remove(category); }));

            comboBoxEditCategories.SelectedItem = null;
        }

        private void comboBoxEditMaterials_SelectedValueChanged(object sender, EventArgs e)
        {
            var material = (Material)comboBoxEditMaterials.SelectedItem;

            if (material == null) return;

            foreach (var c in selectedMaterials)
                if (c.name == material.name)
                {
                    comboBoxEditMaterials.SelectedItem = null;
                    return;
                }

            selectedMaterials.Add(material);

            flowLayoutMaterials.Controls.Add(new TagUserControl(material.name,
                () => { selectedMaterials.Remove(material); }));

            comboBoxEditMaterials.SelectedItem = null;
        }

        /// <summary>
        /// The progress panel is shown for the whole call and hidden in finally on every path.
        /// errorsArray wins over error; for example, ["A","B"] is shown as "A.\n\nB". The fields
        /// are kept on any failure so the user can correct them.
        /// </summary>
        private async void buttonNewProject_Click(object sender, EventArgs e)
        {
            try
            {
                panLoadInfo.Visible = true;

                var response = await PortalApi.CreateNewProject(new Project
                {
                    name = textEditProjectName.Text,
                    shortDescription = textEditShortDescription.Text,
                    longDescription = memoEditLongDescription.Text,
                    formattedPrice = textEditPrice.Text,
                    categories = selectedCategories,
                    materials = selectedMaterials
                }, images, projectFile);

                if (response.errorsArray != null)
                {
                    XtraMessageBox.Show(string.Join(".\n\n", response.errorsArray), "Erro", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                else if (response.error != null)
                {
                    XtraMessageBox.Show(response.error, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    XtraMessageBox.Show("Seu projeto foi criado com sucesso", "Criado com sucesso", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    CleanFields();
                }
            }
            catch (Exception exception)
            {
                XtraMessageBox.Show(exception.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                panLoadInfo.Visible = false;
            }
        }

        /// <summary>
        /// With no filter set, any file can be picked. Picking again disposes the previous stream
        /// first, and cancelling keeps the current file.
        /// </summary>
        private void buttonSendProjectFile_Click(object sender, EventArgs e)
        {
            var openFileDialog = new XtraOpenFileDialog
            {
                InitialDirectory = @"c:\",
                RestoreDirectory = true
            };
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                projectFile?.file.Dispose();
                projectFile = new SelectedFile
                {
                    file = openFileDialog.OpenFile(),
                    filename = openFileDialog.FileName
                };
                textEditSendFile.Text = openFileDialog.FileName;
            }
        }
    }
}
