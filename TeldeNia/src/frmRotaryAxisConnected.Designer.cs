namespace TeldeNia
{
    partial class frmRotaryAxisConnected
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
            this.lblRotaryMsg = new DevExpress.XtraEditors.LabelControl();
            this.chkActivateRotary = new DevExpress.XtraEditors.CheckEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.lblDiameter = new DevExpress.XtraEditors.LabelControl();
            this.lblMm = new DevExpress.XtraEditors.LabelControl();
            this.txtDiameter = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.chkActivateRotary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiameter.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRotaryMsg
            // 
            this.lblRotaryMsg.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblRotaryMsg.Appearance.Options.UseFont = true;
            this.lblRotaryMsg.Location = new System.Drawing.Point(12, 12);
            this.lblRotaryMsg.Margin = new System.Windows.Forms.Padding(6);
            this.lblRotaryMsg.Name = "lblRotaryMsg";
            this.lblRotaryMsg.Size = new System.Drawing.Size(285, 24);
            this.lblRotaryMsg.TabIndex = 1;
            this.lblRotaryMsg.Text = "Deseja habilitar o eixo rotativo?";
            // 
            // chkActivateRotary
            // 
            this.chkActivateRotary.Location = new System.Drawing.Point(24, 54);
            this.chkActivateRotary.Margin = new System.Windows.Forms.Padding(18, 12, 18, 12);
            this.chkActivateRotary.Name = "chkActivateRotary";
            this.chkActivateRotary.Properties.AllowFocused = false;
            this.chkActivateRotary.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.chkActivateRotary.Properties.Appearance.Options.UseFont = true;
            this.chkActivateRotary.Properties.Caption = "Ativar eixo";
            this.chkActivateRotary.Size = new System.Drawing.Size(113, 25);
            this.chkActivateRotary.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.AllowFocus = false;
            this.btnCancel.Location = new System.Drawing.Point(203, 146);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 6, 6, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(94, 29);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Fechar";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.AllowFocus = false;
            this.btnConfirm.Location = new System.Drawing.Point(103, 146);
            this.btnConfirm.Margin = new System.Windows.Forms.Padding(6, 6, 3, 6);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(94, 29);
            this.btnConfirm.TabIndex = 4;
            this.btnConfirm.Text = "Aplicar";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // lblDiameter
            // 
            this.lblDiameter.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblDiameter.Appearance.Options.UseFont = true;
            this.lblDiameter.Location = new System.Drawing.Point(24, 97);
            this.lblDiameter.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.lblDiameter.Name = "lblDiameter";
            this.lblDiameter.Size = new System.Drawing.Size(75, 21);
            this.lblDiameter.TabIndex = 5;
            this.lblDiameter.Text = "Diâmetro:";
            // 
            // lblMm
            // 
            this.lblMm.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblMm.Appearance.Options.UseFont = true;
            this.lblMm.Location = new System.Drawing.Point(210, 97);
            this.lblMm.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.lblMm.Name = "lblMm";
            this.lblMm.Size = new System.Drawing.Size(28, 21);
            this.lblMm.TabIndex = 6;
            this.lblMm.Text = "mm";
            // 
            // txtDiameter
            // 
            this.txtDiameter.Location = new System.Drawing.Point(105, 94);
            this.txtDiameter.Margin = new System.Windows.Forms.Padding(3, 18, 3, 18);
            this.txtDiameter.Name = "txtDiameter";
            this.txtDiameter.Properties.AllowFocused = false;
            this.txtDiameter.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtDiameter.Properties.Appearance.Options.UseFont = true;
            this.txtDiameter.Size = new System.Drawing.Size(99, 28);
            this.txtDiameter.TabIndex = 7;
            // 
            // frmRotaryAxisConnected
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(312, 193);
            this.Controls.Add(this.txtDiameter);
            this.Controls.Add(this.lblMm);
            this.Controls.Add(this.lblDiameter);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.chkActivateRotary);
            this.Controls.Add(this.lblRotaryMsg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Image = global::TeldeNia.Properties.Resources.zalrirel_icon_small;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRotaryAxisConnected";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Eixo rotativo conectado";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRotaryAxisConnected_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.frmRotaryAxisConnected_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.chkActivateRotary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiameter.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lblRotaryMsg;
        private DevExpress.XtraEditors.CheckEdit chkActivateRotary;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;
        private DevExpress.XtraEditors.LabelControl lblDiameter;
        private DevExpress.XtraEditors.LabelControl lblMm;
        private DevExpress.XtraEditors.TextEdit txtDiameter;
    }
}
