namespace TeldeNia.UserControls
{
    partial class DesignerProjectInfoUserControl
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">verdadeiro se for necessário descartar os recursos gerenciados; caso contrário, falso.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DesignerProjectInfoUserControl));
            this.label2 = new System.Windows.Forms.Label();
            this.labelAuthor = new System.Windows.Forms.Label();
            this.panelDetails = new System.Windows.Forms.Panel();
            this.flowPanelMaterials = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBoxDownload = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.flowPanelCategories = new System.Windows.Forms.FlowLayoutPanel();
            this.labelProjectName = new System.Windows.Forms.Label();
            this.labelPrice = new System.Windows.Forms.Label();
            this.buttonEditProject = new System.Windows.Forms.Button();
            this.labelShortDescription = new System.Windows.Forms.Label();
            this.labelLongDescription = new System.Windows.Forms.Label();
            this.flowPanelImages = new System.Windows.Forms.FlowLayoutPanel();
            this.labelPreviousPrice = new System.Windows.Forms.Label();
            this.pictureBoxMain = new TeldeNia.Utils.RoundedPictureBox();
            this.panelDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDownload)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMain)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.label2.ForeColor = System.Drawing.Color.Silver;
            this.label2.Location = new System.Drawing.Point(442, 91);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "Criado por";
            // 
            // labelAuthor
            // 
            this.labelAuthor.AutoSize = true;
            this.labelAuthor.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.labelAuthor.ForeColor = System.Drawing.Color.Silver;
            this.labelAuthor.Location = new System.Drawing.Point(496, 91);
            this.labelAuthor.Name = "labelAuthor";
            this.labelAuthor.Size = new System.Drawing.Size(0, 12);
            this.labelAuthor.TabIndex = 9;
            // 
            // panelDetails
            // 
            this.panelDetails.Controls.Add(this.flowPanelMaterials);
            this.panelDetails.Controls.Add(this.pictureBoxDownload);
            this.panelDetails.Controls.Add(this.label5);
            this.panelDetails.Controls.Add(this.label4);
            this.panelDetails.ForeColor = System.Drawing.Color.Silver;
            this.panelDetails.Location = new System.Drawing.Point(444, 314);
            this.panelDetails.Name = "panelDetails";
            this.panelDetails.Size = new System.Drawing.Size(380, 282);
            this.panelDetails.TabIndex = 87;
            this.panelDetails.Paint += new System.Windows.Forms.PaintEventHandler(this.panelDetails_Paint);
            // 
            // flowPanelMaterials
            // 
            this.flowPanelMaterials.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowPanelMaterials.ForeColor = System.Drawing.Color.FromArgb(243, 146, 0);
            this.flowPanelMaterials.Location = new System.Drawing.Point(33, 50);
            this.flowPanelMaterials.Name = "flowPanelMaterials";
            this.flowPanelMaterials.Size = new System.Drawing.Size(197, 69);
            this.flowPanelMaterials.TabIndex = 12;
            // 
            // pictureBoxDownload
            // 
            this.pictureBoxDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxDownload.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDownload.Image")));
            this.pictureBoxDownload.Location = new System.Drawing.Point(33, 175);
            this.pictureBoxDownload.Name = "pictureBoxDownload";
            this.pictureBoxDownload.Size = new System.Drawing.Size(62, 68);
            this.pictureBoxDownload.TabIndex = 11;
            this.pictureBoxDownload.TabStop = false;
            this.pictureBoxDownload.Click += new System.EventHandler(this.pictureBoxDownload_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(29, 144);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 19);
            this.label5.TabIndex = 10;
            this.label5.Text = "Arquivos";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(29, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(171, 19);
            this.label4.TabIndex = 7;
            this.label4.Text = "Detalhes do projeto";
            // 
            // flowPanelCategories
            // 
            this.flowPanelCategories.Location = new System.Drawing.Point(444, 15);
            this.flowPanelCategories.Name = "flowPanelCategories";
            this.flowPanelCategories.Size = new System.Drawing.Size(380, 25);
            this.flowPanelCategories.TabIndex = 7;
            // 
            // labelProjectName
            // 
            this.labelProjectName.AutoSize = true;
            this.labelProjectName.Font = new System.Drawing.Font("Tahoma", 22F);
            this.labelProjectName.ForeColor = System.Drawing.Color.Silver;
            this.labelProjectName.Location = new System.Drawing.Point(438, 43);
            this.labelProjectName.Name = "labelProjectName";
            this.labelProjectName.Size = new System.Drawing.Size(0, 36);
            this.labelProjectName.TabIndex = 6;
            // 
            // labelPrice
            // 
            this.labelPrice.AutoSize = true;
            this.labelPrice.Font = new System.Drawing.Font("Tahoma", 24F);
            this.labelPrice.Location = new System.Drawing.Point(437, 204);
            this.labelPrice.Name = "labelPrice";
            this.labelPrice.Size = new System.Drawing.Size(54, 39);
            this.labelPrice.TabIndex = 11;
            this.labelPrice.Text = "R$";
            // 
            // buttonEditProject
            // 
            this.buttonEditProject.BackColor = System.Drawing.Color.FromArgb(243, 146, 0);
            this.buttonEditProject.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonEditProject.FlatAppearance.BorderSize = 0;
            this.buttonEditProject.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEditProject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.buttonEditProject.ForeColor = System.Drawing.Color.White;
            this.buttonEditProject.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonEditProject.Location = new System.Drawing.Point(444, 256);
            this.buttonEditProject.Margin = new System.Windows.Forms.Padding(3, 3, 10, 10);
            this.buttonEditProject.Name = "buttonEditProject";
            this.buttonEditProject.Size = new System.Drawing.Size(223, 28);
            this.buttonEditProject.TabIndex = 86;
            this.buttonEditProject.Text = "Editar projeto";
            this.buttonEditProject.UseVisualStyleBackColor = false;
            this.buttonEditProject.Click += new System.EventHandler(this.buttonEditProject_Click);
            // 
            // labelShortDescription
            // 
            this.labelShortDescription.ForeColor = System.Drawing.Color.Silver;
            this.labelShortDescription.Location = new System.Drawing.Point(441, 116);
            this.labelShortDescription.Name = "labelShortDescription";
            this.labelShortDescription.Size = new System.Drawing.Size(383, 54);
            this.labelShortDescription.TabIndex = 88;
          
            // 
            // labelLongDescription
            // 
            this.labelLongDescription.ForeColor = System.Drawing.Color.Silver;
            this.labelLongDescription.Location = new System.Drawing.Point(15, 515);
            this.labelLongDescription.Name = "labelLongDescription";
            this.labelLongDescription.Size = new System.Drawing.Size(384, 222);
            this.labelLongDescription.TabIndex = 89;
            // 
            // flowPanelImages
            // 
            this.flowPanelImages.AutoScroll = true;
            this.flowPanelImages.Location = new System.Drawing.Point(15, 369);
            this.flowPanelImages.Name = "flowPanelImages";
            this.flowPanelImages.Size = new System.Drawing.Size(394, 130);
            this.flowPanelImages.TabIndex = 90;
            this.flowPanelImages.WrapContents = false;
            // 
            // labelPreviousPrice
            // 
            this.labelPreviousPrice.AutoSize = true;
            this.labelPreviousPrice.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.labelPreviousPrice.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Strikeout);
            this.labelPreviousPrice.Location = new System.Drawing.Point(440, 180);
            this.labelPreviousPrice.Name = "labelPreviousPrice";
            this.labelPreviousPrice.Size = new System.Drawing.Size(0, 24);
            this.labelPreviousPrice.TabIndex = 93;
            this.labelPreviousPrice.UseWaitCursor = true;
            // 
            // pictureBoxMain
            // 
            this.pictureBoxMain.Location = new System.Drawing.Point(15, 15);
            this.pictureBoxMain.Name = "pictureBoxMain";
            this.pictureBoxMain.Size = new System.Drawing.Size(394, 342);
            this.pictureBoxMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxMain.TabIndex = 94;
            this.pictureBoxMain.TabStop = false;
            // 
            // DesignerProjectInfoUserControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.pictureBoxMain);
            this.Controls.Add(this.labelPreviousPrice);
            this.Controls.Add(this.flowPanelImages);
            this.Controls.Add(this.labelLongDescription);
            this.Controls.Add(this.labelShortDescription);
            this.Controls.Add(this.panelDetails);
            this.Controls.Add(this.buttonEditProject);
            this.Controls.Add(this.labelPrice);
            this.Controls.Add(this.labelAuthor);
            this.Controls.Add(this.flowPanelCategories);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelProjectName);
            this.MinimumSize = new System.Drawing.Size(932, 578);
            this.Name = "DesignerProjectInfoUserControl";
            this.Size = new System.Drawing.Size(932, 754);
            this.panelDetails.ResumeLayout(false);
            this.panelDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDownload)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelAuthor;
        private System.Windows.Forms.Panel panelDetails;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pictureBoxDownload;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.FlowLayoutPanel flowPanelCategories;
        private System.Windows.Forms.Label labelProjectName;
        private System.Windows.Forms.Label labelPrice;
        private System.Windows.Forms.Button buttonEditProject;
        private System.Windows.Forms.FlowLayoutPanel flowPanelMaterials;
        private System.Windows.Forms.Label labelShortDescription;
        private System.Windows.Forms.Label labelLongDescription;
        private System.Windows.Forms.FlowLayoutPanel flowPanelImages;
        private System.Windows.Forms.Label labelPreviousPrice;
        private Utils.RoundedPictureBox pictureBoxMain;
    }
}
