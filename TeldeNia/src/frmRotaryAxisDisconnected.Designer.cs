namespace TeldeNia
{
    partial class frmRotaryAxisDisconnected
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
            this.lblRotaryDisconnected = new DevExpress.XtraEditors.LabelControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblRotaryDisconnected
            // 
            this.lblRotaryDisconnected.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblRotaryDisconnected.Appearance.Options.UseFont = true;
            this.lblRotaryDisconnected.Location = new System.Drawing.Point(12, 12);
            this.lblRotaryDisconnected.Margin = new System.Windows.Forms.Padding(6, 6, 6, 18);
            this.lblRotaryDisconnected.Name = "lblRotaryDisconnected";
            this.lblRotaryDisconnected.Size = new System.Drawing.Size(246, 24);
            this.lblRotaryDisconnected.TabIndex = 0;
            this.lblRotaryDisconnected.Text = "Eixo rotativo desconectado.";
            // 
            // btnClose
            // 
            this.btnClose.AllowFocus = false;
            this.btnClose.Location = new System.Drawing.Point(164, 60);
            this.btnClose.Margin = new System.Windows.Forms.Padding(6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(94, 29);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Fechar";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmRotaryAxisDisconnected
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(271, 103);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblRotaryDisconnected);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Image = global::TeldeNia.Properties.Resources.zalrirel_icon_small;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRotaryAxisDisconnected";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Eixo rotativo desconectado";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRotaryAxisDisconnected_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.frmRotaryAxisDisconnected_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lblRotaryDisconnected;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}
