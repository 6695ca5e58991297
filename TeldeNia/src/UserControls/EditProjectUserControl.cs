/*
 * Edits an existing project: the constructor fills the inputs, tag panels and thumbnails from the
 * given Project, then starts two loads that fill the category and material pickers from PortalApi.
 * User edits build up in control state and in the fields below: chosen tags, streams for newly
 * picked images, existing images marked for deletion and an optional replacement project file.
 * Nothing is sent until the edit button is clicked. It posts the project with the added and
 * deleted images, then uploads the project file if one was picked. On success it clears the form
 * and passes the project id to IfrmPortalDesigner.
 */
using DevExpress.XtraEditors;
using TeldeNia.Dtos;
using TeldeNia.Interfaces;
using TeldeNia.Services;
using TeldeNia.UserControls;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Image = TeldeNia.Dtos.Image;

namespace TeldeNia.UserControls
{
  public partial class EditProjectUserControl : DevExpress.XtraEditors.XtraUserControl
  {
    /// <summary>
    /// Start as the project's own lists (see SetFields); the combo handlers append to them, and
    /// they are sent as the project's categories and materials.
    /// </summary>
    private List<ProjectCategory> selectedCategories;
    private List<Material> selectedMaterials;

    /// <summary>
    /// Images picked in this session; each holds a stream opened by the dialog that stays open
    /// until its thumbnail's X button or CleanFields disposes it.
    /// </summary>
    private readonly List<SelectedFile> addedImages = new List<SelectedFile>();
    /// <summary>
    /// Images already on the project that the user removed with their X button; passed to
    /// UpdateProject with the update.
    /// </summary>
    private readonly List<Image> deletedImages = new List<Image>();
    /// <summary>
    /// Null until the user picks a project file; when set, it is uploaded only after the update
    /// succeeds.
    /// </summary>
    private SelectedFile projectFile;

    private readonly Project project;
    private readonly IfrmPortalDesigner IfrmPortalDesigner;

    public EditProjectUserControl(Project project, IfrmPortalDesigner IfrmPortalDesigner)
    {
      InitializeComponent();
      this.project = project;
      this.IfrmPortalDesigner = IfrmPortalDesigner;
      // Init must run after InitializeComponent, since it writes into the designer-created
      // controls.
      Init();
    }

    /// <summary>
    /// Both fetches are async void, so each returns at its first await and the pickers are filled
    /// later, after SetFields has already shown the project's values.
    /// </summary>
    private void Init(){
      SetFields();
      FetchCategories();
      FetchMaterials();
    }

    private void SetFields(){
      this.textEditProjectName.Text = this.project.name;
      this.textEditShortDescription.Text = this.project.shortDescription;
      this.memoEditLongDescription.Text = this.project.longDescription;
      this.textEditPrice.Text = this.project.price.ToString();
      this.textEditSendFile.Text = this.project.projectFile.path;
      // Keeps the project's list references rather than copies; the initial tags' callbacks remove
      // from project.categories and project.materials, while tags added later remove from these
      // fields.
      this.selectedCategories = project.categories;
      this.selectedMaterials = project.materials;

      // One removable tag per existing category; the callback given to TagUserControl is what
      // drops the category from the list.
      foreach(ProjectCategory category in project.categories){
        this.flowLayoutCategories.Controls.Add(new TagUserControl(category.name, () => 
        { 
          this.project.categories.Remove(category);
        }));
      }

      foreach(Material material in project.materials){
        this.flowLayoutMaterials.Controls.Add(new TagUserControl(material.name, () => 
        { 
          this.project.materials.Remove(material);
        }));
      }

      foreach (Image image in project.images)
      {
        flowLayoutPanelImages.Controls.Add(GenerateImageControl(image));
      }
      

      // The progress panel is hidden once the form is filled; buttonEditProject_Click shows it
      // again only while saving.
      panLoadInfo.Visible = false;
    }

    private async void FetchCategories()
    {
      List<ProjectCategory> categories = await PortalApi.GetProjecCategories();

      // BeginUpdate defers the combo's refresh until EndUpdate, and the finally makes EndUpdate
      // run even if an Add throws, so the list is not left locked.
      DevExpress.XtraEditors.Controls.ComboBoxItemCollection coll = this.comboBoxEditCategories.Properties.Items;
      coll.BeginUpdate();
      try
      {
        categories.ForEach(delegate(ProjectCategory category)
        {
          coll.Add(category);
        });
      }
      finally
      {
        coll.EndUpdate();
      }
    }

    private async void FetchMaterials()
    {
      // Same pattern as FetchCategories, for the materials picker.
      List<Material> materials = await PortalApi.GetMaterials();
      
      DevExpress.XtraEditors.Controls.ComboBoxItemCollection coll = this.comboBoxEditMaterials.Properties.Items;
      coll.BeginUpdate();
      try
      {
        materials.ForEach(delegate(Material material)
        {
          coll.Add(material);
        });
      }
      finally
      {
        coll.EndUpdate();
      }
     
    }

    /// <summary>
    /// Resets the form after a successful save: clears inputs and tags, empties the selected lists
    /// in place, and disposes the streams of newly picked images before dropping them. projectFile
    /// and deletedImages are left as they are.
    /// </summary>
    private void CleanFields(){
      this.textEditProjectName.Text = "";
      this.textEditShortDescription.Text = "";
      this.memoEditLongDescription.Text = "";
      this.textEditPrice.Text = "";
      this.selectedCategories.Clear();
      this.flowLayoutCategories.Controls.Clear();
      this.flowLayoutMaterials.Controls.Clear();
      this.selectedMaterials.Clear();
      this.flowLayoutPanelImages.Controls.Clear();
      this.addedImages.ForEach(image => image.file.Dispose());
      this.addedImages.Clear();
      this.textEditSendFile.Text = "";
    }

    private void buttonSendImage_Click(object sender, EventArgs e)
    {
      XtraOpenFileDialog dialog = new DevExpress.XtraEditors.XtraOpenFileDialog();
      dialog.InitialDirectory = "c:\\";
      dialog.Filter =
              "Image Files (*.png, *.jpg, *.jpeg, *.webp) | *.png; *.jpg; *.jpeg; *.webp";
      dialog.RestoreDirectory = true;
      

      if (dialog.ShowDialog() == DialogResult.OK)
      {
        // OpenFile opens the chosen file as a stream kept in addedImages; the thumbnail itself
        // loads separately from the path.
        SelectedFile selectedFile = new SelectedFile(){
          file = dialog.OpenFile(),
          filename = dialog.FileName
        };

        addedImages.Add(selectedFile);

        PictureBox pc = new PictureBox();
        // Named from the count after adding, so the first pick is pictureBox1; after a removal, a
        // later pick can reuse a name.
        pc.Name = $"pictureBox{addedImages.Count}";
        pc.Size = new Size(90, 90);
        pc.SizeMode = PictureBoxSizeMode.StretchImage;

        SimpleButton deleteButton = new SimpleButton()
        {
          Text = "X",
          ForeColor = Color.FromArgb(255, 255, 255, 255),
          Width = 18,
          Height = 18,
          LookAndFeel = { UseDefaultLookAndFeel = false },
          Appearance =
          {
            BackColor = Color.FromArgb(255, 255, 61, 61),
          }
        };

        // Removing a new image drops it from addedImages, closes its stream and disposes the
        // thumbnail, which takes it out of the panel.
        deleteButton.Click += (object o, EventArgs ea) =>
        {
          addedImages.Remove(selectedFile);
          selectedFile.file.Dispose();
          pc.Dispose();
        };

        pc.Controls.Add(deleteButton);
        pc.LoadAsync(dialog.FileName);

        flowLayoutPanelImages.Controls.Add(pc);
      }
    }

    /// <summary>
    /// Clearing SelectedItem at the end fires this handler again; the null check makes that second
    /// call a no-op.
    /// </summary>
    private void comboBoxEditCategories_SelectedValueChanged(object sender, EventArgs e)
    {
      ProjectCategory category = (ProjectCategory) comboBoxEditCategories.SelectedItem;

      if(category == null){
        return;
      }

      // Duplicates are matched by name, not reference, because combo items come from a separate
      // fetch and are different objects from the project's own categories; e.g. picking "Design"
      // when a "Design" tag exists just resets the picker.
      foreach(ProjectCategory selectedCategory in this.selectedCategories){
        if(selectedCategory.name == category.name){
          comboBoxEditCategories.SelectedItem = null;
          return;
        }
      }

      this.selectedCategories.Add(category);

      this.flowLayoutCategories.Controls.Add(new TagUserControl(category.name, () => 
      { 
        this.selectedCategories.Remove(category);
      }));

      comboBoxEditCategories.SelectedItem = null;
    }

    private void comboBoxEditMaterials_SelectedValueChanged(object sender, EventArgs e)
    {
      // Mirrors the category handler: ignore null, skip names already chosen, otherwise add a tag
      // and reset the picker.
      Material material = (Material) comboBoxEditMaterials.SelectedItem;

      if(material == null){
        return;
      }

      foreach(Material selectedMaterial in this.selectedMaterials){
        if(selectedMaterial.name == material.name){
          comboBoxEditMaterials.SelectedItem = null;
          return;
        }
      }

      this.selectedMaterials.Add(material);

      this.flowLayoutMaterials.Controls.Add(new TagUserControl(material.name, () => 
      { 
        this.selectedMaterials.Remove(material);
      }));

      comboBoxEditMaterials.SelectedItem = null;
    }

    private async void buttonEditProject_Click(object sender, EventArgs e)
    {
      try
      {
        this.panLoadInfo.Visible = true;

        // Only these fields are sent; the price goes as the raw masked text in formattedPrice, and
        // the lists are the same objects the tags edit.
        Project updatedProject = new Project()
        {
          id = project.id,
          name = this.textEditProjectName.Text,
          shortDescription = this.textEditShortDescription.Text,
          longDescription = this.memoEditLongDescription.Text,
          formattedPrice = this.textEditPrice.Text,
          categories = this.selectedCategories,
          materials = this.selectedMaterials,
        };

        DefaultResponse response = await PortalApi.UpdateProject(updatedProject, addedImages, deletedImages);

        // A list of errors is checked first and shown as one message, e.g. ["a", "b"] becomes
        // "a.\n\nb"; any error stops before the file upload and leaves the form as edited.
        if(response.errorsArray != null){
          XtraMessageBox.Show(string.Join(".\n\n", response.errorsArray), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
        }

        if (response.error != null)
        {
          XtraMessageBox.Show(response.error, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
        }

        // A project file picked in this session replaces the project's file; its upload error is
        // shown like the save's.
        string fileError = projectFile != null ? (await PortalApi.UploadProjectFile(projectFile, project.id)).error : null;
        if (fileError != null)
        {
          XtraMessageBox.Show(fileError, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
        }

        XtraMessageBox.Show("Seu projeto foi alterado com sucesso", "Alterado com sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);

        // The form is cleared only after the update and any file upload succeed.
        this.CleanFields();
        this.IfrmPortalDesigner.OnSaveProject(project.id);

      }
      catch (Exception exc)
      {
        XtraMessageBox.Show(exc.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      finally
      {
        // Runs on every path, including the early returns after error messages, so the progress
        // panel is hidden again.
        this.panLoadInfo.Visible = false;
      }
    }

    /// <summary>
    /// Builds a thumbnail for an image already stored on the project, loaded from its URL, with an
    /// X button that marks it for deletion.
    /// </summary>
    private PictureBox GenerateImageControl(Image image)
    {
      PictureBox pc = new PictureBox()
      {
        Name = "pictureBox" + image.path,
        Size = new Size(90, 90),
        SizeMode = PictureBoxSizeMode.StretchImage
      };

      SimpleButton deleteButton = new SimpleButton()
      {
        Text = "X",
        ForeColor = Color.FromArgb(255, 255, 255, 255),
        Width = 18,
        Height = 18,
        LookAndFeel = { UseDefaultLookAndFeel = false },
        Appearance =
        {
          BackColor = Color.FromArgb(255, 255, 61, 61),
        }
      };

      deleteButton.Click += (object o, EventArgs ea) =>
      {
        // LoadAsync(image.url) sets ImageLocation, so comparing it with the URL finds this image's
        // box; each match is disposed and the image recorded in deletedImages.
        foreach (Control control in flowLayoutPanelImages.Controls)
        {
          if (control is PictureBox box && box.ImageLocation == image.url)
          {
            box.Dispose();
            deletedImages.Add(image);
          }
        }
      };

      pc.Controls.Add(deleteButton);
      pc.LoadAsync(image.url);
      return pc;
    }

    private void buttonSendProjectFile_Click(object sender, EventArgs e)
    {
      // No filter is set, so any file type can be chosen as the project file.
      XtraOpenFileDialog dialog = new DevExpress.XtraEditors.XtraOpenFileDialog();
      dialog.InitialDirectory = "c:\\";
      dialog.RestoreDirectory = true;

      if (dialog.ShowDialog() == DialogResult.OK)
      {
        // Closes the stream of an earlier pick before replacing it, so only the latest choice
        // stays open.
        this.projectFile?.file.Dispose();
        this.projectFile = new SelectedFile(){
          file = dialog.OpenFile(),
          filename = dialog.FileName
        };
    
        this.textEditSendFile.Text = dialog.FileName;

      }
    }
  }
}
