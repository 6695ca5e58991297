namespace TeldeNia.UserControls
{
    partial class CutterProjectInfoUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise,
        /// false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelProjectName = new System.Windows.Forms.Label();
            this.labelAuthor = new System.Windows.Forms.Label();
            this.pictureBoxMain = new TeldeNia.Utils.RoundedPictureBox();
            this.flowPanelImages = new System.Windows.Forms.FlowLayoutPanel();
            this.labelPrice = new System.Windows.Forms.Label();
            this.labelPreviousPrice = new System.Windows.Forms.Label();
            this.labelPremium = new System.Windows.Forms.Label();
            this.labelShortDescription = new System.Windows.Forms.Label();
            this.labelLongDescription = new System.Windows.Forms.Label();
            this.labelCategories = new System.Windows.Forms.Label();
            this.labelMaterials = new System.Windows.Forms.Label();
            this.buttonBuy = new System.Windows.Forms.Button();
            this.buttonDownload = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMain)).BeginInit();
            this.SuspendLayout();
            // 
            // labelProjectName
            // 
            this.labelProjectName.AutoSize = true;
            this.labelProjectName.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.labelProjectName.ForeColor = System.Drawing.Color.Silver;
            this.labelProjectName.Location = new System.Drawing.Point(20, 15);
            this.labelProjectName.Name = "labelProjectName";
            this.labelProjectName.Size = new System.Drawing.Size(0, 23);
            this.labelProjectName.TabIndex = 0;
            // 
            // labelAuthor
            // 
            this.labelAuthor.AutoSize = true;
            this.labelAuthor.ForeColor = System.Drawing.Color.Silver;
            this.labelAuthor.Location = new System.Drawing.Point(22, 45);
            this.labelAuthor.Name = "labelAuthor";
            this.labelAuthor.Size = new System.Drawing.Size(0, 13);
            this.labelAuthor.TabIndex = 1;
            // 
            // pictureBoxMain
            // 
            this.pictureBoxMain.Location = new System.Drawing.Point(20, 70);
            this.pictureBoxMain.Name = "pictureBoxMain";
            this.pictureBoxMain.Size = new System.Drawing.Size(300, 300);
            this.pictureBoxMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxMain.TabIndex = 2;
            this.pictureBoxMain.TabStop = false;
            // 
            // flowPanelImages
            // 
            this.flowPanelImages.AutoScroll = true;
            this.flowPanelImages.Location = new System.Drawing.Point(20, 380);
            this.flowPanelImages.Name = "flowPanelImages";
            this.flowPanelImages.Size = new System.Drawing.Size(300, 180);
            this.flowPanelImages.TabIndex = 3;
            // 
            // labelPrice
            // 
            this.labelPrice.AutoSize = true;
            this.labelPrice.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.labelPrice.Location = new System.Drawing.Point(340, 70);
            this.labelPrice.Name = "labelPrice";
            this.labelPrice.Size = new System.Drawing.Size(0, 23);
            this.labelPrice.TabIndex = 4;
            // 
            // labelPreviousPrice
            // 
            this.labelPreviousPrice.AutoSize = true;
            this.labelPreviousPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Strikeout);
            this.labelPreviousPrice.ForeColor = System.Drawing.Color.DarkGray;
            this.labelPreviousPrice.Location = new System.Drawing.Point(342, 100);
            this.labelPreviousPrice.Name = "labelPreviousPrice";
            this.labelPreviousPrice.Size = new System.Drawing.Size(0, 13);
            this.labelPreviousPrice.TabIndex = 5;
            // 
            // labelPremium
            // 
            this.labelPremium.AutoSize = true;
            this.labelPremium.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelPremium.Location = new System.Drawing.Point(342, 120);
            this.labelPremium.Name = "labelPremium";
            this.labelPremium.Size = new System.Drawing.Size(56, 13);
            this.labelPremium.TabIndex = 6;
            this.labelPremium.Text = "PREMIUM";
            this.labelPremium.Visible = false;
            // 
            // labelShortDescription
            // 
            this.labelShortDescription.ForeColor = System.Drawing.Color.Silver;
            this.labelShortDescription.Location = new System.Drawing.Point(340, 145);
            this.labelShortDescription.Name = "labelShortDescription";
            this.labelShortDescription.Size = new System.Drawing.Size(560, 40);
            this.labelShortDescription.TabIndex = 7;
            // 
            // labelLongDescription
            // 
            this.labelLongDescription.ForeColor = System.Drawing.Color.Silver;
            this.labelLongDescription.Location = new System.Drawing.Point(340, 190);
            this.labelLongDescription.Name = "labelLongDescription";
            this.labelLongDescription.Size = new System.Drawing.Size(560, 110);
            this.labelLongDescription.TabIndex = 8;
            // 
            // labelCategories
            // 
            this.labelCategories.AutoSize = true;
            this.labelCategories.ForeColor = System.Drawing.Color.Silver;
            this.labelCategories.Location = new System.Drawing.Point(340, 310);
            this.labelCategories.Name = "labelCategories";
            this.labelCategories.Size = new System.Drawing.Size(0, 13);
            this.labelCategories.TabIndex = 9;
            // 
            // labelMaterials
            // 
            this.labelMaterials.AutoSize = true;
            this.labelMaterials.ForeColor = System.Drawing.Color.Silver;
            this.labelMaterials.Location = new System.Drawing.Point(340, 332);
            this.labelMaterials.Name = "labelMaterials";
            this.labelMaterials.Size = new System.Drawing.Size(0, 13);
            this.labelMaterials.TabIndex = 10;
            // 
            // buttonBuy
            // 
            this.buttonBuy.BackColor = System.Drawing.Color.FromArgb(243, 146, 0);
            this.buttonBuy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonBuy.FlatAppearance.BorderSize = 0;
            this.buttonBuy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBuy.ForeColor = System.Drawing.Color.White;
            this.buttonBuy.Location = new System.Drawing.Point(340, 365);
            this.buttonBuy.Name = "buttonBuy";
            this.buttonBuy.Size = new System.Drawing.Size(160, 36);
            this.buttonBuy.TabIndex = 11;
            this.buttonBuy.Text = "Comprar";
            this.buttonBuy.UseVisualStyleBackColor = false;
            this.buttonBuy.Visible = false;
            this.buttonBuy.Click += new System.EventHandler(this.buttonBuy_Click);
            // 
            // buttonDownload
            // 
            this.buttonDownload.BackColor = System.Drawing.Color.FromArgb(243, 146, 0);
            this.buttonDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonDownload.FlatAppearance.BorderSize = 0;
            this.buttonDownload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDownload.ForeColor = System.Drawing.Color.White;
            this.buttonDownload.Location = new System.Drawing.Point(340, 365);
            this.buttonDownload.Name = "buttonDownload";
            this.buttonDownload.Size = new System.Drawing.Size(160, 36);
            this.buttonDownload.TabIndex = 12;
            this.buttonDownload.Text = "Baixar projeto";
            this.buttonDownload.UseVisualStyleBackColor = false;
            this.buttonDownload.Visible = false;
            this.buttonDownload.Click += new System.EventHandler(this.buttonDownload_Click);
            // 
            // CutterProjectInfoUserControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.buttonDownload);
            this.Controls.Add(this.buttonBuy);
            this.Controls.Add(this.labelMaterials);
            this.Controls.Add(this.labelCategories);
            this.Controls.Add(this.labelLongDescription);
            this.Controls.Add(this.labelShortDescription);
            this.Controls.Add(this.labelPremium);
            this.Controls.Add(this.labelPreviousPrice);
            this.Controls.Add(this.labelPrice);
            this.Controls.Add(this.flowPanelImages);
            this.Controls.Add(this.pictureBoxMain);
            this.Controls.Add(this.labelAuthor);
            this.Controls.Add(this.labelProjectName);
            this.Name = "CutterProjectInfoUserControl";
            this.Size = new System.Drawing.Size(932, 578);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelProjectName;
        private System.Windows.Forms.Label labelAuthor;
        private Utils.RoundedPictureBox pictureBoxMain;
        private System.Windows.Forms.FlowLayoutPanel flowPanelImages;
        private System.Windows.Forms.Label labelPrice;
        private System.Windows.Forms.Label labelPreviousPrice;
        private System.Windows.Forms.Label labelPremium;
        private System.Windows.Forms.Label labelShortDescription;
        private System.Windows.Forms.Label labelLongDescription;
        private System.Windows.Forms.Label labelCategories;
        private System.Windows.Forms.Label labelMaterials;
        private System.Windows.Forms.Button buttonBuy;
        private System.Windows.Forms.Button buttonDownload;
    }
}
