namespace TeldeNia
{
    partial class frmToolbar
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel panelButtons;
        private DevExpress.XtraEditors.SimpleButton bConnections;
        private DevExpress.XtraEditors.SimpleButton bConfig;
        private DevExpress.XtraEditors.SimpleButton bSensors;
        private DevExpress.XtraEditors.SimpleButton bSmartCam;
        private DevExpress.XtraEditors.SimpleButton bSvgConfig;
        private DevExpress.XtraEditors.SimpleButton bPortal;
        private DevExpress.XtraEditors.SimpleButton bConfigIntern;
        private DevExpress.XtraEditors.SimpleButton bBancos;
        private DevExpress.XtraEditors.SimpleButton bMachineTests;
        private DevExpress.XtraEditors.LabelControl lblConnection;
        private System.Windows.Forms.Timer timerState;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.bConnections = new DevExpress.XtraEditors.SimpleButton();
            this.bConfig = new DevExpress.XtraEditors.SimpleButton();
            this.bSensors = new DevExpress.XtraEditors.SimpleButton();
            this.bSmartCam = new DevExpress.XtraEditors.SimpleButton();
            this.bSvgConfig = new DevExpress.XtraEditors.SimpleButton();
            this.bPortal = new DevExpress.XtraEditors.SimpleButton();
            this.bConfigIntern = new DevExpress.XtraEditors.SimpleButton();
            this.bBancos = new DevExpress.XtraEditors.SimpleButton();
            this.bMachineTests = new DevExpress.XtraEditors.SimpleButton();
            this.lblConnection = new DevExpress.XtraEditors.LabelControl();
            this.timerState = new System.Windows.Forms.Timer(this.components);
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelButtons
            // 
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelButtons.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Padding = new System.Windows.Forms.Padding(6);
            this.panelButtons.Controls.Add(this.bConnections);
            this.panelButtons.Controls.Add(this.bConfig);
            this.panelButtons.Controls.Add(this.bSensors);
            this.panelButtons.Controls.Add(this.bSmartCam);
            this.panelButtons.Controls.Add(this.bSvgConfig);
            this.panelButtons.Controls.Add(this.bPortal);
            this.panelButtons.Controls.Add(this.bConfigIntern);
            this.panelButtons.Controls.Add(this.bBancos);
            this.panelButtons.Controls.Add(this.bMachineTests);
            // 
            // bConnections
            // 
            this.bConnections.Name = "bConnections";
            this.bConnections.Size = new System.Drawing.Size(150, 30);
            this.bConnections.TabIndex = 0;
            this.bConnections.Text = "Conexões";
            this.bConnections.Click += new System.EventHandler(this.bConnections_Click);
            // 
            // bConfig
            // 
            this.bConfig.Name = "bConfig";
            this.bConfig.Size = new System.Drawing.Size(150, 30);
            this.bConfig.TabIndex = 1;
            this.bConfig.Text = "Configurações";
            this.bConfig.Click += new System.EventHandler(this.bConfig_Click);
            // 
            // bSensors
            // 
            this.bSensors.Name = "bSensors";
            this.bSensors.Size = new System.Drawing.Size(150, 30);
            this.bSensors.TabIndex = 2;
            this.bSensors.Text = "Sensores e Atuadores";
            this.bSensors.Click += new System.EventHandler(this.bSensors_Click);
            // 
            // bSmartCam
            // 
            this.bSmartCam.Name = "bSmartCam";
            this.bSmartCam.Size = new System.Drawing.Size(150, 30);
            this.bSmartCam.TabIndex = 3;
            this.bSmartCam.Text = "Smart Câmera";
            this.bSmartCam.Click += new System.EventHandler(this.bSmartCam_Click);
            // 
            // bSvgConfig
            // 
            this.bSvgConfig.Name = "bSvgConfig";
            this.bSvgConfig.Size = new System.Drawing.Size(150, 30);
            this.bSvgConfig.TabIndex = 4;
            this.bSvgConfig.Text = "Configurações do SVG";
            this.bSvgConfig.Click += new System.EventHandler(this.bSvgConfig_Click);
            // 
            // bPortal
            // 
            this.bPortal.Name = "bPortal";
            this.bPortal.Size = new System.Drawing.Size(150, 30);
            this.bPortal.TabIndex = 5;
            this.bPortal.Text = "Portal";
            this.bPortal.Click += new System.EventHandler(this.bPortal_Click);
            // 
            // bConfigIntern
            // 
            this.bConfigIntern.Name = "bConfigIntern";
            this.bConfigIntern.Size = new System.Drawing.Size(150, 30);
            this.bConfigIntern.TabIndex = 6;
            this.bConfigIntern.Text = "Configuração interna";
            this.bConfigIntern.Click += new System.EventHandler(this.bConfigIntern_Click);
            // 
            // bBancos
            // 
            this.bBancos.Name = "bBancos";
            this.bBancos.Size = new System.Drawing.Size(150, 30);
            this.bBancos.TabIndex = 7;
            this.bBancos.Text = "Bancos";
            this.bBancos.Click += new System.EventHandler(this.bBancos_Click);
            // 
            // bMachineTests
            // 
            this.bMachineTests.Name = "bMachineTests";
            this.bMachineTests.Size = new System.Drawing.Size(150, 30);
            this.bMachineTests.TabIndex = 8;
            this.bMachineTests.Text = "Testes da máquina";
            this.bMachineTests.Click += new System.EventHandler(this.bMachineTests_Click);
            // 
            // lblConnection
            // 
            this.lblConnection.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblConnection.Name = "lblConnection";
            this.lblConnection.Padding = new System.Windows.Forms.Padding(9, 0, 0, 6);
            this.lblConnection.Size = new System.Drawing.Size(168, 22);
            this.lblConnection.TabIndex = 9;
            this.lblConnection.Text = "Desconectado";
            // 
            // timerState
            // 
            this.timerState.Enabled = true;
            this.timerState.Interval = 500;
            this.timerState.Tick += new System.EventHandler(this.timerState_Tick);
            // 
            // frmToolbar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(168, 360);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.lblConnection);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.IconOptions.Image = global::TeldeNia.Properties.Resources.zalrirel_icon_small;
            this.Name = "frmToolbar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Location = new System.Drawing.Point(0, 0);
            this.Text = "TeldeNia";
            this.TopMost = true;
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
