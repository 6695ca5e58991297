namespace TeldeNia
{
    partial class frmEditUser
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
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.lblEmail = new DevExpress.XtraEditors.LabelControl();
            this.textEditEmail = new DevExpress.XtraEditors.TextEdit();
            this.lblCpf = new DevExpress.XtraEditors.LabelControl();
            this.textEditCpf = new DevExpress.XtraEditors.TextEdit();
            this.lblPassword = new DevExpress.XtraEditors.LabelControl();
            this.textEditPassword = new DevExpress.XtraEditors.TextEdit();
            this.lblConfirmPassword = new DevExpress.XtraEditors.LabelControl();
            this.textEditConfirmPassword = new DevExpress.XtraEditors.TextEdit();
            this.lblType = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditVerified = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditDesignerPremium = new DevExpress.XtraEditors.CheckEdit();
            this.buttonSave = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCpf.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditConfirmPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(12, 18);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(110, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Nome";
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(130, 15);
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(258, 20);
            this.textEditName.TabIndex = 1;
            // 
            // lblEmail
            // 
            this.lblEmail.Location = new System.Drawing.Point(12, 44);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(110, 13);
            this.lblEmail.TabIndex = 2;
            this.lblEmail.Text = "E-mail";
            // 
            // textEditEmail
            // 
            this.textEditEmail.Location = new System.Drawing.Point(130, 41);
            this.textEditEmail.Name = "textEditEmail";
            this.textEditEmail.Size = new System.Drawing.Size(258, 20);
            this.textEditEmail.TabIndex = 3;
            // 
            // lblCpf
            // 
            this.lblCpf.Location = new System.Drawing.Point(12, 70);
            this.lblCpf.Name = "lblCpf";
            this.lblCpf.Size = new System.Drawing.Size(110, 13);
            this.lblCpf.TabIndex = 4;
            this.lblCpf.Text = "CPF";
            // 
            // textEditCpf
            // 
            this.textEditCpf.Location = new System.Drawing.Point(130, 67);
            this.textEditCpf.Name = "textEditCpf";
            this.textEditCpf.Size = new System.Drawing.Size(258, 20);
            this.textEditCpf.TabIndex = 5;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(12, 96);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(110, 13);
            this.lblPassword.TabIndex = 6;
            this.lblPassword.Text = "Nova senha";
            // 
            // textEditPassword
            // 
            this.textEditPassword.Location = new System.Drawing.Point(130, 93);
            this.textEditPassword.Name = "textEditPassword";
            this.textEditPassword.Properties.UseSystemPasswordChar = true;
            this.textEditPassword.Size = new System.Drawing.Size(258, 20);
            this.textEditPassword.TabIndex = 7;
            // 
            // lblConfirmPassword
            // 
            this.lblConfirmPassword.Location = new System.Drawing.Point(12, 122);
            this.lblConfirmPassword.Name = "lblConfirmPassword";
            this.lblConfirmPassword.Size = new System.Drawing.Size(110, 13);
            this.lblConfirmPassword.TabIndex = 8;
            this.lblConfirmPassword.Text = "Confirmar senha";
            // 
            // textEditConfirmPassword
            // 
            this.textEditConfirmPassword.Location = new System.Drawing.Point(130, 119);
            this.textEditConfirmPassword.Name = "textEditConfirmPassword";
            this.textEditConfirmPassword.Properties.UseSystemPasswordChar = true;
            this.textEditConfirmPassword.Size = new System.Drawing.Size(258, 20);
            this.textEditConfirmPassword.TabIndex = 9;
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(12, 148);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(110, 13);
            this.lblType.TabIndex = 10;
            this.lblType.Text = "Tipo de usuário";
            // 
            // comboBoxEditType
            // 
            this.comboBoxEditType.Location = new System.Drawing.Point(130, 145);
            this.comboBoxEditType.Name = "comboBoxEditType";
            this.comboBoxEditType.Properties.Items.AddRange(new object[] {
            "Admin",
            "Designer",
            "Cutter"});
            this.comboBoxEditType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditType.Size = new System.Drawing.Size(258, 20);
            this.comboBoxEditType.TabIndex = 11;
            // 
            // checkEditVerified
            // 
            this.checkEditVerified.Location = new System.Drawing.Point(130, 171);
            this.checkEditVerified.Name = "checkEditVerified";
            this.checkEditVerified.Properties.Caption = "Verificado";
            this.checkEditVerified.Size = new System.Drawing.Size(258, 20);
            this.checkEditVerified.TabIndex = 12;
            // 
            // checkEditDesignerPremium
            // 
            this.checkEditDesignerPremium.Location = new System.Drawing.Point(130, 197);
            this.checkEditDesignerPremium.Name = "checkEditDesignerPremium";
            this.checkEditDesignerPremium.Properties.Caption = "Designer Premium";
            this.checkEditDesignerPremium.Size = new System.Drawing.Size(258, 20);
            this.checkEditDesignerPremium.TabIndex = 13;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(303, 227);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(85, 28);
            this.buttonSave.TabIndex = 14;
            this.buttonSave.Text = "Salvar";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // frmEditUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 267);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.checkEditDesignerPremium);
            this.Controls.Add(this.checkEditVerified);
            this.Controls.Add(this.comboBoxEditType);
            this.Controls.Add(this.textEditConfirmPassword);
            this.Controls.Add(this.textEditPassword);
            this.Controls.Add(this.textEditCpf);
            this.Controls.Add(this.textEditEmail);
            this.Controls.Add(this.textEditName);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.lblConfirmPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblCpf);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.lblName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Image = global::TeldeNia.Properties.Resources.zalrirel_icon_small;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditUser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Editar usuário";
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCpf.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditConfirmPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditType.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraEditors.LabelControl lblEmail;
        private DevExpress.XtraEditors.TextEdit textEditEmail;
        private DevExpress.XtraEditors.LabelControl lblCpf;
        private DevExpress.XtraEditors.TextEdit textEditCpf;
        private DevExpress.XtraEditors.LabelControl lblPassword;
        private DevExpress.XtraEditors.TextEdit textEditPassword;
        private DevExpress.XtraEditors.LabelControl lblConfirmPassword;
        private DevExpress.XtraEditors.TextEdit textEditConfirmPassword;
        private DevExpress.XtraEditors.LabelControl lblType;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditType;
        private DevExpress.XtraEditors.CheckEdit checkEditVerified;
        private DevExpress.XtraEditors.CheckEdit checkEditDesignerPremium;
        private DevExpress.XtraEditors.SimpleButton buttonSave;
    }
}
