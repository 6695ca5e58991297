namespace TeldeNia
{
    partial class frmPortalLogin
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
            this.lblEmail = new DevExpress.XtraEditors.LabelControl();
            this.txtEmail = new DevExpress.XtraEditors.TextEdit();
            this.lblPass = new DevExpress.XtraEditors.LabelControl();
            this.txtSenha = new DevExpress.XtraEditors.TextEdit();
            this.rbCutter = new System.Windows.Forms.RadioButton();
            this.rbDesigner = new System.Windows.Forms.RadioButton();
            this.btnAccess = new DevExpress.XtraEditors.SimpleButton();
            this.picLogo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSenha.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // lblEmail
            // 
            this.lblEmail.Location = new System.Drawing.Point(134, 15);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(28, 13);
            this.lblEmail.TabIndex = 0;
            this.lblEmail.Text = "E-mail";
            // 
            // txtEmail
            // 
            this.txtEmail.EditValue = "";
            this.txtEmail.Location = new System.Drawing.Point(134, 34);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Properties.NullText = "E-mail";
            this.txtEmail.Size = new System.Drawing.Size(200, 20);
            this.txtEmail.TabIndex = 1;
            // 
            // lblPass
            // 
            this.lblPass.Location = new System.Drawing.Point(134, 62);
            this.lblPass.Name = "lblPass";
            this.lblPass.Size = new System.Drawing.Size(30, 13);
            this.lblPass.TabIndex = 2;
            this.lblPass.Text = "Senha";
            // 
            // txtSenha
            // 
            this.txtSenha.EditValue = "";
            this.txtSenha.Location = new System.Drawing.Point(134, 81);
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.Properties.NullText = "Senha";
            this.txtSenha.Properties.UseSystemPasswordChar = true;
            this.txtSenha.Size = new System.Drawing.Size(200, 20);
            this.txtSenha.TabIndex = 3;
            // 
            // rbCutter
            // 
            this.rbCutter.AutoSize = true;
            this.rbCutter.Checked = true;
            this.rbCutter.Location = new System.Drawing.Point(134, 110);
            this.rbCutter.Name = "rbCutter";
            this.rbCutter.Size = new System.Drawing.Size(66, 17);
            this.rbCutter.TabIndex = 4;
            this.rbCutter.TabStop = true;
            this.rbCutter.Text = "Cortador";
            // 
            // rbDesigner
            // 
            this.rbDesigner.AutoSize = true;
            this.rbDesigner.Location = new System.Drawing.Point(224, 110);
            this.rbDesigner.Name = "rbDesigner";
            this.rbDesigner.Size = new System.Drawing.Size(67, 17);
            this.rbDesigner.TabIndex = 5;
            this.rbDesigner.Text = "Designer";
            // 
            // btnAccess
            // 
            this.btnAccess.Location = new System.Drawing.Point(249, 137);
            this.btnAccess.Name = "btnAccess";
            this.btnAccess.Size = new System.Drawing.Size(85, 28);
            this.btnAccess.TabIndex = 6;
            this.btnAccess.Text = "Entrar";
            this.btnAccess.Click += new System.EventHandler(this.btnAccess_Click);
            // 
            // picLogo
            // 
            this.picLogo.Image = global::TeldeNia.Properties.Resources.DuelogoSmall;
            this.picLogo.Location = new System.Drawing.Point(12, 12);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(116, 42);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picLogo.TabIndex = 39;
            this.picLogo.TabStop = false;
            // 
            // frmPortalLogin
            // 
            this.AcceptButton = this.btnAccess;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(348, 178);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.btnAccess);
            this.Controls.Add(this.rbDesigner);
            this.Controls.Add(this.rbCutter);
            this.Controls.Add(this.txtSenha);
            this.Controls.Add(this.lblPass);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.lblEmail);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Image = global::TeldeNia.Properties.Resources.zalrirel_icon_small;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPortalLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Portal";
            this.Shown += new System.EventHandler(this.frmPortalLogin_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSenha.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraEditors.LabelControl lblEmail;
        private DevExpress.XtraEditors.TextEdit txtEmail;
        private DevExpress.XtraEditors.LabelControl lblPass;
        private DevExpress.XtraEditors.TextEdit txtSenha;
        private System.Windows.Forms.RadioButton rbCutter;
        private System.Windows.Forms.RadioButton rbDesigner;
        private DevExpress.XtraEditors.SimpleButton btnAccess;
        private System.Windows.Forms.PictureBox picLogo;
    }
}
