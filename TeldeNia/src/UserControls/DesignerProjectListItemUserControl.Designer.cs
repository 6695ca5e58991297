namespace TeldeNia.UserControls
{
    partial class DesignerProjectListItemUserControl
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public DevExpress.XtraEditors.LabelControl lblTitle;
        private System.Windows.Forms.Label lblProjectLink;
        public DevExpress.XtraEditors.LabelControl lblDate;
        private Utils.RoundedPictureBox pictureBoxImage;
        private System.Windows.Forms.Label lblSituation;
        private System.Windows.Forms.Label labelShortDescription;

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
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblProjectLink = new System.Windows.Forms.Label();
            this.lblDate = new DevExpress.XtraEditors.LabelControl();
            this.pictureBoxImage = new TeldeNia.Utils.RoundedPictureBox(20);
            this.lblSituation = new System.Windows.Forms.Label();
            this.labelShortDescription = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImage)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.lblTitle.Appearance.Options.UseFont = true;
            this.lblTitle.Appearance.Options.UseForeColor = true;
            this.lblTitle.Appearance.Options.UseTextOptions = true;
            this.lblTitle.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTitle.Location = new System.Drawing.Point(154, 14);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(182, 20);
            this.lblTitle.TabIndex = 1;
            // 
            // lblProjectLink
            // 
            this.lblProjectLink.AutoSize = true;
            this.lblProjectLink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblProjectLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lblProjectLink.ForeColor = System.Drawing.Color.FromArgb(243, 146, 0);
            this.lblProjectLink.Location = new System.Drawing.Point(151, 128);
            this.lblProjectLink.Name = "lblProjectLink";
            this.lblProjectLink.Size = new System.Drawing.Size(58, 13);
            this.lblProjectLink.TabIndex = 39;
            this.lblProjectLink.Text = "Ver projeto";
            this.lblProjectLink.Click += new System.EventHandler(this.lblProjectLink_Click);
            // 
            // lblDate
            // 
            this.lblDate.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.lblDate.Appearance.Options.UseForeColor = true;
            this.lblDate.Location = new System.Drawing.Point(154, 112);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(0, 13);
            this.lblDate.TabIndex = 38;
            // 
            // pictureBoxImage
            // 
            this.pictureBoxImage.Location = new System.Drawing.Point(14, 14);
            this.pictureBoxImage.Name = "pictureBoxImage";
            this.pictureBoxImage.Size = new System.Drawing.Size(131, 127);
            this.pictureBoxImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxImage.TabIndex = 41;
            this.pictureBoxImage.TabStop = false;
            // 
            // lblSituation
            // 
            this.lblSituation.AutoSize = true;
            this.lblSituation.ForeColor = System.Drawing.Color.Silver;
            this.lblSituation.Location = new System.Drawing.Point(151, 96);
            this.lblSituation.Name = "lblSituation";
            this.lblSituation.Size = new System.Drawing.Size(0, 13);
            this.lblSituation.TabIndex = 42;
            // 
            // labelShortDescription
            // 
            this.labelShortDescription.AutoEllipsis = true;
            this.labelShortDescription.ForeColor = System.Drawing.Color.Silver;
            this.labelShortDescription.Location = new System.Drawing.Point(154, 41);
            this.labelShortDescription.Name = "labelShortDescription";
            this.labelShortDescription.Size = new System.Drawing.Size(182, 46);
            this.labelShortDescription.TabIndex = 43;
            // 
            // DesignerProjectListItemUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Controls.Add(this.labelShortDescription);
            this.Controls.Add(this.lblSituation);
            this.Controls.Add(this.pictureBoxImage);
            this.Controls.Add(this.lblProjectLink);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lblTitle);
            this.Name = "DesignerProjectListItemUserControl";
            this.Size = new System.Drawing.Size(350, 157);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
