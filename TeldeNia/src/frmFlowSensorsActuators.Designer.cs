namespace TeldeNia
{
    partial class frmFlowSensorsActuators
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFlowSensorsActuators));
            this.btnMotores = new DevExpress.XtraEditors.SimpleButton();
            this.btnExaustor = new DevExpress.XtraEditors.SimpleButton();
            this.btnBomba = new DevExpress.XtraEditors.SimpleButton();
            this.btnCompressor = new DevExpress.XtraEditors.SimpleButton();
            this.separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
            this.lblSensores = new DevExpress.XtraEditors.LabelControl();
            this.lblAtuadores = new DevExpress.XtraEditors.LabelControl();
            this.lblNivel = new DevExpress.XtraEditors.LabelControl();
            this.lblVazao = new DevExpress.XtraEditors.LabelControl();
            this.lblTemperatura = new DevExpress.XtraEditors.LabelControl();
            this.lblNivelState = new DevExpress.XtraEditors.LabelControl();
            this.lblVazaoState = new DevExpress.XtraEditors.LabelControl();
            this.lblTempState = new DevExpress.XtraEditors.LabelControl();
            this.lblNivelToggle = new DevExpress.XtraEditors.LabelControl();
            this.lblVazaoToggle = new DevExpress.XtraEditors.LabelControl();
            this.lblTempToggle = new DevExpress.XtraEditors.LabelControl();
            this.timSensorsActuators = new System.Windows.Forms.Timer(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.Auto = new DevExpress.XtraBars.BarButtonItem();
            this.Baixa = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblTrabalhando = new DevExpress.XtraEditors.LabelControl();
            this.lblStandby = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.trackCoolerWork = new DevExpress.XtraEditors.TrackBarControl();
            this.trackCoolerIdle = new DevExpress.XtraEditors.TrackBarControl();
            this.lblCoolerWorkValue = new DevExpress.XtraEditors.LabelControl();
            this.lblCoolerIdleValue = new DevExpress.XtraEditors.LabelControl();
            this.lblCoolerWorkInfo = new DevExpress.XtraEditors.LabelControl();
            this.lblCoolerIdleInfo = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackCoolerWork)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackCoolerWork.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackCoolerIdle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackCoolerIdle.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnMotores
            // 
            this.btnMotores.AllowFocus = false;
            this.btnMotores.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMotores.Enabled = false;
            this.btnMotores.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.btnMotores.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnMotores.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnMotores.ImageOptions.SvgImage")));
            this.btnMotores.Location = new System.Drawing.Point(357, 275);
            this.btnMotores.Name = "btnMotores";
            this.btnMotores.Size = new System.Drawing.Size(64, 64);
            this.btnMotores.TabIndex = 0;
            this.btnMotores.ToolTip = "Libera os motores para movimentação manual.\r\nTrava os motores para prevenir movimento acidental.";
            this.btnMotores.ToolTipTitle = "Motores";
            this.btnMotores.Click += new System.EventHandler(this.btnMotores_Click);
            // 
            // btnExaustor
            // 
            this.btnExaustor.AllowFocus = false;
            this.btnExaustor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExaustor.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.ControlText;
            this.btnExaustor.Appearance.Options.UseForeColor = true;
            this.btnExaustor.Enabled = false;
            this.btnExaustor.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.btnExaustor.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnExaustor.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnExaustor.ImageOptions.SvgImage")));
            this.btnExaustor.Location = new System.Drawing.Point(452, 275);
            this.btnExaustor.Name = "btnExaustor";
            this.btnExaustor.Size = new System.Drawing.Size(64, 64);
            this.btnExaustor.TabIndex = 1;
            this.btnExaustor.ToolTip = "Liga o exaustor e a bomba de água para resfriamento.\r\nDesliga o exaustor e a bomba quando não necessário.";
            this.btnExaustor.ToolTipTitle = "Exaustor (e bomba)";
            this.btnExaustor.Visible = false;
            this.btnExaustor.Click += new System.EventHandler(this.btnExaustor_Click);
            // 
            // btnBomba
            // 
            this.btnBomba.AllowFocus = false;
            this.btnBomba.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBomba.Enabled = false;
            this.btnBomba.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.btnBomba.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnBomba.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnBomba.ImageOptions.SvgImage")));
            this.btnBomba.Location = new System.Drawing.Point(452, 193);
            this.btnBomba.Name = "btnBomba";
            this.btnBomba.Size = new System.Drawing.Size(64, 64);
            this.btnBomba.TabIndex = 2;
            this.btnBomba.ToolTip = "Liga a bomba e o exaustor para resfriamento.\r\nDesliga a bomba e o exaustor quando não necessário.";
            this.btnBomba.ToolTipTitle = "Exaustor e Bomba";
            this.btnBomba.Click += new System.EventHandler(this.btnBomba_Click);
            // 
            // btnCompressor
            // 
            this.btnCompressor.AllowFocus = false;
            this.btnCompressor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCompressor.Enabled = false;
            this.btnCompressor.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.btnCompressor.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnCompressor.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnCompressor.ImageOptions.SvgImage")));
            this.btnCompressor.Location = new System.Drawing.Point(357, 193);
            this.btnCompressor.Name = "btnCompressor";
            this.btnCompressor.Size = new System.Drawing.Size(64, 64);
            this.btnCompressor.TabIndex = 3;
            this.btnCompressor.ToolTip = "Liga o cooler e pointer. Muda intensiadade setada em \"Stand-by\" para \"trabalhando\". \r\nDesliga o cooler quando não necessário.";
            this.btnCompressor.ToolTipTitle = "Cooler e Pointer";
            this.btnCompressor.Click += new System.EventHandler(this.btnCompressor_Click);
            // 
            // separatorControl1
            // 
            this.separatorControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.separatorControl1.LineOrientation = System.Windows.Forms.Orientation.Vertical;
            this.separatorControl1.LineThickness = 2;
            this.separatorControl1.Location = new System.Drawing.Point(261, 132);
            this.separatorControl1.Name = "separatorControl1";
            this.separatorControl1.Size = new System.Drawing.Size(75, 214);
            this.separatorControl1.TabIndex = 4;
            // 
            // lblSensores
            // 
            this.lblSensores.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSensores.Appearance.Font = new System.Drawing.Font("Tahoma", 16F);
            this.lblSensores.Appearance.Options.UseFont = true;
            this.lblSensores.Location = new System.Drawing.Point(31, 132);
            this.lblSensores.Name = "lblSensores";
            this.lblSensores.Size = new System.Drawing.Size(83, 25);
            this.lblSensores.TabIndex = 5;
            this.lblSensores.Text = "Sensores";
            // 
            // lblAtuadores
            // 
            this.lblAtuadores.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAtuadores.Appearance.Font = new System.Drawing.Font("Tahoma", 16F);
            this.lblAtuadores.Appearance.Options.UseFont = true;
            this.lblAtuadores.Location = new System.Drawing.Point(413, 132);
            this.lblAtuadores.Name = "lblAtuadores";
            this.lblAtuadores.Size = new System.Drawing.Size(94, 25);
            this.lblAtuadores.TabIndex = 6;
            this.lblAtuadores.Text = "Atuadores";
            // 
            // lblNivel
            // 
            this.lblNivel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNivel.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.lblNivel.Appearance.Options.UseFont = true;
            this.lblNivel.Location = new System.Drawing.Point(54, 229);
            this.lblNivel.Name = "lblNivel";
            this.lblNivel.Size = new System.Drawing.Size(47, 23);
            this.lblNivel.TabIndex = 7;
            this.lblNivel.Text = "Nível:";
            // 
            // lblVazao
            // 
            this.lblVazao.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVazao.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.lblVazao.Appearance.Options.UseFont = true;
            this.lblVazao.Location = new System.Drawing.Point(54, 266);
            this.lblVazao.Name = "lblVazao";
            this.lblVazao.Size = new System.Drawing.Size(56, 23);
            this.lblVazao.TabIndex = 9;
            this.lblVazao.Text = "Vazão:";
            // 
            // lblTemperatura
            // 
            this.lblTemperatura.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTemperatura.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.lblTemperatura.Appearance.Options.UseFont = true;
            this.lblTemperatura.Location = new System.Drawing.Point(54, 302);
            this.lblTemperatura.Name = "lblTemperatura";
            this.lblTemperatura.Size = new System.Drawing.Size(116, 23);
            this.lblTemperatura.TabIndex = 10;
            this.lblTemperatura.Text = "Temperatura:";
            // 
            // lblNivelState
            // 
            this.lblNivelState.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNivelState.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.lblNivelState.Appearance.Options.UseFont = true;
            this.lblNivelState.Location = new System.Drawing.Point(107, 229);
            this.lblNivelState.Name = "lblNivelState";
            this.lblNivelState.Size = new System.Drawing.Size(102, 23);
            this.lblNivelState.TabIndex = 11;
            this.lblNivelState.Text = "lblNivelState";
            // 
            // lblVazaoState
            // 
            this.lblVazaoState.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVazaoState.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.lblVazaoState.Appearance.Options.UseFont = true;
            this.lblVazaoState.Location = new System.Drawing.Point(116, 266);
            this.lblVazaoState.Name = "lblVazaoState";
            this.lblVazaoState.Size = new System.Drawing.Size(111, 23);
            this.lblVazaoState.TabIndex = 12;
            this.lblVazaoState.Text = "lblVazaoState";
            // 
            // lblTempState
            // 
            this.lblTempState.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTempState.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.lblTempState.Appearance.Options.UseFont = true;
            this.lblTempState.Location = new System.Drawing.Point(176, 302);
            this.lblTempState.Name = "lblTempState";
            this.lblTempState.Size = new System.Drawing.Size(110, 23);
            this.lblTempState.TabIndex = 13;
            this.lblTempState.Text = "lblTempState";
            // 
            // lblNivelToggle
            // 
            this.lblNivelToggle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNivelToggle.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("lblNivelToggle.ImageOptions.SvgImage")));
            this.lblNivelToggle.ImageOptions.SvgImageSize = new System.Drawing.Size(15, 15);
            this.lblNivelToggle.Location = new System.Drawing.Point(33, 236);
            this.lblNivelToggle.Name = "lblNivelToggle";
            this.lblNivelToggle.Size = new System.Drawing.Size(15, 15);
            this.lblNivelToggle.TabIndex = 20;
            this.toolTipController1.SetToolTip(this.lblNivelToggle, "Nível de água do reservatório.\r\nConfira no gargalo se é possível inserir mais água.");
            this.toolTipController1.SetTitle(this.lblNivelToggle, "Sensor de Nível");
            // 
            // lblVazaoToggle
            // 
            this.lblVazaoToggle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVazaoToggle.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("lblVazaoToggle.ImageOptions.SvgImage")));
            this.lblVazaoToggle.ImageOptions.SvgImageSize = new System.Drawing.Size(15, 15);
            this.lblVazaoToggle.Location = new System.Drawing.Point(33, 275);
            this.lblVazaoToggle.Name = "lblVazaoToggle";
            this.lblVazaoToggle.Size = new System.Drawing.Size(15, 15);
            this.lblVazaoToggle.TabIndex = 21;
            this.toolTipController1.SetToolTip(this.lblVazaoToggle, "Vazão de água.\r\nSe não estiver 100%, verifique se as mangueiras estão torcidas\r\nou efetue a troca da água.");
            this.toolTipController1.SetTitle(this.lblVazaoToggle, "Sensor de Vazão");
            // 
            // lblTempToggle
            // 
            this.lblTempToggle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTempToggle.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("lblTempToggle.ImageOptions.SvgImage")));
            this.lblTempToggle.ImageOptions.SvgImageSize = new System.Drawing.Size(15, 15);
            this.lblTempToggle.Location = new System.Drawing.Point(33, 310);
            this.lblTempToggle.Name = "lblTempToggle";
            this.lblTempToggle.Size = new System.Drawing.Size(15, 15);
            this.lblTempToggle.TabIndex = 22;
            this.toolTipController1.SetToolTip(this.lblTempToggle, "Temperatura da água.\r\n⚠ Aviso aos 35°C\r\n✗ Trabalho impedido aos 40°C");
            this.toolTipController1.SetTitle(this.lblTempToggle, "Sensor de Temperatura");
            // 
            // timSensorsActuators
            // 
            this.timSensorsActuators.Enabled = true;
            this.timSensorsActuators.Interval = 1000;
            this.timSensorsActuators.Tick += new System.EventHandler(this.timSensorsActuators_Tick);
            // 
            // labelControl1
            // 
            this.labelControl1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl1.ImageOptions.SvgImage")));
            this.labelControl1.ImageOptions.SvgImageSize = new System.Drawing.Size(15, 15);
            this.labelControl1.Location = new System.Drawing.Point(34, 29);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(15, 15);
            this.labelControl1.TabIndex = 24;
            this.toolTipController1.SetAllowHtmlText(this.labelControl1, DevExpress.Utils.DefaultBoolean.True);
            this.toolTipController1.SetToolTip(this.labelControl1, "● Operacional: Pronta para uso\r\n● Conectando: Verifique a conexão do cabo ou aproxime o computador\r\n● Desbloqueando: Clique em Reiniciar na Barra Toolbar");
            this.toolTipController1.SetTitle(this.labelControl1, "Estado da Máquina");
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(55, 22);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(63, 23);
            this.labelControl2.TabIndex = 23;
            this.labelControl2.Text = "Estado:";
            // 
            // lblStatus
            // 
            this.lblStatus.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.lblStatus.Appearance.Options.UseFont = true;
            this.lblStatus.Location = new System.Drawing.Point(125, 22);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(18, 23);
            this.lblStatus.TabIndex = 25;
            this.lblStatus.Text = "...";
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.Auto),
            new DevExpress.XtraBars.LinkPersistInfo(this.Baixa)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // Auto
            // 
            this.Auto.Caption = "Automática";
            this.Auto.Id = 0;
            this.Auto.Name = "Auto";
            // 
            // Baixa
            // 
            this.Baixa.Caption = "Baixa";
            this.Baixa.Id = 6;
            this.Baixa.Name = "Baixa";
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.Auto,
            this.barButtonItem2,
            this.barButtonItem3,
            this.barButtonItem4,
            this.barButtonItem5,
            this.barButtonItem6,
            this.Baixa});
            this.barManager1.MaxItemId = 11;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControlTop.Size = new System.Drawing.Size(549, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 358);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControlBottom.Size = new System.Drawing.Size(549, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 358);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(549, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 358);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Baixa";
            this.barButtonItem2.Id = 1;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Id = 7;
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Id = 8;
            this.barButtonItem4.Name = "barButtonItem4";
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Id = 9;
            this.barButtonItem5.Name = "barButtonItem5";
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Id = 10;
            this.barButtonItem6.Name = "barButtonItem6";
            // 
            // labelControl3
            // 
            this.labelControl3.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl3.ImageOptions.SvgImage")));
            this.labelControl3.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.labelControl3.Location = new System.Drawing.Point(300, 30);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(24, 24);
            this.labelControl3.TabIndex = 27;
            // 
            // lblTrabalhando
            // 
            this.lblTrabalhando.Location = new System.Drawing.Point(331, 12);
            this.lblTrabalhando.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblTrabalhando.Name = "lblTrabalhando";
            this.lblTrabalhando.Size = new System.Drawing.Size(60, 13);
            this.lblTrabalhando.TabIndex = 37;
            this.lblTrabalhando.Text = "Trabalhando";
            // 
            // lblStandby
            // 
            this.lblStandby.Location = new System.Drawing.Point(331, 63);
            this.lblStandby.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblStandby.Name = "lblStandby";
            this.lblStandby.Size = new System.Drawing.Size(44, 13);
            this.lblStandby.TabIndex = 39;
            this.lblStandby.Text = "Stand-by";
            // 
            // labelControl5
            // 
            this.labelControl5.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl5.ImageOptions.SvgImage")));
            this.labelControl5.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.labelControl5.Location = new System.Drawing.Point(300, 81);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(24, 24);
            this.labelControl5.TabIndex = 40;
            // 
            // trackCoolerWork
            // 
            this.trackCoolerWork.EditValue = 100;
            this.trackCoolerWork.Enabled = false;
            this.trackCoolerWork.Location = new System.Drawing.Point(331, 29);
            this.trackCoolerWork.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.trackCoolerWork.Name = "trackCoolerWork";
            this.trackCoolerWork.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackCoolerWork.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackCoolerWork.Properties.Maximum = 100;
            this.trackCoolerWork.Properties.Minimum = 0;
            this.trackCoolerWork.Properties.ShowLabels = true;
            this.trackCoolerWork.Properties.TickFrequency = 10;
            this.trackCoolerWork.Size = new System.Drawing.Size(146, 45);
            this.trackCoolerWork.TabIndex = 78;
            this.trackCoolerWork.Value = 100;
            this.trackCoolerWork.EditValueChanged += new System.EventHandler(this.trackCoolerWork_EditValueChanged);
            // 
            // trackCoolerIdle
            // 
            this.trackCoolerIdle.EditValue = 40;
            this.trackCoolerIdle.Enabled = false;
            this.trackCoolerIdle.Location = new System.Drawing.Point(331, 80);
            this.trackCoolerIdle.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.trackCoolerIdle.Name = "trackCoolerIdle";
            this.trackCoolerIdle.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackCoolerIdle.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackCoolerIdle.Properties.Maximum = 100;
            this.trackCoolerIdle.Properties.Minimum = 0;
            this.trackCoolerIdle.Properties.ShowLabels = true;
            this.trackCoolerIdle.Properties.TickFrequency = 10;
            this.trackCoolerIdle.Size = new System.Drawing.Size(146, 45);
            this.trackCoolerIdle.TabIndex = 79;
            this.trackCoolerIdle.Value = 40;
            this.trackCoolerIdle.EditValueChanged += new System.EventHandler(this.trackCoolerIdle_EditValueChanged);
            // 
            // lblCoolerWorkValue
            // 
            this.lblCoolerWorkValue.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCoolerWorkValue.Appearance.Options.UseFont = true;
            this.lblCoolerWorkValue.Location = new System.Drawing.Point(484, 32);
            this.lblCoolerWorkValue.Name = "lblCoolerWorkValue";
            this.lblCoolerWorkValue.Size = new System.Drawing.Size(34, 16);
            this.lblCoolerWorkValue.TabIndex = 80;
            this.lblCoolerWorkValue.Text = "100%";
            // 
            // lblCoolerIdleValue
            // 
            this.lblCoolerIdleValue.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCoolerIdleValue.Appearance.Options.UseFont = true;
            this.lblCoolerIdleValue.Location = new System.Drawing.Point(484, 83);
            this.lblCoolerIdleValue.Name = "lblCoolerIdleValue";
            this.lblCoolerIdleValue.Size = new System.Drawing.Size(27, 16);
            this.lblCoolerIdleValue.TabIndex = 81;
            this.lblCoolerIdleValue.Text = "40%";
            // 
            // lblCoolerWorkInfo
            // 
            this.lblCoolerWorkInfo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl1.ImageOptions.SvgImage")));
            this.lblCoolerWorkInfo.ImageOptions.SvgImageSize = new System.Drawing.Size(15, 15);
            this.lblCoolerWorkInfo.Location = new System.Drawing.Point(521, 33);
            this.lblCoolerWorkInfo.Name = "lblCoolerWorkInfo";
            this.lblCoolerWorkInfo.Size = new System.Drawing.Size(15, 15);
            this.lblCoolerWorkInfo.TabIndex = 82;
            this.toolTipController1.SetToolTip(this.lblCoolerWorkInfo, "Muda a força utilizada pelo cooler e pointer durante o trabalho.\r\nPara corte, mantenha 80% ou mais sempre que possível.\r\nAbaixo de 80% exige atenção ao material e à refrigeração.");
            this.toolTipController1.SetTitle(this.lblCoolerWorkInfo, "Cooler e Pointer Trabalhando");
            // 
            // lblCoolerIdleInfo
            // 
            this.lblCoolerIdleInfo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl1.ImageOptions.SvgImage")));
            this.lblCoolerIdleInfo.ImageOptions.SvgImageSize = new System.Drawing.Size(15, 15);
            this.lblCoolerIdleInfo.Location = new System.Drawing.Point(521, 84);
            this.lblCoolerIdleInfo.Name = "lblCoolerIdleInfo";
            this.lblCoolerIdleInfo.Size = new System.Drawing.Size(15, 15);
            this.lblCoolerIdleInfo.TabIndex = 83;
            this.toolTipController1.SetToolTip(this.lblCoolerIdleInfo, "Muda a força utilizada pelo cooler e pointer quando a máquina está em repouso.\r\nUse 80% ou mais quando quiser manter uma intensidade segura.\r\n0% desliga cooler e pointer nesse estado.");
            this.toolTipController1.SetTitle(this.lblCoolerIdleInfo, "Cooler e Pointer Stand-by");
            // 
            // frmFlowSensorsActuators
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(549, 358);
            this.Controls.Add(this.lblCoolerIdleInfo);
            this.Controls.Add(this.lblCoolerWorkInfo);
            this.Controls.Add(this.lblCoolerIdleValue);
            this.Controls.Add(this.lblCoolerWorkValue);
            this.Controls.Add(this.trackCoolerIdle);
            this.Controls.Add(this.trackCoolerWork);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.lblStandby);
            this.Controls.Add(this.lblTrabalhando);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.lblTempToggle);
            this.Controls.Add(this.lblVazaoToggle);
            this.Controls.Add(this.lblNivelToggle);
            this.Controls.Add(this.lblTempState);
            this.Controls.Add(this.lblVazaoState);
            this.Controls.Add(this.lblNivelState);
            this.Controls.Add(this.lblTemperatura);
            this.Controls.Add(this.lblVazao);
            this.Controls.Add(this.lblNivel);
            this.Controls.Add(this.lblAtuadores);
            this.Controls.Add(this.lblSensores);
            this.Controls.Add(this.separatorControl1);
            this.Controls.Add(this.btnCompressor);
            this.Controls.Add(this.btnBomba);
            this.Controls.Add(this.btnExaustor);
            this.Controls.Add(this.btnMotores);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Image = global::TeldeNia.Properties.Resources.dueink_icon_small;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFlowSensorsActuators";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sensores e Atuadores";
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackCoolerWork.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackCoolerWork)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackCoolerIdle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackCoolerIdle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.SimpleButton btnMotores;
        private DevExpress.XtraEditors.SimpleButton btnExaustor;
        private DevExpress.XtraEditors.SimpleButton btnBomba;
        private DevExpress.XtraEditors.SimpleButton btnCompressor;
        private DevExpress.XtraEditors.SeparatorControl separatorControl1;
        private DevExpress.XtraEditors.LabelControl lblSensores;
        private DevExpress.XtraEditors.LabelControl lblAtuadores;
        private DevExpress.XtraEditors.LabelControl lblNivel;
        private DevExpress.XtraEditors.LabelControl lblVazao;
        private DevExpress.XtraEditors.LabelControl lblTemperatura;
        private DevExpress.XtraEditors.LabelControl lblNivelState;
        private DevExpress.XtraEditors.LabelControl lblVazaoState;
        private DevExpress.XtraEditors.LabelControl lblTempState;
        private DevExpress.XtraEditors.LabelControl lblNivelToggle;
        private DevExpress.XtraEditors.LabelControl lblVazaoToggle;
        private DevExpress.XtraEditors.LabelControl lblTempToggle;
        private System.Windows.Forms.Timer timSensorsActuators;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem Auto;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem Baixa;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl lblStandby;
        private DevExpress.XtraEditors.LabelControl lblTrabalhando;
        private DevExpress.XtraEditors.TrackBarControl trackCoolerWork;
        private DevExpress.XtraEditors.TrackBarControl trackCoolerIdle;
        private DevExpress.XtraEditors.LabelControl lblCoolerWorkValue;
        private DevExpress.XtraEditors.LabelControl lblCoolerIdleValue;
        private DevExpress.XtraEditors.LabelControl lblCoolerWorkInfo;
        private DevExpress.XtraEditors.LabelControl lblCoolerIdleInfo;
        private DevExpress.Utils.ToolTipController toolTipController1;
    }
}
