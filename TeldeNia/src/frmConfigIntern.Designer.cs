using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;

namespace TeldeNia
{
    partial class frmConfigIntern
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabResolution = new DevExpress.XtraBars.Navigation.TabPane();
            this.tabWifi = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.lblCurrentApName = new DevExpress.XtraEditors.LabelControl();
            this.lblAp = new DevExpress.XtraEditors.LabelControl();
            this.txtMachineNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblConfigAp = new DevExpress.XtraEditors.LabelControl();
            this.btnRenameAp = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.tabResolution)).BeginInit();
            this.tabResolution.SuspendLayout();
            this.tabWifi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMachineNumber.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tabResolution
            // 
            this.tabResolution.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabResolution.Controls.Add(this.tabWifi);
            this.tabResolution.Location = new System.Drawing.Point(12, 12);
            this.tabResolution.Name = "tabResolution";
            this.tabResolution.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.tabWifi});
            this.tabResolution.RegularSize = new System.Drawing.Size(379, 161);
            this.tabResolution.SelectedPage = this.tabWifi;
            this.tabResolution.Size = new System.Drawing.Size(379, 161);
            this.tabResolution.TabIndex = 1;
            this.tabResolution.Text = "Resolução";
            // 
            // tabWifi
            // 
            this.tabWifi.Caption = "Wi-Fi";
            this.tabWifi.Controls.Add(this.lblCurrentApName);
            this.tabWifi.Controls.Add(this.lblAp);
            this.tabWifi.Controls.Add(this.txtMachineNumber);
            this.tabWifi.Controls.Add(this.lblConfigAp);
            this.tabWifi.Controls.Add(this.btnRenameAp);
            this.tabWifi.Name = "tabWifi";
            this.tabWifi.Size = new System.Drawing.Size(379, 132);
            // 
            // lblCurrentApName
            // 
            this.lblCurrentApName.Location = new System.Drawing.Point(134, 20);
            this.lblCurrentApName.Name = "lblCurrentApName";
            this.lblCurrentApName.Size = new System.Drawing.Size(87, 13);
            this.lblCurrentApName.TabIndex = 6;
            this.lblCurrentApName.Text = "lblCurrentApName";
            // 
            // lblAp
            // 
            this.lblAp.Location = new System.Drawing.Point(63, 20);
            this.lblAp.Name = "lblAp";
            this.lblAp.Size = new System.Drawing.Size(64, 13);
            this.lblAp.TabIndex = 5;
            this.lblAp.Text = "Access Point:";
            // 
            // txtMachineNumber
            // 
            this.txtMachineNumber.Location = new System.Drawing.Point(63, 68);
            this.txtMachineNumber.Name = "txtMachineNumber";
            this.txtMachineNumber.Size = new System.Drawing.Size(167, 20);
            this.txtMachineNumber.TabIndex = 4;
            // 
            // lblConfigAp
            // 
            this.lblConfigAp.Location = new System.Drawing.Point(63, 49);
            this.lblConfigAp.Name = "lblConfigAp";
            this.lblConfigAp.Size = new System.Drawing.Size(154, 13);
            this.lblConfigAp.TabIndex = 3;
            this.lblConfigAp.Text = "Configurar nº da máquina no AP";
            // 
            // btnRenameAp
            // 
            this.btnRenameAp.Location = new System.Drawing.Point(236, 66);
            this.btnRenameAp.Name = "btnRenameAp";
            this.btnRenameAp.Size = new System.Drawing.Size(75, 23);
            this.btnRenameAp.TabIndex = 0;
            this.btnRenameAp.Text = "Confirmar";
            this.btnRenameAp.Click += new System.EventHandler(this.btnRenameAp_Click);
            // 
            // frmConfigIntern
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(403, 185);
            this.Controls.Add(this.tabResolution);
            this.IconOptions.Image = global::TeldeNia.Properties.Resources.zalrirel_icon_small;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfigIntern";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuração Interna";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.tabResolution)).EndInit();
            this.tabResolution.ResumeLayout(false);
            this.tabWifi.ResumeLayout(false);
            this.tabWifi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMachineNumber.Properties)).EndInit();
            this.ResumeLayout(false);


        }

        #endregion
        private TabPane tabResolution;
        private TabNavigationPage tabWifi;
        private SimpleButton btnRenameAp;
        private LabelControl lblConfigAp;
        private TextEdit txtMachineNumber;
        private LabelControl lblAp;
        private LabelControl lblCurrentApName;
    }
}
