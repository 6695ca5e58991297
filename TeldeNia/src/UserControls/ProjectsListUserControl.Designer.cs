namespace TeldeNia.UserControls
{
    partial class ProjectsListUserControl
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
            this.labelTitle = new DevExpress.XtraEditors.LabelControl();
            this.labelEmpty = new DevExpress.XtraEditors.LabelControl();
            this.flowPanelProjects = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.labelTitle.Appearance.Options.UseFont = true;
            this.labelTitle.Appearance.Options.UseForeColor = true;
            this.labelTitle.Location = new System.Drawing.Point(12, 12);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(80, 19);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Explorar projetos";
            // 
            // labelEmpty
            // 
            this.labelEmpty.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.labelEmpty.Appearance.Options.UseForeColor = true;
            this.labelEmpty.Location = new System.Drawing.Point(15, 48);
            this.labelEmpty.Name = "labelEmpty";
            this.labelEmpty.Size = new System.Drawing.Size(139, 13);
            this.labelEmpty.TabIndex = 1;
            this.labelEmpty.Text = "Nenhum projeto encontrado.";
            this.labelEmpty.Visible = false;
            // 
            // flowPanelProjects
            // 
            this.flowPanelProjects.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.flowPanelProjects.AutoScroll = true;
            this.flowPanelProjects.Location = new System.Drawing.Point(12, 42);
            this.flowPanelProjects.Name = "flowPanelProjects";
            this.flowPanelProjects.Size = new System.Drawing.Size(908, 524);
            this.flowPanelProjects.TabIndex = 2;
            // 
            // ProjectsListUserControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelEmpty);
            this.Controls.Add(this.flowPanelProjects);
            this.Controls.Add(this.labelTitle);
            this.Name = "ProjectsListUserControl";
            this.Size = new System.Drawing.Size(932, 578);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelTitle;
        private DevExpress.XtraEditors.LabelControl labelEmpty;
        private System.Windows.Forms.FlowLayoutPanel flowPanelProjects;
    }
}
