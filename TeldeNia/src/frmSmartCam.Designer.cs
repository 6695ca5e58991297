namespace TeldeNia
{
    partial class frmSmartCam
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSmartCam));
            this.btnSmartCut = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.btnCamera = new DevExpress.XtraEditors.SimpleButton();
            this.panWait = new DevExpress.XtraWaitForm.ProgressPanel();
            this.timCameraFound = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // btnSmartCut
            // 
            this.btnSmartCut.AllowFocus = false;
            this.btnSmartCut.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnSmartCut.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSmartCut.ImageOptions.SvgImage")));
            this.btnSmartCut.ImageOptions.SvgImageSize = new System.Drawing.Size(32, 32);
            this.btnSmartCut.Location = new System.Drawing.Point(12, 12);
            this.btnSmartCut.Name = "btnSmartCut";
            this.btnSmartCut.Size = new System.Drawing.Size(89, 48);
            this.btnSmartCut.TabIndex = 50;
            this.btnSmartCut.Tag = "GroupToolbar";
            this.btnSmartCut.Click += new System.EventHandler(this.btnSmartCut_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.AllowFocus = false;
            this.simpleButton2.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton2.ImageOptions.SvgImage")));
            this.simpleButton2.ImageOptions.SvgImageSize = new System.Drawing.Size(32, 32);
            this.simpleButton2.Location = new System.Drawing.Point(135, 12);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(89, 48);
            this.simpleButton2.TabIndex = 55;
            this.simpleButton2.Tag = "GroupToolbar";
            // 
            // btnCamera
            // 
            this.btnCamera.AllowFocus = false;
            this.btnCamera.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnCamera.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnCamera.ImageOptions.SvgImage")));
            this.btnCamera.ImageOptions.SvgImageSize = new System.Drawing.Size(32, 32);
            this.btnCamera.Location = new System.Drawing.Point(310, 12);
            this.btnCamera.Name = "btnCamera";
            this.btnCamera.Size = new System.Drawing.Size(48, 48);
            this.btnCamera.TabIndex = 54;
            this.btnCamera.Tag = "GroupToolbar";
            this.btnCamera.Click += new System.EventHandler(this.btnCamera_Click);
            // 
            // panWait
            // 
            this.panWait.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panWait.Appearance.Options.UseBackColor = true;
            this.panWait.Caption = "Procurando Câmera";
            this.panWait.Description = "Aguarde...";
            this.panWait.Location = new System.Drawing.Point(12, -3);
            this.panWait.Name = "panWait";
            this.panWait.Size = new System.Drawing.Size(346, 66);
            this.panWait.TabIndex = 56;
            this.panWait.Visible = false;
            this.panWait.WaitAnimationType = DevExpress.Utils.Animation.WaitingAnimatorType.Ring;
            // 
            // timCameraFound
            // 
            this.timCameraFound.Enabled = true;
            this.timCameraFound.Tick += new System.EventHandler(this.timCameraFound_Tick);
            // 
            // frmSmartCam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 75);
            this.Controls.Add(this.panWait);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.btnCamera);
            this.Controls.Add(this.btnSmartCut);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSmartCam";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Smart Câmera";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmSmartCam_Load);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton btnSmartCut;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton btnCamera;
        public DevExpress.XtraWaitForm.ProgressPanel panWait;
        private System.Windows.Forms.Timer timCameraFound;
    }
}
