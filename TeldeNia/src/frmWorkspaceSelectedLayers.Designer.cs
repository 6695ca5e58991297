namespace TeldeNia
{
    partial class frmWorkspaceSelectedLayers
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitulo = new DevExpress.XtraEditors.LabelControl();
            this.lblCamadas = new DevExpress.XtraEditors.LabelControl();
            this.btnSelmeVio = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblTitulo.Appearance.Options.UseFont = true;
            this.lblTitulo.Location = new System.Drawing.Point(12, 12);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(260, 16);
            this.lblTitulo.TabIndex = 0;
            this.lblTitulo.Text = "Executar somente as camadas:";
            // 
            // lblCamadas
            // 
            this.lblCamadas.Location = new System.Drawing.Point(24, 36);
            this.lblCamadas.Name = "lblCamadas";
            this.lblCamadas.Size = new System.Drawing.Size(248, 48);
            this.lblCamadas.TabIndex = 1;
            this.lblCamadas.Text = "Corte: 1 passe(s)";
            // 
            // btnSelmeVio
            // 
            this.btnSelmeVio.Location = new System.Drawing.Point(96, 92);
            this.btnSelmeVio.Name = "btnSelmeVio";
            this.btnSelmeVio.Size = new System.Drawing.Size(85, 28);
            this.btnSelmeVio.TabIndex = 2;
            this.btnSelmeVio.Text = "SelmeVio!";
            this.btnSelmeVio.Click += new System.EventHandler(this.btnSelmeVio_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(187, 92);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(85, 28);
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // frmWorkspaceSelectedLayers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 132);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnSelmeVio);
            this.Controls.Add(this.lblCamadas);
            this.Controls.Add(this.lblTitulo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Image = global::TeldeNia.Properties.Resources.zalrirel_icon_small;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWorkspaceSelectedLayers";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Camadas selecionadas";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraEditors.LabelControl lblTitulo;
        private DevExpress.XtraEditors.LabelControl lblCamadas;
        private DevExpress.XtraEditors.SimpleButton btnSelmeVio;
        private DevExpress.XtraEditors.SimpleButton btnCancelar;
    }
}
