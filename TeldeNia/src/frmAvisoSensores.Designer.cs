namespace TeldeNia
{
    partial class frmAvisoSensores
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox1;
        private DevExpress.XtraEditors.LabelControl lblVerificandoSensores;
        private DevExpress.XtraEditors.LabelControl lblMsgSensores;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAvisoSensores));
            this.svgImageBox1 = new DevExpress.XtraEditors.SvgImageBox();
            this.lblVerificandoSensores = new DevExpress.XtraEditors.LabelControl();
            this.lblMsgSensores = new DevExpress.XtraEditors.LabelControl();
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
            this.svgImageBox1.TabIndex = 1;
            // 
            // lblVerificandoSensores
            // 
            this.lblVerificandoSensores.Appearance.Font = new System.Drawing.Font("Tahoma", 16F);
            this.lblVerificandoSensores.Appearance.Options.UseFont = true;
            this.lblVerificandoSensores.Location = new System.Drawing.Point(105, 15);
            this.lblVerificandoSensores.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lblVerificandoSensores.Name = "lblVerificandoSensores";
            this.lblVerificandoSensores.Size = new System.Drawing.Size(247, 33);
            this.lblVerificandoSensores.TabIndex = 2;
            this.lblVerificandoSensores.Text = "Verificando Sensores";
            // 
            // lblMsgSensores
            // 
            this.lblMsgSensores.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblMsgSensores.Appearance.Options.UseFont = true;
            this.lblMsgSensores.Location = new System.Drawing.Point(136, 75);
            this.lblMsgSensores.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lblMsgSensores.Name = "lblMsgSensores";
            this.lblMsgSensores.Size = new System.Drawing.Size(153, 24);
            this.lblMsgSensores.TabIndex = 10;
            this.lblMsgSensores.Text = "msgErroSensores";
            // 
            // btnCancelPrint
            // 
            this.btnCancelPrint.Location = new System.Drawing.Point(471, 167);
            this.btnCancelPrint.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnCancelPrint.Name = "btnCancelPrint";
            this.btnCancelPrint.Size = new System.Drawing.Size(118, 28);
            this.btnCancelPrint.TabIndex = 11;
            this.btnCancelPrint.Text = "Cancelar trabalho";
            this.btnCancelPrint.Click += new System.EventHandler(this.btnCancelPrint_Click);
            // 
            // frmAvisoSensores
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(603, 210);
            this.Controls.Add(this.btnCancelPrint);
            this.Controls.Add(this.lblMsgSensores);
            this.Controls.Add(this.lblVerificandoSensores);
            this.Controls.Add(this.svgImageBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Image = global::TeldeNia.Properties.Resources.dueink_icon_small;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAvisoSensores";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Aviso";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAvisoSensores_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
