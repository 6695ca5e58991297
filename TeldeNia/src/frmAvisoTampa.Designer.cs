namespace TeldeNia
{
    partial class frmAvisoTampa
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox1;
        private DevExpress.XtraEditors.LabelControl lblTampaAberta;
        private DevExpress.XtraEditors.LabelControl lblMsgTampa;
        private DevExpress.XtraEditors.SimpleButton btnCancelPrint;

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

        #region Componentes gerados pelo Windows Forms Designer

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAvisoTampa));
            this.svgImageBox1 = new DevExpress.XtraEditors.SvgImageBox();
            this.lblTampaAberta = new DevExpress.XtraEditors.LabelControl();
            this.lblMsgTampa = new DevExpress.XtraEditors.LabelControl();
            this.btnCancelPrint = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // svgImageBox1
            // 
            this.svgImageBox1.Location = new System.Drawing.Point(14, 15);
            this.svgImageBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.svgImageBox1.Name = "svgImageBox1";
            this.svgImageBox1.Size = new System.Drawing.Size(84, 89);
            this.svgImageBox1.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Squeeze;
            this.svgImageBox1.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageBox1.SvgImage")));
            this.svgImageBox1.TabIndex = 2;
            // 
            // lblTampaAberta
            // 
            this.lblTampaAberta.Appearance.Font = new System.Drawing.Font("Tahoma", 16F);
            this.lblTampaAberta.Appearance.Options.UseFont = true;
            this.lblTampaAberta.Location = new System.Drawing.Point(105, 15);
            this.lblTampaAberta.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lblTampaAberta.Name = "lblTampaAberta";
            this.lblTampaAberta.Size = new System.Drawing.Size(166, 33);
            this.lblTampaAberta.TabIndex = 3;
            this.lblTampaAberta.Text = "Tampa aberta";
            // 
            // lblMsgTampa
            // 
            this.lblMsgTampa.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblMsgTampa.Appearance.Options.UseFont = true;
            this.lblMsgTampa.Location = new System.Drawing.Point(136, 75);
            this.lblMsgTampa.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lblMsgTampa.Name = "lblMsgTampa";
            this.lblMsgTampa.Size = new System.Drawing.Size(158, 24);
            this.lblMsgTampa.TabIndex = 9;
            this.lblMsgTampa.Text = "msgTampaAberta";
            // 
            // btnCancelPrint
            // 
            this.btnCancelPrint.Location = new System.Drawing.Point(471, 167);
            this.btnCancelPrint.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnCancelPrint.Name = "btnCancelPrint";
            this.btnCancelPrint.Size = new System.Drawing.Size(118, 28);
            this.btnCancelPrint.TabIndex = 12;
            this.btnCancelPrint.Text = "Cancelar trabalho";
            this.btnCancelPrint.Click += new System.EventHandler(this.btnCancelPrint_Click);
            // 
            // frmAvisoTampa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(603, 210);
            this.Controls.Add(this.btnCancelPrint);
            this.Controls.Add(this.lblMsgTampa);
            this.Controls.Add(this.lblTampaAberta);
            this.Controls.Add(this.svgImageBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Image = global::TeldeNia.Properties.Resources.dueink_icon_small;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAvisoTampa";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Aviso";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAvisoTampa_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
