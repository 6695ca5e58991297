namespace TeldeNia
{
    partial class frmWifiConfig
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnAplicar = new DevExpress.XtraEditors.SimpleButton();
            this.txtPsk = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblWifi = new DevExpress.XtraEditors.LabelControl();
            this.lblCameraImg = new DevExpress.XtraEditors.LabelControl();
            this.lblDir = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtPsk.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(14, 39);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(41, 16);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "Senha:";
            // 
            // btnAplicar
            // 
            this.btnAplicar.AllowFocus = false;
            this.btnAplicar.Location = new System.Drawing.Point(310, 60);
            this.btnAplicar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAplicar.Name = "btnAplicar";
            this.btnAplicar.Size = new System.Drawing.Size(113, 28);
            this.btnAplicar.TabIndex = 4;
            this.btnAplicar.Text = "Aplicar";
            this.btnAplicar.Click += new System.EventHandler(this.btnAplicar_Click);
            // 
            // txtPsk
            // 
            this.txtPsk.Location = new System.Drawing.Point(14, 63);
            this.txtPsk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPsk.Name = "txtPsk";
            this.txtPsk.Properties.UseSystemPasswordChar = true;
            this.txtPsk.Size = new System.Drawing.Size(289, 22);
            this.txtPsk.TabIndex = 5;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(14, 15);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(68, 16);
            this.labelControl2.TabIndex = 6;
            this.labelControl2.Text = "Rede Wi-Fi:";
            // 
            // lblWifi
            // 
            this.lblWifi.Location = new System.Drawing.Point(86, 15);
            this.lblWifi.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblWifi.Name = "lblWifi";
            this.lblWifi.Size = new System.Drawing.Size(35, 16);
            this.lblWifi.TabIndex = 7;
            this.lblWifi.Text = "lblWifi";
            // 
            // lblCameraImg
            // 
            this.lblCameraImg.ImageOptions.SvgImage = global::TeldeNia.Properties.Resources.electronics_photo1;
            this.lblCameraImg.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.lblCameraImg.Location = new System.Drawing.Point(338, 19);
            this.lblCameraImg.Name = "lblCameraImg";
            this.lblCameraImg.Size = new System.Drawing.Size(25, 25);
            this.lblCameraImg.TabIndex = 8;
            // 
            // lblDir
            // 
            this.lblDir.Location = new System.Drawing.Point(369, 26);
            this.lblDir.Name = "lblDir";
            this.lblDir.Size = new System.Drawing.Size(29, 16);
            this.lblDir.TabIndex = 10;
            this.lblDir.Text = "lblDir";
            // 
            // frmWifiConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(441, 107);
            this.Controls.Add(this.lblDir);
            this.Controls.Add(this.lblCameraImg);
            this.Controls.Add(this.lblWifi);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txtPsk);
            this.Controls.Add(this.btnAplicar);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Image = global::TeldeNia.Properties.Resources.dueink_icon_small;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWifiConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuração Wi-Fi";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.txtPsk.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnAplicar;
        private DevExpress.XtraEditors.TextEdit txtPsk;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblWifi;
        private DevExpress.XtraEditors.LabelControl lblCameraImg;
        private DevExpress.XtraEditors.LabelControl lblDir;
    }
}
