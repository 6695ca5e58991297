namespace TeldeNia.UserControls
{
  partial class EditProjectUserControl
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditProjectUserControl));
      this.textEditShortDescription = new DevExpress.XtraEditors.TextEdit();
      this.label12 = new System.Windows.Forms.Label();
      this.textEditProjectName = new DevExpress.XtraEditors.TextEdit();
      this.comboBoxEditMaterials = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxEditCategories = new DevExpress.XtraEditors.ComboBoxEdit();
      this.textEditPrice = new DevExpress.XtraEditors.TextEdit();
      this.label11 = new System.Windows.Forms.Label();
      this.label9 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.textEditSendFile = new DevExpress.XtraEditors.TextEdit();
      this.buttonEditProject = new System.Windows.Forms.Button();
      this.buttonSendProjectFile = new System.Windows.Forms.Button();
      this.memoEditLongDescription = new DevExpress.XtraEditors.MemoEdit();
      this.flowLayoutPanelImages = new System.Windows.Forms.FlowLayoutPanel();
      this.label13 = new System.Windows.Forms.Label();
      this.flowLayoutCategories = new System.Windows.Forms.FlowLayoutPanel();
      this.flowLayoutMaterials = new System.Windows.Forms.FlowLayoutPanel();
      this.panLoadInfo = new DevExpress.XtraWaitForm.ProgressPanel();
      this.buttonSendImage = new DevExpress.XtraEditors.SimpleButton();
      ((System.ComponentModel.ISupportInitialize)(this.textEditShortDescription.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditProjectName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMaterials.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditCategories.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditPrice.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditSendFile.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.memoEditLongDescription.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // textEditShortDescription
      // 
      resources.ApplyResources(this.textEditShortDescription, "textEditShortDescription");
      this.textEditShortDescription.Name = "textEditShortDescription";
      this.textEditShortDescription.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
      this.textEditShortDescription.Properties.Appearance.ForeColor = System.Drawing.Color.Silver;
      this.textEditShortDescription.Properties.Appearance.Options.UseBackColor = true;
      this.textEditShortDescription.Properties.Appearance.Options.UseForeColor = true;
      this.textEditShortDescription.Properties.AutoHeight = ((bool)(resources.GetObject("textEditShortDescription.Properties.AutoHeight")));
      this.textEditShortDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.textEditShortDescription.Properties.MaxLength = 150;
      // 
      // label12
      // 
      resources.ApplyResources(this.label12, "label12");
      this.label12.ForeColor = System.Drawing.Color.Silver;
      this.label12.Name = "label12";
      // 
      // textEditProjectName
      // 
      resources.ApplyResources(this.textEditProjectName, "textEditProjectName");
      this.textEditProjectName.Name = "textEditProjectName";
      this.textEditProjectName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
      this.textEditProjectName.Properties.Appearance.BorderColor = System.Drawing.Color.DimGray;
      this.textEditProjectName.Properties.Appearance.ForeColor = System.Drawing.Color.Silver;
      this.textEditProjectName.Properties.Appearance.Options.UseBackColor = true;
      this.textEditProjectName.Properties.Appearance.Options.UseBorderColor = true;
      this.textEditProjectName.Properties.Appearance.Options.UseForeColor = true;
      this.textEditProjectName.Properties.AutoHeight = ((bool)(resources.GetObject("textEditProjectName.Properties.AutoHeight")));
      this.textEditProjectName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      // 
      // comboBoxEditMaterials
      // 
      resources.ApplyResources(this.comboBoxEditMaterials, "comboBoxEditMaterials");
      this.comboBoxEditMaterials.Name = "comboBoxEditMaterials";
      this.comboBoxEditMaterials.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
      this.comboBoxEditMaterials.Properties.Appearance.Options.UseBackColor = true;
      this.comboBoxEditMaterials.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEditMaterials.Properties.AutoHeight")));
      this.comboBoxEditMaterials.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.comboBoxEditMaterials.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditMaterials.Properties.Buttons"))))});
      this.comboBoxEditMaterials.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEditMaterials.SelectedValueChanged += new System.EventHandler(this.comboBoxEditMaterials_SelectedValueChanged);
      // 
      // comboBoxEditCategories
      // 
      resources.ApplyResources(this.comboBoxEditCategories, "comboBoxEditCategories");
      this.comboBoxEditCategories.Name = "comboBoxEditCategories";
      this.comboBoxEditCategories.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
      this.comboBoxEditCategories.Properties.Appearance.Options.UseBackColor = true;
      this.comboBoxEditCategories.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEditCategories.Properties.AutoHeight")));
      this.comboBoxEditCategories.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.comboBoxEditCategories.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditCategories.Properties.Buttons"))))});
      this.comboBoxEditCategories.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEditCategories.SelectedValueChanged += new System.EventHandler(this.comboBoxEditCategories_SelectedValueChanged);
      // 
      // textEditPrice
      // 
      resources.ApplyResources(this.textEditPrice, "textEditPrice");
      this.textEditPrice.Name = "textEditPrice";
      this.textEditPrice.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
      this.textEditPrice.Properties.Appearance.BorderColor = System.Drawing.Color.DimGray;
      this.textEditPrice.Properties.Appearance.ForeColor = System.Drawing.Color.Silver;
      this.textEditPrice.Properties.Appearance.Options.UseBackColor = true;
      this.textEditPrice.Properties.Appearance.Options.UseBorderColor = true;
      this.textEditPrice.Properties.Appearance.Options.UseForeColor = true;
      this.textEditPrice.Properties.AutoHeight = ((bool)(resources.GetObject("textEditPrice.Properties.AutoHeight")));
      this.textEditPrice.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.textEditPrice.Properties.Mask.EditMask = resources.GetString("textEditPrice.Properties.Mask.EditMask");
      this.textEditPrice.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditPrice.Properties.Mask.MaskType")));
      // 
      // label11
      // 
      resources.ApplyResources(this.label11, "label11");
      this.label11.ForeColor = System.Drawing.Color.Silver;
      this.label11.Name = "label11";
      // 
      // label9
      // 
      resources.ApplyResources(this.label9, "label9");
      this.label9.ForeColor = System.Drawing.Color.Silver;
      this.label9.Name = "label9";
      // 
      // label6
      // 
      resources.ApplyResources(this.label6, "label6");
      this.label6.ForeColor = System.Drawing.Color.Silver;
      this.label6.Name = "label6";
      // 
      // label5
      // 
      resources.ApplyResources(this.label5, "label5");
      this.label5.ForeColor = System.Drawing.Color.Silver;
      this.label5.Name = "label5";
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.ForeColor = System.Drawing.Color.Silver;
      this.label4.Name = "label4";
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.ForeColor = System.Drawing.Color.Silver;
      this.label3.Name = "label3";
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.ForeColor = System.Drawing.Color.Silver;
      this.label2.Name = "label2";
      // 
      // textEditSendFile
      // 
      resources.ApplyResources(this.textEditSendFile, "textEditSendFile");
      this.textEditSendFile.Name = "textEditSendFile";
      this.textEditSendFile.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
      this.textEditSendFile.Properties.Appearance.BorderColor = System.Drawing.Color.DimGray;
      this.textEditSendFile.Properties.Appearance.ForeColor = System.Drawing.Color.Silver;
      this.textEditSendFile.Properties.Appearance.Options.UseBackColor = true;
      this.textEditSendFile.Properties.Appearance.Options.UseBorderColor = true;
      this.textEditSendFile.Properties.Appearance.Options.UseForeColor = true;
      this.textEditSendFile.Properties.AutoHeight = ((bool)(resources.GetObject("textEditSendFile.Properties.AutoHeight")));
      this.textEditSendFile.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      // 
      // buttonEditProject
      // 
      this.buttonEditProject.BackColor = System.Drawing.Color.FromArgb(243, 146, 0);
      this.buttonEditProject.FlatAppearance.BorderSize = 0;
      resources.ApplyResources(this.buttonEditProject, "buttonEditProject");
      this.buttonEditProject.ForeColor = System.Drawing.Color.White;
      this.buttonEditProject.Name = "buttonEditProject";
      this.buttonEditProject.UseVisualStyleBackColor = false;
      this.buttonEditProject.Click += new System.EventHandler(this.buttonEditProject_Click);
      // 
      // buttonSendProjectFile
      // 
      this.buttonSendProjectFile.BackColor = System.Drawing.Color.FromArgb(150, 150, 150);
      this.buttonSendProjectFile.FlatAppearance.BorderSize = 0;
      resources.ApplyResources(this.buttonSendProjectFile, "buttonSendProjectFile");
      this.buttonSendProjectFile.ForeColor = System.Drawing.Color.White;
      this.buttonSendProjectFile.Name = "buttonSendProjectFile";
      this.buttonSendProjectFile.UseVisualStyleBackColor = false;
      this.buttonSendProjectFile.Click += new System.EventHandler(this.buttonSendProjectFile_Click);
      // 
      // memoEditLongDescription
      // 
      resources.ApplyResources(this.memoEditLongDescription, "memoEditLongDescription");
      this.memoEditLongDescription.Name = "memoEditLongDescription";
      this.memoEditLongDescription.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
      this.memoEditLongDescription.Properties.Appearance.ForeColor = System.Drawing.Color.Silver;
      this.memoEditLongDescription.Properties.Appearance.Options.UseBackColor = true;
      this.memoEditLongDescription.Properties.Appearance.Options.UseForeColor = true;
      this.memoEditLongDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      // 
      // flowLayoutPanelImages
      // 
      this.flowLayoutPanelImages.AllowDrop = true;
      resources.ApplyResources(this.flowLayoutPanelImages, "flowLayoutPanelImages");
      this.flowLayoutPanelImages.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
      this.flowLayoutPanelImages.Name = "flowLayoutPanelImages";
      // 
      // label13
      // 
      resources.ApplyResources(this.label13, "label13");
      this.label13.ForeColor = System.Drawing.Color.Silver;
      this.label13.Name = "label13";
      // 
      // flowLayoutCategories
      // 
      resources.ApplyResources(this.flowLayoutCategories, "flowLayoutCategories");
      this.flowLayoutCategories.Name = "flowLayoutCategories";
      // 
      // flowLayoutMaterials
      // 
      resources.ApplyResources(this.flowLayoutMaterials, "flowLayoutMaterials");
      this.flowLayoutMaterials.Name = "flowLayoutMaterials";
      // 
      // panLoadInfo
      // 
      resources.ApplyResources(this.panLoadInfo, "panLoadInfo");
      this.panLoadInfo.AnimationToTextDistance = 15;
      this.panLoadInfo.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.panLoadInfo.Appearance.ForeColor = System.Drawing.Color.Silver;
      this.panLoadInfo.Appearance.Options.UseBackColor = true;
      this.panLoadInfo.Appearance.Options.UseForeColor = true;
      this.panLoadInfo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.panLoadInfo.Name = "panLoadInfo";
      // 
      // buttonSendImage
      // 
      this.buttonSendImage.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.buttonSendImage.Appearance.Options.UseBackColor = true;
      this.buttonSendImage.ImageOptions.Image = global::TeldeNia.Properties.Resources.add_button;
      this.buttonSendImage.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
      resources.ApplyResources(this.buttonSendImage, "buttonSendImage");
      this.buttonSendImage.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
      this.buttonSendImage.LookAndFeel.UseDefaultLookAndFeel = false;
      this.buttonSendImage.Name = "buttonSendImage";
      this.buttonSendImage.Click += new System.EventHandler(this.buttonSendImage_Click);
      // 
      // EditProjectUserControl
      // 
      this.Appearance.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
      this.Appearance.Options.UseBackColor = true;
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.buttonSendImage);
      this.Controls.Add(this.panLoadInfo);
      this.Controls.Add(this.flowLayoutMaterials);
      this.Controls.Add(this.flowLayoutCategories);
      this.Controls.Add(this.label13);
      this.Controls.Add(this.flowLayoutPanelImages);
      this.Controls.Add(this.textEditShortDescription);
      this.Controls.Add(this.label12);
      this.Controls.Add(this.textEditProjectName);
      this.Controls.Add(this.comboBoxEditMaterials);
      this.Controls.Add(this.comboBoxEditCategories);
      this.Controls.Add(this.textEditPrice);
      this.Controls.Add(this.label11);
      this.Controls.Add(this.label9);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.textEditSendFile);
      this.Controls.Add(this.buttonEditProject);
      this.Controls.Add(this.buttonSendProjectFile);
      this.Controls.Add(this.memoEditLongDescription);
      this.Name = "EditProjectUserControl";
      ((System.ComponentModel.ISupportInitialize)(this.textEditShortDescription.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditProjectName.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMaterials.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditCategories.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditPrice.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditSendFile.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.memoEditLongDescription.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private DevExpress.XtraEditors.MemoEdit memoEditLongDescription;
    private System.Windows.Forms.Button buttonSendProjectFile;
    private System.Windows.Forms.Button buttonEditProject;
    private System.Windows.Forms.Label label2;
    private DevExpress.XtraEditors.TextEdit textEditSendFile;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label3;
    private DevExpress.XtraEditors.TextEdit textEditPrice;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditMaterials;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditCategories;
    private DevExpress.XtraEditors.TextEdit textEditProjectName;
    private System.Windows.Forms.Label label12;
    private DevExpress.XtraEditors.TextEdit textEditShortDescription;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelImages;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutCategories;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutMaterials;
    private DevExpress.XtraWaitForm.ProgressPanel panLoadInfo;
    private DevExpress.XtraEditors.SimpleButton buttonSendImage;
  }
}
