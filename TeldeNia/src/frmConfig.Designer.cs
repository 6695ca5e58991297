using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors.DXErrorProvider;

namespace TeldeNia
{

    public partial class frmConfig : DevExpress.XtraEditors.XtraForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfig));
            this.tabConfiguration = new DevExpress.XtraBars.Navigation.TabPane();
            this.tabWifi = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.progressPanelWifi = new DevExpress.XtraWaitForm.ProgressPanel();
            this.gridWifiList = new DevExpress.XtraGrid.GridControl();
            this.grid = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.btnEsquecerWifi = new DevExpress.XtraEditors.SimpleButton();
            this.btnAtualizar = new DevExpress.XtraEditors.SimpleButton();
            this.lblSSID = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblAddress = new DevExpress.XtraEditors.LabelControl();
            this.btnConectar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCameraWifi = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tabAtuadores = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.bPronto2 = new DevExpress.XtraEditors.SimpleButton();
            this.txtCircunferencia = new DevExpress.XtraEditors.TextEdit();
            this.lblCircunferencia = new System.Windows.Forms.Label();
            this.separatorControl2 = new DevExpress.XtraEditors.SeparatorControl();
            this.lblEixoRotativo = new DevExpress.XtraEditors.LabelControl();
            this.bPronto = new DevExpress.XtraEditors.SimpleButton();
            this.txtDiametro = new DevExpress.XtraEditors.TextEdit();
            this.lblDiametro = new System.Windows.Forms.Label();
            this.chkAtivarEixo = new DevExpress.XtraEditors.CheckEdit();
            this.tabAvancado = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.lblConfigRotaryAxis = new DevExpress.XtraEditors.LabelControl();
            this.lblDisparoRapido = new DevExpress.XtraEditors.LabelControl();
            this.lblPotencia = new System.Windows.Forms.Label();
            this.txtPotencia = new DevExpress.XtraEditors.TextEdit();
            this.bDisparo = new DevExpress.XtraEditors.SimpleButton();
            this.lblMiraNxt = new DevExpress.XtraEditors.LabelControl();
            this.lblPotenciaNxt = new System.Windows.Forms.Label();
            this.txtPotenciaNxt = new DevExpress.XtraEditors.TextEdit();
            this.bMira = new DevExpress.XtraEditors.SimpleButton();
            this.lblMiraStart = new DevExpress.XtraEditors.LabelControl();
            this.lblPotenciaStart = new System.Windows.Forms.Label();
            this.txtPotenciaStart = new DevExpress.XtraEditors.TextEdit();
            this.bMiraStart = new DevExpress.XtraEditors.SimpleButton();
            this.lblVelMaxContorno = new DevExpress.XtraEditors.LabelControl();
            this.lblVelMaxCorte = new DevExpress.XtraEditors.LabelControl();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.chkLimitarVelCorte = new DevExpress.XtraEditors.CheckEdit();
            this.chkLimitarVelContorno = new DevExpress.XtraEditors.CheckEdit();
            this.txtVelMaxCorte = new DevExpress.XtraEditors.TextEdit();
            this.bVelMaxCorte = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtVelMaxContorno = new DevExpress.XtraEditors.TextEdit();
            this.bVelMaxContorno = new DevExpress.XtraEditors.SimpleButton();
            this.label2 = new System.Windows.Forms.Label();
            this.tabSvgConverter = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.label13 = new System.Windows.Forms.Label();
            this.textthinLinePowerMultiplier = new DevExpress.XtraEditors.TextEdit();
            this.label12 = new System.Windows.Forms.Label();
            this.bThinLineDetector = new DevExpress.XtraEditors.SimpleButton();
            this.textthinLineThresholdMM = new DevExpress.XtraEditors.TextEdit();
            this.chkThinLineDetector = new DevExpress.XtraEditors.CheckEdit();
            this.lblThinLineDetector = new System.Windows.Forms.Label();
            this.bAdjustLine = new DevExpress.XtraEditors.SimpleButton();
            this.txtAdjustLine = new DevExpress.XtraEditors.TextEdit();
            this.lblAjusteLinha = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.bOverscanning = new DevExpress.XtraEditors.SimpleButton();
            this.textOverscanning = new DevExpress.XtraEditors.TextEdit();
            this.chkOverscanning = new DevExpress.XtraEditors.CheckEdit();
            this.lblOverscanning = new System.Windows.Forms.Label();
            this.chkPreenchimentoUnidirecional = new DevExpress.XtraEditors.CheckEdit();
            this.txtLevelGS = new DevExpress.XtraEditors.TextEdit();
            this.lblLevelGS = new DevExpress.XtraEditors.LabelControl();
            this.trackBarLevelGS = new DevExpress.XtraEditors.TrackBarControl();
            this.separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblSVGConfig = new DevExpress.XtraEditors.LabelControl();
            this.lblResPre = new DevExpress.XtraEditors.LabelControl();
            this.cmbResPreenchimento = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tabTerminal = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.commandLog1 = new TeldeNia.UserControls.CommandLog();
            this.lblTerminalStatus = new DevExpress.XtraEditors.LabelControl();
            this.btnUnlockTerminal = new DevExpress.XtraEditors.SimpleButton();
            this.btnEnviar = new DevExpress.XtraEditors.SimpleButton();
            this.terminalMemo = new DevExpress.XtraEditors.MemoEdit();
            this.inputCmd = new DevExpress.XtraEditors.TextEdit();
            this.tabFirmware = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.lblStatusGravacao = new DevExpress.XtraEditors.LabelControl();
            this.pbGravacaoFirmware = new DevExpress.XtraEditors.ProgressBarControl();
            this.bGravarFirmware = new DevExpress.XtraEditors.SimpleButton();
            this.memOutput = new DevExpress.XtraEditors.MemoEdit();
            this.tabConexao = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.btnInstalarDriverUsb = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.chkHabilitarBuscaUsb = new DevExpress.XtraEditors.CheckEdit();
            this.lblConexao = new DevExpress.XtraEditors.LabelControl();
            this.tabSensores = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.lblEstadoHomingAutomatico = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.btnHabilitarHomingAutomatico = new DevExpress.XtraEditors.SimpleButton();
            this.lblEstadoSensores = new System.Windows.Forms.Label();
            this.lblSensores = new DevExpress.XtraEditors.LabelControl();
            this.btnUnlockMachineConfig = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.separatorControl4 = new DevExpress.XtraEditors.SeparatorControl();
            this.lblThreshold = new DevExpress.XtraEditors.LabelControl();
            this.lblTipoPre = new DevExpress.XtraEditors.LabelControl();
            this.cmbTipoPreenchimento = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtThreshold = new DevExpress.XtraEditors.TextEdit();
            this.clrWhite = new System.Windows.Forms.PictureBox();
            this.clrBlack = new System.Windows.Forms.PictureBox();
            this.trackBarThreshold = new DevExpress.XtraEditors.TrackBarControl();
            this.testeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.portalSelmeVioDataSet = new TeldeNia.DataSets.PortalSelmeVioDataSet();
            this.usersBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.usersTableAdapter = new TeldeNia.DataSets.PortalSelmeVioDataSetTableAdapters.UsersTableAdapter();
            this.timerSensors = new System.Windows.Forms.Timer(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.cmbUnidadeEixo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblHomingAutomatico = new DevExpress.XtraEditors.LabelControl();
            this.lblEstadoPortaFrontal = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.btnPortaFrontal = new DevExpress.XtraEditors.SimpleButton();
            this.lblPortaFrontal = new DevExpress.XtraEditors.LabelControl();
            this.lblEstadoSoftLimit = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btnHabilitarSoftLimit = new DevExpress.XtraEditors.SimpleButton();
            this.lblSoftLimit = new DevExpress.XtraEditors.LabelControl();
            this.btnSensoresInfo = new DevExpress.XtraEditors.SimpleButton();
            this.btnHabilitarSensores = new DevExpress.XtraEditors.SimpleButton();
            this.lblEstadoVazao = new System.Windows.Forms.Label();
            this.lblEstadoNivel = new System.Windows.Forms.Label();
            this.lblEstadoTemperatura = new System.Windows.Forms.Label();
            this.lblHabilitarVazao = new System.Windows.Forms.Label();
            this.lblHabilitarNivel = new System.Windows.Forms.Label();
            this.lblHabilitarTemperatura = new System.Windows.Forms.Label();
            this.btnHabilitarVazao = new DevExpress.XtraEditors.SimpleButton();
            this.btnHabilitarNivel = new DevExpress.XtraEditors.SimpleButton();
            this.btnHabilitarTemperatura = new DevExpress.XtraEditors.SimpleButton();
            this.behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            this.timerSearchSdCard = new System.Windows.Forms.Timer(this.components);
            this.toolTipControllerInfo = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabConfiguration)).BeginInit();
            this.tabConfiguration.SuspendLayout();
            this.tabWifi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridWifiList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            this.tabAtuadores.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCircunferencia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiametro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAtivarEixo.Properties)).BeginInit();
            this.tabAvancado.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPotencia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPotenciaNxt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPotenciaStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLimitarVelCorte.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLimitarVelContorno.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVelMaxCorte.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVelMaxContorno.Properties)).BeginInit();
            this.tabSvgConverter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textthinLinePowerMultiplier.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textthinLineThresholdMM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkThinLineDetector.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdjustLine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textOverscanning.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverscanning.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPreenchimentoUnidirecional.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLevelGS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarLevelGS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarLevelGS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbResPreenchimento.Properties)).BeginInit();
            this.tabTerminal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.terminalMemo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputCmd.Properties)).BeginInit();
            this.tabFirmware.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbGravacaoFirmware.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memOutput.Properties)).BeginInit();
            this.tabConexao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkHabilitarBuscaUsb.Properties)).BeginInit();
            this.tabSensores.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipoPreenchimento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThreshold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrWhite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrBlack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarThreshold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.testeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.portalSelmeVioDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.usersBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUnidadeEixo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabConfiguration
            // 
            this.tabConfiguration.Controls.Add(this.tabWifi);
            this.tabConfiguration.Controls.Add(this.tabAtuadores);
            this.tabConfiguration.Controls.Add(this.tabAvancado);
            this.tabConfiguration.Controls.Add(this.tabSvgConverter);
            this.tabConfiguration.Controls.Add(this.tabTerminal);
            this.tabConfiguration.Controls.Add(this.tabFirmware);
            this.tabConfiguration.Controls.Add(this.tabConexao);
            this.tabConfiguration.Controls.Add(this.tabSensores);
            this.tabConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabConfiguration.Location = new System.Drawing.Point(0, 0);
            this.tabConfiguration.Name = "tabConfiguration";
            this.tabConfiguration.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.tabSvgConverter,
            this.tabAtuadores,
            this.tabConexao,
            this.tabWifi,
            this.tabTerminal,
            this.tabAvancado,
            this.tabSensores,
            this.tabFirmware});
            this.tabConfiguration.RegularSize = new System.Drawing.Size(701, 396);
            this.tabConfiguration.SelectedPage = this.tabSvgConverter;
            this.tabConfiguration.Size = new System.Drawing.Size(701, 396);
            this.tabConfiguration.TabIndex = 0;
            this.tabConfiguration.Text = "Resolução";
            this.tabConfiguration.SelectedPageChanged += new DevExpress.XtraBars.Navigation.SelectedPageChangedEventHandler(this.tabConfiguration_SelectedPageChanged);
            // 
            // tabWifi
            // 
            this.tabWifi.Caption = "Wi-Fi";
            this.tabWifi.Controls.Add(this.btnCameraWifi);
            this.tabWifi.Controls.Add(this.btnConectar);
            this.tabWifi.Controls.Add(this.lblAddress);
            this.tabWifi.Controls.Add(this.labelControl4);
            this.tabWifi.Controls.Add(this.lblSSID);
            this.tabWifi.Controls.Add(this.btnAtualizar);
            this.tabWifi.Controls.Add(this.btnEsquecerWifi);
            this.tabWifi.Controls.Add(this.progressPanelWifi);
            this.tabWifi.Controls.Add(this.gridWifiList);
            this.tabWifi.Controls.Add(this.labelControl1);
            this.tabWifi.Name = "tabWifi";
            this.tabWifi.Size = new System.Drawing.Size(701, 363);
            // 
            // progressPanelWifi
            // 
            this.progressPanelWifi.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanelWifi.Appearance.Options.UseBackColor = true;
            this.progressPanelWifi.BarAnimationMotionType = DevExpress.Utils.Animation.MotionType.Linear;
            this.progressPanelWifi.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.progressPanelWifi.Caption = "Aguarde...";
            this.progressPanelWifi.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.progressPanelWifi.Description = "Carregando lista de sinais";
            this.progressPanelWifi.Location = new System.Drawing.Point(215, 152);
            this.progressPanelWifi.Name = "progressPanelWifi";
            this.progressPanelWifi.Size = new System.Drawing.Size(191, 66);
            this.progressPanelWifi.TabIndex = 6;
            this.progressPanelWifi.Text = "Aguarde...";
            this.progressPanelWifi.Visible = false;
            this.progressPanelWifi.WaitAnimationType = DevExpress.Utils.Animation.WaitingAnimatorType.Line;
            // 
            // gridWifiList
            // 
            this.gridWifiList.Location = new System.Drawing.Point(13, 52);
            this.gridWifiList.MainView = this.grid;
            this.gridWifiList.Name = "gridWifiList";
            this.gridWifiList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1});
            this.gridWifiList.Size = new System.Drawing.Size(677, 261);
            this.gridWifiList.TabIndex = 5;
            this.gridWifiList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grid});
            // 
            // grid
            // 
            this.grid.GridControl = this.gridWifiList;
            this.grid.Name = "grid";
            this.grid.OptionsBehavior.Editable = false;
            this.grid.OptionsBehavior.ReadOnly = true;
            this.grid.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grid.OptionsView.ShowGroupPanel = false;
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // 
            // btnEsquecerWifi
            // 
            this.btnEsquecerWifi.AllowFocus = false;
            this.btnEsquecerWifi.Location = new System.Drawing.Point(572, 319);
            this.btnEsquecerWifi.Name = "btnEsquecerWifi";
            this.btnEsquecerWifi.Size = new System.Drawing.Size(97, 23);
            this.btnEsquecerWifi.TabIndex = 7;
            this.btnEsquecerWifi.Text = "Esquecer Wi-Fi";
            this.btnEsquecerWifi.ToolTip = "Desconecte a máquina do seu roteador. A rede interna Orvex voltará a aparecer.\r\n";
            this.btnEsquecerWifi.Click += new System.EventHandler(this.btnEsquecerWifi_Click);
            // 
            // btnAtualizar
            // 
            this.btnAtualizar.AllowFocus = false;
            this.btnAtualizar.Location = new System.Drawing.Point(366, 319);
            this.btnAtualizar.Name = "btnAtualizar";
            this.btnAtualizar.Size = new System.Drawing.Size(97, 23);
            this.btnAtualizar.TabIndex = 8;
            this.btnAtualizar.Text = "Atualizar";
            this.btnAtualizar.ToolTip = "Atualize para ver as redes próximas.\r\n";
            this.btnAtualizar.Click += new System.EventHandler(this.btnAtualizar_Click);
            // 
            // lblSSID
            // 
            this.lblSSID.Location = new System.Drawing.Point(49, 14);
            this.lblSSID.Name = "lblSSID";
            this.lblSSID.Size = new System.Drawing.Size(4, 13);
            this.lblSSID.TabIndex = 9;
            this.lblSSID.Text = "-";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(13, 33);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(14, 13);
            this.labelControl4.TabIndex = 10;
            this.labelControl4.Text = "IP:";
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(49, 33);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(4, 13);
            this.lblAddress.TabIndex = 11;
            this.lblAddress.Text = "-";
            // 
            // btnConectar
            // 
            this.btnConectar.AllowFocus = false;
            this.btnConectar.Location = new System.Drawing.Point(468, 319);
            this.btnConectar.Name = "btnConectar";
            this.btnConectar.Size = new System.Drawing.Size(97, 23);
            this.btnConectar.TabIndex = 12;
            this.btnConectar.Text = "Conectar";
            this.btnConectar.ToolTip = "Clique aqui após selecionar a sua rede da lista.\r\n";
            this.btnConectar.Click += new System.EventHandler(this.btnConectar_Click);
            // 
            // btnCameraWifi
            // 
            this.btnCameraWifi.AllowFocus = false;
            this.btnCameraWifi.Appearance.BackColor = System.Drawing.Color.LightSteelBlue;
            this.btnCameraWifi.Appearance.Options.UseBackColor = true;
            this.btnCameraWifi.Enabled = false;
            this.btnCameraWifi.ImageOptions.SvgImage = global::TeldeNia.Properties.Resources.electronics_photo;
            this.btnCameraWifi.ImageOptions.SvgImageSize = new System.Drawing.Size(15, 15);
            this.btnCameraWifi.Location = new System.Drawing.Point(13, 319);
            this.btnCameraWifi.Name = "btnCameraWifi";
            this.btnCameraWifi.Size = new System.Drawing.Size(97, 23);
            this.btnCameraWifi.TabIndex = 13;
            this.btnCameraWifi.Text = "Configurar";
            this.btnCameraWifi.Visible = false;
            this.btnCameraWifi.Click += new System.EventHandler(this.btnCameraWifi_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(13, 14);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(29, 13);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Rede:";
            // 
            // tabAtuadores
            // 
            this.tabAtuadores.Caption = "Orvex Spin";
            this.tabAtuadores.Controls.Add(this.label3);
            this.tabAtuadores.Controls.Add(this.cmbUnidadeEixo);
            this.tabAtuadores.Controls.Add(this.bPronto2);
            this.tabAtuadores.Controls.Add(this.txtCircunferencia);
            this.tabAtuadores.Controls.Add(this.lblCircunferencia);
            this.tabAtuadores.Controls.Add(this.separatorControl2);
            this.tabAtuadores.Controls.Add(this.lblEixoRotativo);
            this.tabAtuadores.Controls.Add(this.bPronto);
            this.tabAtuadores.Controls.Add(this.txtDiametro);
            this.tabAtuadores.Controls.Add(this.lblDiametro);
            this.tabAtuadores.Controls.Add(this.chkAtivarEixo);
            this.tabAtuadores.Name = "tabAtuadores";
            this.tabAtuadores.Size = new System.Drawing.Size(701, 363);
            // 
            // bPronto2
            // 
            this.bPronto2.AllowFocus = false;
            this.bPronto2.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.bPronto2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bPronto2.ImageOptions.SvgImage")));
            this.bPronto2.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.bPronto2.Location = new System.Drawing.Point(84, 205);
            this.bPronto2.Margin = new System.Windows.Forms.Padding(5);
            this.bPronto2.Name = "bPronto2";
            this.bPronto2.Size = new System.Drawing.Size(22, 20);
            this.bPronto2.TabIndex = 35;
            this.bPronto2.Click += new System.EventHandler(this.bPronto2_Click);
            // 
            // txtCircunferencia
            // 
            this.txtCircunferencia.Location = new System.Drawing.Point(14, 205);
            this.txtCircunferencia.Margin = new System.Windows.Forms.Padding(5);
            this.txtCircunferencia.Name = "txtCircunferencia";
            this.txtCircunferencia.Properties.DisplayFormat.FormatString = "{0:d4}";
            this.txtCircunferencia.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCircunferencia.Properties.EditFormat.FormatString = "{0:d4}";
            this.txtCircunferencia.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCircunferencia.Size = new System.Drawing.Size(60, 20);
            this.txtCircunferencia.TabIndex = 34;
            // 
            // lblCircunferencia
            // 
            this.lblCircunferencia.AutoSize = true;
            this.lblCircunferencia.Location = new System.Drawing.Point(10, 181);
            this.lblCircunferencia.Margin = new System.Windows.Forms.Padding(5);
            this.lblCircunferencia.Name = "lblCircunferencia";
            this.lblCircunferencia.Size = new System.Drawing.Size(103, 13);
            this.lblCircunferencia.TabIndex = 33;
            this.lblCircunferencia.Text = "Circunferência (mm)";
            // 
            // separatorControl2
            // 
            this.separatorControl2.LineOrientation = System.Windows.Forms.Orientation.Vertical;
            this.separatorControl2.Location = new System.Drawing.Point(143, 7);
            this.separatorControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.separatorControl2.Name = "separatorControl2";
            this.separatorControl2.Padding = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.separatorControl2.Size = new System.Drawing.Size(18, 283);
            this.separatorControl2.TabIndex = 32;
            // 
            // lblEixoRotativo
            // 
            this.lblEixoRotativo.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblEixoRotativo.Appearance.Options.UseFont = true;
            this.lblEixoRotativo.Location = new System.Drawing.Point(13, 20);
            this.lblEixoRotativo.Margin = new System.Windows.Forms.Padding(5, 20, 5, 5);
            this.lblEixoRotativo.Name = "lblEixoRotativo";
            this.lblEixoRotativo.Size = new System.Drawing.Size(75, 16);
            this.lblEixoRotativo.TabIndex = 27;
            this.lblEixoRotativo.Text = "Eixo rotativo:";
            // 
            // bPronto
            // 
            this.bPronto.AllowFocus = false;
            this.bPronto.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.bPronto.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bPronto.ImageOptions.SvgImage")));
            this.bPronto.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.bPronto.Location = new System.Drawing.Point(84, 151);
            this.bPronto.Margin = new System.Windows.Forms.Padding(5);
            this.bPronto.Name = "bPronto";
            this.bPronto.Size = new System.Drawing.Size(22, 20);
            this.bPronto.TabIndex = 3;
            this.bPronto.Click += new System.EventHandler(this.bPronto_Click);
            // 
            // txtDiametro
            // 
            this.txtDiametro.Location = new System.Drawing.Point(14, 151);
            this.txtDiametro.Margin = new System.Windows.Forms.Padding(5);
            this.txtDiametro.Name = "txtDiametro";
            this.txtDiametro.Properties.DisplayFormat.FormatString = "{0:d4}";
            this.txtDiametro.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtDiametro.Properties.EditFormat.FormatString = "{0:d4}";
            this.txtDiametro.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtDiametro.Size = new System.Drawing.Size(60, 20);
            this.txtDiametro.TabIndex = 2;
            // 
            // lblDiametro
            // 
            this.lblDiametro.AutoSize = true;
            this.lblDiametro.Location = new System.Drawing.Point(10, 127);
            this.lblDiametro.Margin = new System.Windows.Forms.Padding(5);
            this.lblDiametro.Name = "lblDiametro";
            this.lblDiametro.Size = new System.Drawing.Size(77, 13);
            this.lblDiametro.TabIndex = 1;
            this.lblDiametro.Text = "Diâmetro (mm)";
            // 
            // chkAtivarEixo
            // 
            this.chkAtivarEixo.Location = new System.Drawing.Point(13, 47);
            this.chkAtivarEixo.Margin = new System.Windows.Forms.Padding(15, 5, 5, 5);
            this.chkAtivarEixo.Name = "chkAtivarEixo";
            this.chkAtivarEixo.Properties.AllowFocused = false;
            this.chkAtivarEixo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.chkAtivarEixo.Properties.Appearance.Options.UseFont = true;
            this.chkAtivarEixo.Properties.Caption = "Ativar eixo";
            this.chkAtivarEixo.Size = new System.Drawing.Size(84, 20);
            this.chkAtivarEixo.TabIndex = 0;
            this.chkAtivarEixo.CheckedChanged += new System.EventHandler(this.chkAtivarEixo_CheckedChanged);
            // 
            // tabAvancado
            // 
            this.tabAvancado.Caption = "Avançado";
            this.tabAvancado.Controls.Add(this.label2);
            this.tabAvancado.Controls.Add(this.bVelMaxContorno);
            this.tabAvancado.Controls.Add(this.txtVelMaxContorno);
            this.tabAvancado.Controls.Add(this.label1);
            this.tabAvancado.Controls.Add(this.bVelMaxCorte);
            this.tabAvancado.Controls.Add(this.txtVelMaxCorte);
            this.tabAvancado.Controls.Add(this.chkLimitarVelContorno);
            this.tabAvancado.Controls.Add(this.chkLimitarVelCorte);
            this.tabAvancado.Controls.Add(this.label7);
            this.tabAvancado.Controls.Add(this.label6);
            this.tabAvancado.Controls.Add(this.lblVelMaxCorte);
            this.tabAvancado.Controls.Add(this.lblVelMaxContorno);
            this.tabAvancado.Controls.Add(this.bMiraStart);
            this.tabAvancado.Controls.Add(this.txtPotenciaStart);
            this.tabAvancado.Controls.Add(this.lblPotenciaStart);
            this.tabAvancado.Controls.Add(this.lblMiraStart);
            this.tabAvancado.Controls.Add(this.bMira);
            this.tabAvancado.Controls.Add(this.txtPotenciaNxt);
            this.tabAvancado.Controls.Add(this.lblPotenciaNxt);
            this.tabAvancado.Controls.Add(this.lblMiraNxt);
            this.tabAvancado.Controls.Add(this.bDisparo);
            this.tabAvancado.Controls.Add(this.txtPotencia);
            this.tabAvancado.Controls.Add(this.lblPotencia);
            this.tabAvancado.Controls.Add(this.lblDisparoRapido);
            this.tabAvancado.Controls.Add(this.lblConfigRotaryAxis);
            this.tabAvancado.Name = "tabAvancado";
            this.tabAvancado.Size = new System.Drawing.Size(0, 0);
            // 
            // lblConfigRotaryAxis
            // 
            this.lblConfigRotaryAxis.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblConfigRotaryAxis.Appearance.Options.UseFont = true;
            this.lblConfigRotaryAxis.Location = new System.Drawing.Point(30, 28);
            this.lblConfigRotaryAxis.Margin = new System.Windows.Forms.Padding(5, 20, 5, 5);
            this.lblConfigRotaryAxis.Name = "lblConfigRotaryAxis";
            this.lblConfigRotaryAxis.Size = new System.Drawing.Size(72, 19);
            this.lblConfigRotaryAxis.TabIndex = 26;
            this.lblConfigRotaryAxis.Text = "Atuadores";
            // 
            // lblDisparoRapido
            // 
            this.lblDisparoRapido.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblDisparoRapido.Appearance.Options.UseFont = true;
            this.lblDisparoRapido.Location = new System.Drawing.Point(30, 68);
            this.lblDisparoRapido.Margin = new System.Windows.Forms.Padding(5, 20, 5, 5);
            this.lblDisparoRapido.Name = "lblDisparoRapido";
            this.lblDisparoRapido.Size = new System.Drawing.Size(88, 16);
            this.lblDisparoRapido.TabIndex = 28;
            this.lblDisparoRapido.Text = "Disparo rápido:";
            // 
            // lblPotencia
            // 
            this.lblPotencia.AutoSize = true;
            this.lblPotencia.Location = new System.Drawing.Point(27, 94);
            this.lblPotencia.Margin = new System.Windows.Forms.Padding(5);
            this.lblPotencia.Name = "lblPotencia";
            this.lblPotencia.Size = new System.Drawing.Size(114, 13);
            this.lblPotencia.TabIndex = 29;
            this.lblPotencia.Text = "Potência (padrão 250)";
            // 
            // txtPotencia
            // 
            this.txtPotencia.Location = new System.Drawing.Point(30, 117);
            this.txtPotencia.Margin = new System.Windows.Forms.Padding(5);
            this.txtPotencia.Name = "txtPotencia";
            this.txtPotencia.Properties.DisplayFormat.FormatString = "{0:d4}";
            this.txtPotencia.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPotencia.Properties.EditFormat.FormatString = "{0:d4}";
            this.txtPotencia.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPotencia.Size = new System.Drawing.Size(60, 20);
            this.txtPotencia.TabIndex = 30;
            // 
            // bDisparo
            // 
            this.bDisparo.AllowFocus = false;
            this.bDisparo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.bDisparo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bDisparo.ImageOptions.SvgImage")));
            this.bDisparo.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.bDisparo.Location = new System.Drawing.Point(100, 117);
            this.bDisparo.Margin = new System.Windows.Forms.Padding(5);
            this.bDisparo.Name = "bDisparo";
            this.bDisparo.Size = new System.Drawing.Size(22, 20);
            this.bDisparo.TabIndex = 31;
            this.bDisparo.Click += new System.EventHandler(this.bDisparo_Click);
            // 
            // lblMiraNxt
            // 
            this.lblMiraNxt.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblMiraNxt.Appearance.Options.UseFont = true;
            this.lblMiraNxt.Location = new System.Drawing.Point(30, 146);
            this.lblMiraNxt.Margin = new System.Windows.Forms.Padding(5, 20, 5, 5);
            this.lblMiraNxt.Name = "lblMiraNxt";
            this.lblMiraNxt.Size = new System.Drawing.Size(68, 16);
            this.lblMiraNxt.TabIndex = 36;
            this.lblMiraNxt.Text = "Mira (NXT):";
            // 
            // lblPotenciaNxt
            // 
            this.lblPotenciaNxt.AutoSize = true;
            this.lblPotenciaNxt.Location = new System.Drawing.Point(27, 172);
            this.lblPotenciaNxt.Margin = new System.Windows.Forms.Padding(5);
            this.lblPotenciaNxt.Name = "lblPotenciaNxt";
            this.lblPotenciaNxt.Size = new System.Drawing.Size(108, 13);
            this.lblPotenciaNxt.TabIndex = 37;
            this.lblPotenciaNxt.Text = "Potência (padrão 25)";
            // 
            // txtPotenciaNxt
            // 
            this.txtPotenciaNxt.Location = new System.Drawing.Point(30, 195);
            this.txtPotenciaNxt.Margin = new System.Windows.Forms.Padding(5);
            this.txtPotenciaNxt.Name = "txtPotenciaNxt";
            this.txtPotenciaNxt.Properties.DisplayFormat.FormatString = "{0:d4}";
            this.txtPotenciaNxt.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPotenciaNxt.Properties.EditFormat.FormatString = "{0:d4}";
            this.txtPotenciaNxt.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPotenciaNxt.Size = new System.Drawing.Size(60, 20);
            this.txtPotenciaNxt.TabIndex = 38;
            // 
            // bMira
            // 
            this.bMira.AllowFocus = false;
            this.bMira.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.bMira.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bMira.ImageOptions.SvgImage")));
            this.bMira.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.bMira.Location = new System.Drawing.Point(100, 195);
            this.bMira.Margin = new System.Windows.Forms.Padding(5);
            this.bMira.Name = "bMira";
            this.bMira.Size = new System.Drawing.Size(22, 20);
            this.bMira.TabIndex = 39;
            this.bMira.Click += new System.EventHandler(this.bMira_Click);
            // 
            // lblMiraStart
            // 
            this.lblMiraStart.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblMiraStart.Appearance.Options.UseFont = true;
            this.lblMiraStart.Location = new System.Drawing.Point(30, 230);
            this.lblMiraStart.Margin = new System.Windows.Forms.Padding(5, 20, 5, 5);
            this.lblMiraStart.Name = "lblMiraStart";
            this.lblMiraStart.Size = new System.Drawing.Size(84, 16);
            this.lblMiraStart.TabIndex = 61;
            this.lblMiraStart.Text = "Mira (START):";
            // 
            // lblPotenciaStart
            // 
            this.lblPotenciaStart.AutoSize = true;
            this.lblPotenciaStart.Location = new System.Drawing.Point(27, 256);
            this.lblPotenciaStart.Margin = new System.Windows.Forms.Padding(5);
            this.lblPotenciaStart.Name = "lblPotenciaStart";
            this.lblPotenciaStart.Size = new System.Drawing.Size(108, 13);
            this.lblPotenciaStart.TabIndex = 62;
            this.lblPotenciaStart.Text = "Potência (padrão 150)";
            // 
            // txtPotenciaStart
            // 
            this.txtPotenciaStart.Location = new System.Drawing.Point(30, 279);
            this.txtPotenciaStart.Margin = new System.Windows.Forms.Padding(5);
            this.txtPotenciaStart.Name = "txtPotenciaStart";
            this.txtPotenciaStart.Properties.DisplayFormat.FormatString = "{0:d4}";
            this.txtPotenciaStart.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPotenciaStart.Properties.EditFormat.FormatString = "{0:d4}";
            this.txtPotenciaStart.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPotenciaStart.Size = new System.Drawing.Size(60, 20);
            this.txtPotenciaStart.TabIndex = 63;
            // 
            // bMiraStart
            // 
            this.bMiraStart.AllowFocus = false;
            this.bMiraStart.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.bMiraStart.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bMiraStart.ImageOptions.SvgImage")));
            this.bMiraStart.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.bMiraStart.Location = new System.Drawing.Point(100, 279);
            this.bMiraStart.Margin = new System.Windows.Forms.Padding(5);
            this.bMiraStart.Name = "bMiraStart";
            this.bMiraStart.Size = new System.Drawing.Size(22, 20);
            this.bMiraStart.TabIndex = 64;
            this.bMiraStart.Click += new System.EventHandler(this.bMiraStart_Click);
            // 
            // lblVelMaxContorno
            // 
            this.lblVelMaxContorno.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblVelMaxContorno.Appearance.Options.UseFont = true;
            this.lblVelMaxContorno.Location = new System.Drawing.Point(232, 146);
            this.lblVelMaxContorno.Margin = new System.Windows.Forms.Padding(5, 20, 5, 5);
            this.lblVelMaxContorno.Name = "lblVelMaxContorno";
            this.lblVelMaxContorno.Size = new System.Drawing.Size(57, 16);
            this.lblVelMaxContorno.TabIndex = 93;
            this.lblVelMaxContorno.Tag = "admin";
            this.lblVelMaxContorno.Text = "Contorno:";
            // 
            // lblVelMaxCorte
            // 
            this.lblVelMaxCorte.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblVelMaxCorte.Appearance.Options.UseFont = true;
            this.lblVelMaxCorte.Location = new System.Drawing.Point(232, 68);
            this.lblVelMaxCorte.Margin = new System.Windows.Forms.Padding(5, 20, 5, 5);
            this.lblVelMaxCorte.Name = "lblVelMaxCorte";
            this.lblVelMaxCorte.Size = new System.Drawing.Size(36, 16);
            this.lblVelMaxCorte.TabIndex = 95;
            this.lblVelMaxCorte.Tag = "admin";
            this.lblVelMaxCorte.Text = "Corte:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(232, 168);
            this.label6.Margin = new System.Windows.Forms.Padding(5);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(97, 13);
            this.label6.TabIndex = 96;
            this.label6.Text = "Velocidade máxima";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(232, 94);
            this.label7.Margin = new System.Windows.Forms.Padding(5);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(97, 13);
            this.label7.TabIndex = 97;
            this.label7.Text = "Velocidade máxima";
            // 
            // chkLimitarVelCorte
            // 
            this.chkLimitarVelCorte.Location = new System.Drawing.Point(232, 109);
            this.chkLimitarVelCorte.Margin = new System.Windows.Forms.Padding(15, 5, 5, 5);
            this.chkLimitarVelCorte.Name = "chkLimitarVelCorte";
            this.chkLimitarVelCorte.Properties.AllowFocused = false;
            this.chkLimitarVelCorte.Properties.Caption = "Limitar";
            this.chkLimitarVelCorte.Size = new System.Drawing.Size(69, 20);
            this.chkLimitarVelCorte.TabIndex = 74;
            this.chkLimitarVelCorte.CheckedChanged += new System.EventHandler(this.chkLimitarVelCorte_CheckedChanged);
            // 
            // chkLimitarVelContorno
            // 
            this.chkLimitarVelContorno.Location = new System.Drawing.Point(232, 182);
            this.chkLimitarVelContorno.Margin = new System.Windows.Forms.Padding(15, 5, 5, 5);
            this.chkLimitarVelContorno.Name = "chkLimitarVelContorno";
            this.chkLimitarVelContorno.Properties.AllowFocused = false;
            this.chkLimitarVelContorno.Properties.Caption = "Limitar";
            this.chkLimitarVelContorno.Size = new System.Drawing.Size(66, 20);
            this.chkLimitarVelContorno.TabIndex = 76;
            this.chkLimitarVelContorno.CheckedChanged += new System.EventHandler(this.chkLimitarVelContorno_CheckedChanged);
            // 
            // txtVelMaxCorte
            // 
            this.txtVelMaxCorte.Enabled = false;
            this.txtVelMaxCorte.Location = new System.Drawing.Point(300, 110);
            this.txtVelMaxCorte.Margin = new System.Windows.Forms.Padding(5);
            this.txtVelMaxCorte.Name = "txtVelMaxCorte";
            this.txtVelMaxCorte.Properties.DisplayFormat.FormatString = "{0:d2}";
            this.txtVelMaxCorte.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtVelMaxCorte.Properties.EditFormat.FormatString = "{0:d2}";
            this.txtVelMaxCorte.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtVelMaxCorte.Size = new System.Drawing.Size(60, 20);
            this.txtVelMaxCorte.TabIndex = 77;
            this.txtVelMaxCorte.Tag = "";
            // 
            // bVelMaxCorte
            // 
            this.bVelMaxCorte.AllowFocus = false;
            this.bVelMaxCorte.Enabled = false;
            this.bVelMaxCorte.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.bVelMaxCorte.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bVelMaxCorte.ImageOptions.SvgImage")));
            this.bVelMaxCorte.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.bVelMaxCorte.Location = new System.Drawing.Point(369, 109);
            this.bVelMaxCorte.Margin = new System.Windows.Forms.Padding(5);
            this.bVelMaxCorte.Name = "bVelMaxCorte";
            this.bVelMaxCorte.Size = new System.Drawing.Size(22, 20);
            this.bVelMaxCorte.TabIndex = 78;
            this.bVelMaxCorte.Tag = "";
            this.bVelMaxCorte.Click += new System.EventHandler(this.bVelMaxCorte_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(343, 112);
            this.label1.Margin = new System.Windows.Forms.Padding(5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(18, 13);
            this.label1.TabIndex = 79;
            this.label1.Text = "%";
            // 
            // txtVelMaxContorno
            // 
            this.txtVelMaxContorno.Enabled = false;
            this.txtVelMaxContorno.Location = new System.Drawing.Point(300, 183);
            this.txtVelMaxContorno.Margin = new System.Windows.Forms.Padding(5);
            this.txtVelMaxContorno.Name = "txtVelMaxContorno";
            this.txtVelMaxContorno.Properties.DisplayFormat.FormatString = "{0:d2}";
            this.txtVelMaxContorno.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtVelMaxContorno.Properties.EditFormat.FormatString = "{0:d2}";
            this.txtVelMaxContorno.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtVelMaxContorno.Size = new System.Drawing.Size(60, 20);
            this.txtVelMaxContorno.TabIndex = 80;
            this.txtVelMaxContorno.Tag = "";
            // 
            // bVelMaxContorno
            // 
            this.bVelMaxContorno.AllowFocus = false;
            this.bVelMaxContorno.Enabled = false;
            this.bVelMaxContorno.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.bVelMaxContorno.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bVelMaxContorno.ImageOptions.SvgImage")));
            this.bVelMaxContorno.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.bVelMaxContorno.Location = new System.Drawing.Point(369, 182);
            this.bVelMaxContorno.Margin = new System.Windows.Forms.Padding(5);
            this.bVelMaxContorno.Name = "bVelMaxContorno";
            this.bVelMaxContorno.Size = new System.Drawing.Size(22, 20);
            this.bVelMaxContorno.TabIndex = 81;
            this.bVelMaxContorno.Tag = "";
            this.bVelMaxContorno.Click += new System.EventHandler(this.bVelMaxContorno_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(343, 185);
            this.label2.Margin = new System.Windows.Forms.Padding(5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(18, 13);
            this.label2.TabIndex = 82;
            this.label2.Text = "%";
            // 
            // tabSvgConverter
            // 
            this.tabSvgConverter.Caption = "Preenchimento";
            this.tabSvgConverter.Controls.Add(this.label13);
            this.tabSvgConverter.Controls.Add(this.textthinLinePowerMultiplier);
            this.tabSvgConverter.Controls.Add(this.label12);
            this.tabSvgConverter.Controls.Add(this.bThinLineDetector);
            this.tabSvgConverter.Controls.Add(this.textthinLineThresholdMM);
            this.tabSvgConverter.Controls.Add(this.chkThinLineDetector);
            this.tabSvgConverter.Controls.Add(this.lblThinLineDetector);
            this.tabSvgConverter.Controls.Add(this.bAdjustLine);
            this.tabSvgConverter.Controls.Add(this.txtAdjustLine);
            this.tabSvgConverter.Controls.Add(this.lblAjusteLinha);
            this.tabSvgConverter.Controls.Add(this.label5);
            this.tabSvgConverter.Controls.Add(this.bOverscanning);
            this.tabSvgConverter.Controls.Add(this.textOverscanning);
            this.tabSvgConverter.Controls.Add(this.chkOverscanning);
            this.tabSvgConverter.Controls.Add(this.lblOverscanning);
            this.tabSvgConverter.Controls.Add(this.chkPreenchimentoUnidirecional);
            this.tabSvgConverter.Controls.Add(this.txtLevelGS);
            this.tabSvgConverter.Controls.Add(this.lblLevelGS);
            this.tabSvgConverter.Controls.Add(this.trackBarLevelGS);
            this.tabSvgConverter.Controls.Add(this.separatorControl1);
            this.tabSvgConverter.Controls.Add(this.labelControl3);
            this.tabSvgConverter.Controls.Add(this.lblSVGConfig);
            this.tabSvgConverter.Controls.Add(this.lblResPre);
            this.tabSvgConverter.Controls.Add(this.cmbResPreenchimento);
            this.tabSvgConverter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabSvgConverter.Name = "tabSvgConverter";
            this.tabSvgConverter.Size = new System.Drawing.Size(701, 363);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(204, 233);
            this.label13.Margin = new System.Windows.Forms.Padding(5);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(18, 13);
            this.label13.TabIndex = 104;
            this.label13.Text = "%";
            // 
            // textthinLinePowerMultiplier
            // 
            this.textthinLinePowerMultiplier.Enabled = false;
            this.textthinLinePowerMultiplier.Location = new System.Drawing.Point(162, 230);
            this.textthinLinePowerMultiplier.Margin = new System.Windows.Forms.Padding(5);
            this.textthinLinePowerMultiplier.Name = "textthinLinePowerMultiplier";
            this.textthinLinePowerMultiplier.Properties.DisplayFormat.FormatString = "{0:d2}";
            this.textthinLinePowerMultiplier.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textthinLinePowerMultiplier.Properties.EditFormat.FormatString = "{0:d2}";
            this.textthinLinePowerMultiplier.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textthinLinePowerMultiplier.Size = new System.Drawing.Size(65, 20);
            this.textthinLinePowerMultiplier.TabIndex = 103;
            this.textthinLinePowerMultiplier.Tag = "";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(129, 233);
            this.label12.Margin = new System.Windows.Forms.Padding(5);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(23, 13);
            this.label12.TabIndex = 102;
            this.label12.Text = "mm";
            // 
            // bThinLineDetector
            // 
            this.bThinLineDetector.AllowFocus = false;
            this.bThinLineDetector.Enabled = false;
            this.bThinLineDetector.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.bThinLineDetector.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bThinLineDetector.ImageOptions.SvgImage")));
            this.bThinLineDetector.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.bThinLineDetector.Location = new System.Drawing.Point(237, 230);
            this.bThinLineDetector.Margin = new System.Windows.Forms.Padding(5);
            this.bThinLineDetector.Name = "bThinLineDetector";
            this.bThinLineDetector.Size = new System.Drawing.Size(22, 20);
            this.bThinLineDetector.TabIndex = 101;
            this.bThinLineDetector.Tag = "";
            this.bThinLineDetector.Click += new System.EventHandler(this.bThinLineDetector_Click);
            // 
            // textthinLineThresholdMM
            // 
            this.textthinLineThresholdMM.Enabled = false;
            this.textthinLineThresholdMM.Location = new System.Drawing.Point(88, 230);
            this.textthinLineThresholdMM.Margin = new System.Windows.Forms.Padding(5);
            this.textthinLineThresholdMM.Name = "textthinLineThresholdMM";
            this.textthinLineThresholdMM.Properties.DisplayFormat.FormatString = "{0:d2}";
            this.textthinLineThresholdMM.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textthinLineThresholdMM.Properties.EditFormat.FormatString = "{0:d2}";
            this.textthinLineThresholdMM.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textthinLineThresholdMM.Size = new System.Drawing.Size(65, 20);
            this.textthinLineThresholdMM.TabIndex = 100;
            this.textthinLineThresholdMM.Tag = "";
            // 
            // chkThinLineDetector
            // 
            this.chkThinLineDetector.Location = new System.Drawing.Point(13, 229);
            this.chkThinLineDetector.Margin = new System.Windows.Forms.Padding(15, 5, 5, 5);
            this.chkThinLineDetector.Name = "chkThinLineDetector";
            this.chkThinLineDetector.Properties.AllowFocused = false;
            this.chkThinLineDetector.Properties.Caption = "Habilitar";
            this.chkThinLineDetector.Size = new System.Drawing.Size(69, 20);
            this.chkThinLineDetector.TabIndex = 99;
            this.chkThinLineDetector.CheckedChanged += new System.EventHandler(this.chkThinLineDetector_CheckedChanged);
            // 
            // lblThinLineDetector
            // 
            this.lblThinLineDetector.AutoSize = true;
            this.lblThinLineDetector.Location = new System.Drawing.Point(10, 206);
            this.lblThinLineDetector.Margin = new System.Windows.Forms.Padding(5);
            this.lblThinLineDetector.Name = "lblThinLineDetector";
            this.lblThinLineDetector.Size = new System.Drawing.Size(123, 13);
            this.lblThinLineDetector.TabIndex = 98;
            this.lblThinLineDetector.Text = "Detecção de linhas finas";
            // 
            // bAdjustLine
            // 
            this.bAdjustLine.AllowFocus = false;
            this.bAdjustLine.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.bAdjustLine.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bAdjustLine.ImageOptions.SvgImage")));
            this.bAdjustLine.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.bAdjustLine.Location = new System.Drawing.Point(276, 176);
            this.bAdjustLine.Margin = new System.Windows.Forms.Padding(5);
            this.bAdjustLine.Name = "bAdjustLine";
            this.bAdjustLine.Size = new System.Drawing.Size(22, 20);
            this.bAdjustLine.TabIndex = 92;
            this.bAdjustLine.Click += new System.EventHandler(this.bAdjustLine_Click);
            // 
            // txtAdjustLine
            // 
            this.txtAdjustLine.Location = new System.Drawing.Point(207, 177);
            this.txtAdjustLine.Margin = new System.Windows.Forms.Padding(5);
            this.txtAdjustLine.Name = "txtAdjustLine";
            this.txtAdjustLine.Properties.DisplayFormat.FormatString = "{0:d4}";
            this.txtAdjustLine.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAdjustLine.Properties.EditFormat.FormatString = "{0:d4}";
            this.txtAdjustLine.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAdjustLine.Size = new System.Drawing.Size(66, 20);
            this.txtAdjustLine.TabIndex = 91;
            // 
            // lblAjusteLinha
            // 
            this.lblAjusteLinha.AutoSize = true;
            this.lblAjusteLinha.Location = new System.Drawing.Point(206, 154);
            this.lblAjusteLinha.Margin = new System.Windows.Forms.Padding(5);
            this.lblAjusteLinha.Name = "lblAjusteLinha";
            this.lblAjusteLinha.Size = new System.Drawing.Size(132, 13);
            this.lblAjusteLinha.TabIndex = 90;
            this.lblAjusteLinha.Text = "Ajuste de linha (padrão 0)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(130, 178);
            this.label5.Margin = new System.Windows.Forms.Padding(5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(23, 13);
            this.label5.TabIndex = 88;
            this.label5.Text = "mm";
            // 
            // bOverscanning
            // 
            this.bOverscanning.AllowFocus = false;
            this.bOverscanning.Enabled = false;
            this.bOverscanning.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.bOverscanning.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bOverscanning.ImageOptions.SvgImage")));
            this.bOverscanning.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.bOverscanning.Location = new System.Drawing.Point(157, 177);
            this.bOverscanning.Margin = new System.Windows.Forms.Padding(5);
            this.bOverscanning.Name = "bOverscanning";
            this.bOverscanning.Size = new System.Drawing.Size(22, 20);
            this.bOverscanning.TabIndex = 87;
            this.bOverscanning.Tag = "";
            this.bOverscanning.Click += new System.EventHandler(this.bOverscanning_Click);
            // 
            // textOverscanning
            // 
            this.textOverscanning.Enabled = false;
            this.textOverscanning.Location = new System.Drawing.Point(88, 177);
            this.textOverscanning.Margin = new System.Windows.Forms.Padding(5);
            this.textOverscanning.Name = "textOverscanning";
            this.textOverscanning.Properties.DisplayFormat.FormatString = "{0:d2}";
            this.textOverscanning.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textOverscanning.Properties.EditFormat.FormatString = "{0:d2}";
            this.textOverscanning.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textOverscanning.Size = new System.Drawing.Size(65, 20);
            this.textOverscanning.TabIndex = 86;
            this.textOverscanning.Tag = "";
            // 
            // chkOverscanning
            // 
            this.chkOverscanning.Location = new System.Drawing.Point(13, 176);
            this.chkOverscanning.Margin = new System.Windows.Forms.Padding(15, 5, 5, 5);
            this.chkOverscanning.Name = "chkOverscanning";
            this.chkOverscanning.Properties.AllowFocused = false;
            this.chkOverscanning.Properties.Caption = "Habilitar";
            this.chkOverscanning.Size = new System.Drawing.Size(69, 20);
            this.chkOverscanning.TabIndex = 85;
            this.chkOverscanning.CheckedChanged += new System.EventHandler(this.chkOverscanning_CheckedChanged);
            // 
            // lblOverscanning
            // 
            this.lblOverscanning.AutoSize = true;
            this.lblOverscanning.Location = new System.Drawing.Point(13, 153);
            this.lblOverscanning.Margin = new System.Windows.Forms.Padding(5);
            this.lblOverscanning.Name = "lblOverscanning";
            this.lblOverscanning.Size = new System.Drawing.Size(73, 13);
            this.lblOverscanning.TabIndex = 84;
            this.lblOverscanning.Text = "Overscanning";
            // 
            // chkPreenchimentoUnidirecional
            // 
            this.chkPreenchimentoUnidirecional.Location = new System.Drawing.Point(13, 120);
            this.chkPreenchimentoUnidirecional.Margin = new System.Windows.Forms.Padding(15, 5, 5, 5);
            this.chkPreenchimentoUnidirecional.Name = "chkPreenchimentoUnidirecional";
            this.chkPreenchimentoUnidirecional.Properties.AllowFocused = false;
            this.chkPreenchimentoUnidirecional.Properties.Caption = "Preenchimento unidirecional";
            this.chkPreenchimentoUnidirecional.Size = new System.Drawing.Size(174, 20);
            this.chkPreenchimentoUnidirecional.TabIndex = 105;
            this.chkPreenchimentoUnidirecional.CheckedChanged += new System.EventHandler(this.chkPreenchimentoUnidirecional_CheckedChanged);
            // 
            // txtLevelGS
            // 
            this.txtLevelGS.EditValue = "50";
            this.txtLevelGS.Enabled = false;
            this.txtLevelGS.Location = new System.Drawing.Point(416, 98);
            this.txtLevelGS.Margin = new System.Windows.Forms.Padding(5);
            this.txtLevelGS.Name = "txtLevelGS";
            this.txtLevelGS.Properties.DisplayFormat.FormatString = "{0:d4}";
            this.txtLevelGS.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtLevelGS.Properties.EditFormat.FormatString = "{0:d4}";
            this.txtLevelGS.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtLevelGS.Properties.Mask.EditMask = "d";
            this.txtLevelGS.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtLevelGS.Size = new System.Drawing.Size(36, 20);
            this.txtLevelGS.TabIndex = 31;
            this.txtLevelGS.Visible = false;
            this.txtLevelGS.EditValueChanged += new System.EventHandler(this.txtLevelGS_EditValueChanged);
            // 
            // lblLevelGS
            // 
            this.lblLevelGS.Location = new System.Drawing.Point(416, 75);
            this.lblLevelGS.Margin = new System.Windows.Forms.Padding(5);
            this.lblLevelGS.Name = "lblLevelGS";
            this.lblLevelGS.Size = new System.Drawing.Size(135, 13);
            this.lblLevelGS.TabIndex = 30;
            this.lblLevelGS.Text = "Nível de detalhe (1 a 100%)";
            this.lblLevelGS.Visible = false;
            // 
            // trackBarLevelGS
            // 
            this.trackBarLevelGS.EditValue = 50;
            this.trackBarLevelGS.Enabled = false;
            this.trackBarLevelGS.Location = new System.Drawing.Point(487, 98);
            this.trackBarLevelGS.Margin = new System.Windows.Forms.Padding(5);
            this.trackBarLevelGS.Name = "trackBarLevelGS";
            this.trackBarLevelGS.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarLevelGS.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarLevelGS.Properties.Maximum = 100;
            this.trackBarLevelGS.Properties.Minimum = 1;
            this.trackBarLevelGS.Properties.TickFrequency = 10;
            this.trackBarLevelGS.Size = new System.Drawing.Size(150, 45);
            this.trackBarLevelGS.TabIndex = 29;
            this.trackBarLevelGS.Value = 50;
            this.trackBarLevelGS.Visible = false;
            this.trackBarLevelGS.EditValueChanged += new System.EventHandler(this.trackBarLevelGS_EditValueChanged);
            // 
            // separatorControl1
            // 
            this.separatorControl1.LineOrientation = System.Windows.Forms.Orientation.Vertical;
            this.separatorControl1.Location = new System.Drawing.Point(625, 34);
            this.separatorControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.separatorControl1.Name = "separatorControl1";
            this.separatorControl1.Padding = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.separatorControl1.Size = new System.Drawing.Size(64, 210);
            this.separatorControl1.TabIndex = 24;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(13, 63);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(5, 20, 5, 5);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(90, 16);
            this.labelControl3.TabIndex = 22;
            this.labelControl3.Text = "Preenchimento:";
            this.labelControl3.Visible = false;
            // 
            // lblSVGConfig
            // 
            this.lblSVGConfig.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblSVGConfig.Appearance.Options.UseFont = true;
            this.lblSVGConfig.Location = new System.Drawing.Point(13, 20);
            this.lblSVGConfig.Margin = new System.Windows.Forms.Padding(5, 20, 5, 5);
            this.lblSVGConfig.Name = "lblSVGConfig";
            this.lblSVGConfig.Size = new System.Drawing.Size(265, 19);
            this.lblSVGConfig.TabIndex = 21;
            this.lblSVGConfig.Text = "Configurações de Geração do G-Code";
            // 
            // lblResPre
            // 
            this.lblResPre.Location = new System.Drawing.Point(13, 63);
            this.lblResPre.Margin = new System.Windows.Forms.Padding(5);
            this.lblResPre.Name = "lblResPre";
            this.lblResPre.Size = new System.Drawing.Size(49, 13);
            this.lblResPre.TabIndex = 9;
            this.lblResPre.Text = "Resolução";
            // 
            // cmbResPreenchimento
            // 
            this.cmbResPreenchimento.EditValue = "Baixa";
            this.cmbResPreenchimento.Location = new System.Drawing.Point(13, 83);
            this.cmbResPreenchimento.Margin = new System.Windows.Forms.Padding(5);
            this.cmbResPreenchimento.Name = "cmbResPreenchimento";
            this.cmbResPreenchimento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbResPreenchimento.Properties.Items.AddRange(new object[] {
            "Baixa",
            "Média Baixa",
            "Média",
            "Média Alta",
            "Alta",
            "Muito Alta"});
            this.cmbResPreenchimento.Size = new System.Drawing.Size(119, 20);
            this.cmbResPreenchimento.TabIndex = 6;
            this.cmbResPreenchimento.SelectedValueChanged += new System.EventHandler(this.cmbResPreenchimento_SelectedValueChanged);
            // 
            // tabTerminal
            // 
            this.tabTerminal.Caption = "Terminal";
            this.tabTerminal.Controls.Add(this.commandLog1);
            this.tabTerminal.Controls.Add(this.lblTerminalStatus);
            this.tabTerminal.Controls.Add(this.btnUnlockTerminal);
            this.tabTerminal.Controls.Add(this.btnEnviar);
            this.tabTerminal.Controls.Add(this.terminalMemo);
            this.tabTerminal.Controls.Add(this.inputCmd);
            this.tabTerminal.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabTerminal.Name = "tabTerminal";
            this.tabTerminal.Size = new System.Drawing.Size(701, 363);
            // 
            // commandLog1
            // 
            this.commandLog1.Location = new System.Drawing.Point(14, 17);
            this.commandLog1.Margin = new System.Windows.Forms.Padding(4);
            this.commandLog1.Name = "commandLog1";
            this.commandLog1.Size = new System.Drawing.Size(675, 295);
            this.commandLog1.TabIndex = 9;
            // 
            // lblTerminalStatus
            // 
            this.lblTerminalStatus.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("lblTerminalStatus.ImageOptions.SvgImage")));
            this.lblTerminalStatus.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.lblTerminalStatus.Location = new System.Drawing.Point(594, 291);
            this.lblTerminalStatus.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblTerminalStatus.Name = "lblTerminalStatus";
            this.lblTerminalStatus.Size = new System.Drawing.Size(20, 20);
            this.lblTerminalStatus.TabIndex = 8;
            this.lblTerminalStatus.Visible = false;
            // 
            // btnUnlockTerminal
            // 
            this.btnUnlockTerminal.AllowFocus = false;
            this.btnUnlockTerminal.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnUnlockTerminal.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnUnlockTerminal.ImageOptions.SvgImage")));
            this.btnUnlockTerminal.ImageOptions.SvgImageSize = new System.Drawing.Size(12, 12);
            this.btnUnlockTerminal.Location = new System.Drawing.Point(602, 333);
            this.btnUnlockTerminal.Margin = new System.Windows.Forms.Padding(5);
            this.btnUnlockTerminal.Name = "btnUnlockTerminal";
            this.btnUnlockTerminal.Size = new System.Drawing.Size(20, 18);
            this.btnUnlockTerminal.TabIndex = 7;
            this.btnUnlockTerminal.Click += new System.EventHandler(this.btnUnlockTerminal_Click);
            // 
            // btnEnviar
            // 
            this.btnEnviar.AllowFocus = false;
            this.btnEnviar.Enabled = false;
            this.btnEnviar.Location = new System.Drawing.Point(633, 328);
            this.btnEnviar.Margin = new System.Windows.Forms.Padding(5);
            this.btnEnviar.Name = "btnEnviar";
            this.btnEnviar.Size = new System.Drawing.Size(57, 24);
            this.btnEnviar.TabIndex = 6;
            this.btnEnviar.Text = "Enviar";
            this.btnEnviar.Click += new System.EventHandler(this.btnEnviar_Click);
            // 
            // terminalMemo
            // 
            this.terminalMemo.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.terminalMemo.Location = new System.Drawing.Point(13, 15);
            this.terminalMemo.Margin = new System.Windows.Forms.Padding(5, 15, 5, 5);
            this.terminalMemo.Name = "terminalMemo";
            this.terminalMemo.Properties.ReadOnly = true;
            this.terminalMemo.Properties.WordWrap = false;
            this.terminalMemo.Size = new System.Drawing.Size(658, 298);
            this.terminalMemo.TabIndex = 5;
            this.terminalMemo.EditValueChanged += new System.EventHandler(this.terminalMemo_EditValueChanged);
            this.terminalMemo.MouseEnter += new System.EventHandler(this.terminalMemo_MouseEnter);
            this.terminalMemo.MouseLeave += new System.EventHandler(this.terminalMemo_MouseLeave);
            // 
            // inputCmd
            // 
            this.inputCmd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.inputCmd.Enabled = false;
            this.inputCmd.Location = new System.Drawing.Point(14, 329);
            this.inputCmd.Margin = new System.Windows.Forms.Padding(5);
            this.inputCmd.Name = "inputCmd";
            this.inputCmd.Size = new System.Drawing.Size(701, 20);
            this.inputCmd.TabIndex = 4;
            this.inputCmd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.inputCmd_KeyDown);
            // 
            // tabFirmware
            // 
            this.tabFirmware.Caption = "Firmware";
            this.tabFirmware.Controls.Add(this.lblStatusGravacao);
            this.tabFirmware.Controls.Add(this.pbGravacaoFirmware);
            this.tabFirmware.Controls.Add(this.bGravarFirmware);
            this.tabFirmware.Controls.Add(this.memOutput);
            this.tabFirmware.Name = "tabFirmware";
            this.tabFirmware.PageVisible = false;
            this.tabFirmware.Size = new System.Drawing.Size(0, 0);
            // 
            // lblStatusGravacao
            // 
            this.lblStatusGravacao.Location = new System.Drawing.Point(18, 323);
            this.lblStatusGravacao.Margin = new System.Windows.Forms.Padding(10);
            this.lblStatusGravacao.Name = "lblStatusGravacao";
            this.lblStatusGravacao.Size = new System.Drawing.Size(80, 13);
            this.lblStatusGravacao.TabIndex = 13;
            this.lblStatusGravacao.Text = "Status Gravação";
            // 
            // pbGravacaoFirmware
            // 
            this.pbGravacaoFirmware.Location = new System.Drawing.Point(12, 318);
            this.pbGravacaoFirmware.Margin = new System.Windows.Forms.Padding(5);
            this.pbGravacaoFirmware.Name = "pbGravacaoFirmware";
            this.pbGravacaoFirmware.Size = new System.Drawing.Size(581, 24);
            this.pbGravacaoFirmware.TabIndex = 12;
            // 
            // bGravarFirmware
            // 
            this.bGravarFirmware.AllowFocus = false;
            this.bGravarFirmware.Location = new System.Drawing.Point(603, 318);
            this.bGravarFirmware.Margin = new System.Windows.Forms.Padding(5);
            this.bGravarFirmware.Name = "bGravarFirmware";
            this.bGravarFirmware.Size = new System.Drawing.Size(85, 24);
            this.bGravarFirmware.TabIndex = 10;
            this.bGravarFirmware.Text = "Gravar";
            this.bGravarFirmware.Click += new System.EventHandler(this.bGravarFirmware_Click);
            // 
            // memOutput
            // 
            this.memOutput.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.memOutput.Location = new System.Drawing.Point(12, 15);
            this.memOutput.Margin = new System.Windows.Forms.Padding(5, 15, 5, 5);
            this.memOutput.Name = "memOutput";
            this.memOutput.Properties.ReadOnly = true;
            this.memOutput.Size = new System.Drawing.Size(676, 293);
            this.memOutput.TabIndex = 6;
            this.memOutput.EditValueChanged += new System.EventHandler(this.memOutput_EditValueChanged);
            // 
            // tabConexao
            // 
            this.tabConexao.Caption = "Conexão";
            this.tabConexao.Controls.Add(this.btnInstalarDriverUsb);
            this.tabConexao.Controls.Add(this.labelControl10);
            this.tabConexao.Controls.Add(this.chkHabilitarBuscaUsb);
            this.tabConexao.Controls.Add(this.lblConexao);
            this.tabConexao.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabConexao.Name = "tabConexao";
            this.tabConexao.Size = new System.Drawing.Size(0, 0);
            // 
            // btnInstalarDriverUsb
            // 
            this.btnInstalarDriverUsb.AllowFocus = false;
            this.btnInstalarDriverUsb.Location = new System.Drawing.Point(20, 130);
            this.btnInstalarDriverUsb.Name = "btnInstalarDriverUsb";
            this.btnInstalarDriverUsb.Size = new System.Drawing.Size(132, 30);
            this.btnInstalarDriverUsb.TabIndex = 78;
            this.btnInstalarDriverUsb.Text = "Instalar driver USB";
            this.btnInstalarDriverUsb.ToolTip = "Instale manualmente o driver USB.\r\nO cabo USB deve estar conectado durante a inst" +
    "alação.\r\nVerifique a integridade do cabo USB.";
            this.btnInstalarDriverUsb.Click += new System.EventHandler(this.btnInstalarDriverUsb_Click);
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControl10.Appearance.Options.UseFont = true;
            this.labelControl10.Location = new System.Drawing.Point(13, 20);
            this.labelControl10.Margin = new System.Windows.Forms.Padding(5, 20, 5, 5);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(61, 19);
            this.labelControl10.TabIndex = 77;
            this.labelControl10.Text = "Conexão";
            // 
            // chkHabilitarBuscaUsb
            // 
            this.chkHabilitarBuscaUsb.EditValue = true;
            this.chkHabilitarBuscaUsb.Location = new System.Drawing.Point(20, 91);
            this.chkHabilitarBuscaUsb.Margin = new System.Windows.Forms.Padding(15, 5, 5, 5);
            this.chkHabilitarBuscaUsb.Name = "chkHabilitarBuscaUsb";
            this.chkHabilitarBuscaUsb.Properties.AllowFocused = false;
            this.chkHabilitarBuscaUsb.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.chkHabilitarBuscaUsb.Properties.Appearance.Options.UseFont = true;
            this.chkHabilitarBuscaUsb.Properties.Caption = "Habilitar busca pela USB";
            this.chkHabilitarBuscaUsb.Size = new System.Drawing.Size(152, 20);
            this.chkHabilitarBuscaUsb.TabIndex = 76;
            this.chkHabilitarBuscaUsb.CheckedChanged += new System.EventHandler(this.chkHabilitarBuscaUsb_CheckedChanged);
            // 
            // lblConexao
            // 
            this.lblConexao.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblConexao.Appearance.Options.UseFont = true;
            this.lblConexao.Location = new System.Drawing.Point(20, 65);
            this.lblConexao.Margin = new System.Windows.Forms.Padding(5, 20, 5, 5);
            this.lblConexao.Name = "lblConexao";
            this.lblConexao.Size = new System.Drawing.Size(38, 16);
            this.lblConexao.TabIndex = 75;
            this.lblConexao.Tag = "admin";
            this.lblConexao.Text = "Busca:";
            // 
            // tabSensores
            // 
            this.tabSensores.Caption = "Sensores";
            this.tabSensores.Controls.Add(this.lblEstadoHomingAutomatico);
            this.tabSensores.Controls.Add(this.label11);
            this.tabSensores.Controls.Add(this.btnHabilitarHomingAutomatico);
            this.tabSensores.Controls.Add(this.lblHomingAutomatico);
            this.tabSensores.Controls.Add(this.lblEstadoPortaFrontal);
            this.tabSensores.Controls.Add(this.label10);
            this.tabSensores.Controls.Add(this.btnPortaFrontal);
            this.tabSensores.Controls.Add(this.lblPortaFrontal);
            this.tabSensores.Controls.Add(this.lblEstadoSoftLimit);
            this.tabSensores.Controls.Add(this.label9);
            this.tabSensores.Controls.Add(this.btnHabilitarSoftLimit);
            this.tabSensores.Controls.Add(this.lblSoftLimit);
            this.tabSensores.Controls.Add(this.btnSensoresInfo);
            this.tabSensores.Controls.Add(this.btnHabilitarSensores);
            this.tabSensores.Controls.Add(this.lblEstadoVazao);
            this.tabSensores.Controls.Add(this.lblEstadoNivel);
            this.tabSensores.Controls.Add(this.lblEstadoTemperatura);
            this.tabSensores.Controls.Add(this.lblHabilitarVazao);
            this.tabSensores.Controls.Add(this.lblHabilitarNivel);
            this.tabSensores.Controls.Add(this.lblHabilitarTemperatura);
            this.tabSensores.Controls.Add(this.btnHabilitarVazao);
            this.tabSensores.Controls.Add(this.btnHabilitarNivel);
            this.tabSensores.Controls.Add(this.btnHabilitarTemperatura);
            this.tabSensores.Controls.Add(this.lblEstadoSensores);
            this.tabSensores.Controls.Add(this.lblSensores);
            this.tabSensores.Controls.Add(this.btnUnlockMachineConfig);
            this.tabSensores.Controls.Add(this.labelControl11);
            this.tabSensores.Controls.Add(this.separatorControl4);
            this.tabSensores.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabSensores.Name = "tabSensores";
            this.tabSensores.Size = new System.Drawing.Size(0, 0);
            // 
            // lblEstadoHomingAutomatico
            // 
            this.lblEstadoHomingAutomatico.AutoSize = true;
            this.lblEstadoHomingAutomatico.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold);
            this.lblEstadoHomingAutomatico.Location = new System.Drawing.Point(317, 95);
            this.lblEstadoHomingAutomatico.Margin = new System.Windows.Forms.Padding(5);
            this.lblEstadoHomingAutomatico.Name = "lblEstadoHomingAutomatico";
            this.lblEstadoHomingAutomatico.Size = new System.Drawing.Size(71, 13);
            this.lblEstadoHomingAutomatico.TabIndex = 120;
            this.lblEstadoHomingAutomatico.Text = "Desativado";
            this.lblEstadoHomingAutomatico.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(270, 95);
            this.label11.Margin = new System.Windows.Forms.Padding(5);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(21, 13);
            this.label11.TabIndex = 119;
            this.label11.Text = "HA";
            // 
            // btnHabilitarHomingAutomatico
            // 
            this.btnHabilitarHomingAutomatico.AllowFocus = false;
            this.btnHabilitarHomingAutomatico.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnHabilitarHomingAutomatico.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnHabilitarHomingAutomatico.ImageOptions.SvgImage")));
            this.btnHabilitarHomingAutomatico.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.btnHabilitarHomingAutomatico.Location = new System.Drawing.Point(243, 91);
            this.btnHabilitarHomingAutomatico.Margin = new System.Windows.Forms.Padding(5);
            this.btnHabilitarHomingAutomatico.Name = "btnHabilitarHomingAutomatico";
            this.btnHabilitarHomingAutomatico.Size = new System.Drawing.Size(22, 20);
            this.btnHabilitarHomingAutomatico.TabIndex = 118;
            this.btnHabilitarHomingAutomatico.ToolTip = "Habilita/desabilita homing automático.";
            this.btnHabilitarHomingAutomatico.Click += new System.EventHandler(this.btnHabilitarHomingAutomatico_Click);
            // 
            // lblEstadoSensores
            // 
            this.lblEstadoSensores.AutoSize = true;
            this.lblEstadoSensores.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold);
            this.lblEstadoSensores.Location = new System.Drawing.Point(39, 94);
            this.lblEstadoSensores.Margin = new System.Windows.Forms.Padding(5);
            this.lblEstadoSensores.Name = "lblEstadoSensores";
            this.lblEstadoSensores.Size = new System.Drawing.Size(68, 13);
            this.lblEstadoSensores.TabIndex = 97;
            this.lblEstadoSensores.Text = "Inativados";
            this.lblEstadoSensores.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSensores
            // 
            this.lblSensores.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblSensores.Appearance.Options.UseFont = true;
            this.lblSensores.Location = new System.Drawing.Point(13, 65);
            this.lblSensores.Margin = new System.Windows.Forms.Padding(5, 20, 5, 5);
            this.lblSensores.Name = "lblSensores";
            this.lblSensores.Size = new System.Drawing.Size(58, 16);
            this.lblSensores.TabIndex = 96;
            this.lblSensores.Tag = "admin";
            this.lblSensores.Text = "Sensores:";
            // 
            // btnUnlockMachineConfig
            // 
            this.btnUnlockMachineConfig.AllowFocus = false;
            this.btnUnlockMachineConfig.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnUnlockMachineConfig.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnUnlockMachineConfig.ImageOptions.SvgImage")));
            this.btnUnlockMachineConfig.ImageOptions.SvgImageSize = new System.Drawing.Size(12, 12);
            this.btnUnlockMachineConfig.Location = new System.Drawing.Point(143, 66);
            this.btnUnlockMachineConfig.Margin = new System.Windows.Forms.Padding(5);
            this.btnUnlockMachineConfig.Name = "btnUnlockMachineConfig";
            this.btnUnlockMachineConfig.Size = new System.Drawing.Size(20, 18);
            this.btnUnlockMachineConfig.TabIndex = 95;
            this.btnUnlockMachineConfig.Click += new System.EventHandler(this.btnUnlockMachineConfig_Click);
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControl11.Appearance.Options.UseFont = true;
            this.labelControl11.Location = new System.Drawing.Point(13, 20);
            this.labelControl11.Margin = new System.Windows.Forms.Padding(5, 20, 5, 5);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(63, 19);
            this.labelControl11.TabIndex = 43;
            this.labelControl11.Text = "Sensores";
            // 
            // separatorControl4
            // 
            this.separatorControl4.LineOrientation = System.Windows.Forms.Orientation.Vertical;
            this.separatorControl4.Location = new System.Drawing.Point(201, 66);
            this.separatorControl4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.separatorControl4.Name = "separatorControl4";
            this.separatorControl4.Padding = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.separatorControl4.Size = new System.Drawing.Size(33, 283);
            this.separatorControl4.TabIndex = 42;
            this.separatorControl4.Tag = "admin";
            // 
            // lblThreshold
            // 
            this.lblThreshold.Location = new System.Drawing.Point(13, 140);
            this.lblThreshold.Margin = new System.Windows.Forms.Padding(5);
            this.lblThreshold.Name = "lblThreshold";
            this.lblThreshold.Size = new System.Drawing.Size(74, 13);
            this.lblThreshold.TabIndex = 10;
            this.lblThreshold.Text = "Limiar (0 a 255)";
            this.lblThreshold.Visible = false;
            // 
            // lblTipoPre
            // 
            this.lblTipoPre.Location = new System.Drawing.Point(142, 90);
            this.lblTipoPre.Margin = new System.Windows.Forms.Padding(5);
            this.lblTipoPre.Name = "lblTipoPre";
            this.lblTipoPre.Size = new System.Drawing.Size(20, 13);
            this.lblTipoPre.TabIndex = 8;
            this.lblTipoPre.Text = "Tipo";
            this.lblTipoPre.Visible = false;
            // 
            // cmbTipoPreenchimento
            // 
            this.cmbTipoPreenchimento.EditValue = "Preto e branco";
            this.cmbTipoPreenchimento.Location = new System.Drawing.Point(142, 110);
            this.cmbTipoPreenchimento.Margin = new System.Windows.Forms.Padding(5);
            this.cmbTipoPreenchimento.Name = "cmbTipoPreenchimento";
            this.cmbTipoPreenchimento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbTipoPreenchimento.Properties.Items.AddRange(new object[] {
            "Preto e branco",
            "Meio tom",
            "Escala de cinza"});
            this.cmbTipoPreenchimento.Size = new System.Drawing.Size(119, 20);
            this.cmbTipoPreenchimento.TabIndex = 7;
            this.cmbTipoPreenchimento.Visible = false;
            this.cmbTipoPreenchimento.SelectedValueChanged += new System.EventHandler(this.cmbTipoPreenchimento_SelectedValueChanged);
            // 
            // txtThreshold
            // 
            this.txtThreshold.EditValue = "250";
            this.txtThreshold.Location = new System.Drawing.Point(13, 162);
            this.txtThreshold.Margin = new System.Windows.Forms.Padding(5);
            this.txtThreshold.Name = "txtThreshold";
            this.txtThreshold.Properties.DisplayFormat.FormatString = "{0:d4}";
            this.txtThreshold.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtThreshold.Properties.EditFormat.FormatString = "{0:d4}";
            this.txtThreshold.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtThreshold.Properties.Mask.EditMask = "d";
            this.txtThreshold.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtThreshold.Size = new System.Drawing.Size(36, 20);
            this.txtThreshold.TabIndex = 5;
            this.txtThreshold.Visible = false;
            this.txtThreshold.EditValueChanged += new System.EventHandler(this.txtThreshold_EditValueChanged);
            // 
            // clrWhite
            // 
            this.clrWhite.BackColor = System.Drawing.Color.White;
            this.clrWhite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clrWhite.Location = new System.Drawing.Point(59, 162);
            this.clrWhite.Margin = new System.Windows.Forms.Padding(5);
            this.clrWhite.Name = "clrWhite";
            this.clrWhite.Size = new System.Drawing.Size(17, 17);
            this.clrWhite.TabIndex = 20;
            this.clrWhite.TabStop = false;
            this.clrWhite.Visible = false;
            // 
            // clrBlack
            // 
            this.clrBlack.BackColor = System.Drawing.Color.Black;
            this.clrBlack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clrBlack.Location = new System.Drawing.Point(244, 162);
            this.clrBlack.Margin = new System.Windows.Forms.Padding(5);
            this.clrBlack.Name = "clrBlack";
            this.clrBlack.Size = new System.Drawing.Size(17, 17);
            this.clrBlack.TabIndex = 19;
            this.clrBlack.TabStop = false;
            this.clrBlack.Visible = false;
            // 
            // trackBarThreshold
            // 
            this.trackBarThreshold.EditValue = 250;
            this.trackBarThreshold.Location = new System.Drawing.Point(84, 162);
            this.trackBarThreshold.Margin = new System.Windows.Forms.Padding(5);
            this.trackBarThreshold.Name = "trackBarThreshold";
            this.trackBarThreshold.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarThreshold.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarThreshold.Properties.LargeChange = 20;
            this.trackBarThreshold.Properties.Maximum = 254;
            this.trackBarThreshold.Properties.SmallChange = 10;
            this.trackBarThreshold.Properties.TickFrequency = 20;
            this.trackBarThreshold.Size = new System.Drawing.Size(150, 45);
            this.trackBarThreshold.TabIndex = 13;
            this.trackBarThreshold.Value = 250;
            this.trackBarThreshold.Visible = false;
            this.trackBarThreshold.EditValueChanged += new System.EventHandler(this.trackBarThreshold_EditValueChanged);
            // 
            // portalSelmeVioDataSet
            // 
            this.portalSelmeVioDataSet.DataSetName = "PortalSelmeVioDataSet";
            this.portalSelmeVioDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // usersBindingSource
            // 
            this.usersBindingSource.DataMember = "Users";
            this.usersBindingSource.DataSource = this.portalSelmeVioDataSet;
            // 
            // usersTableAdapter
            // 
            this.usersTableAdapter.ClearBeforeFill = true;
            // 
            // timerSensors
            // 
            this.timerSensors.Enabled = true;
            this.timerSensors.Interval = 1500;
            this.timerSensors.Tick += new System.EventHandler(this.timerSensors_Tick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 76);
            this.label3.Margin = new System.Windows.Forms.Padding(5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 60;
            this.label3.Text = "Unidade";
            // 
            // cmbUnidadeEixo
            // 
            this.cmbUnidadeEixo.EditValue = "mm";
            this.cmbUnidadeEixo.Location = new System.Drawing.Point(13, 99);
            this.cmbUnidadeEixo.Margin = new System.Windows.Forms.Padding(5);
            this.cmbUnidadeEixo.Name = "cmbUnidadeEixo";
            this.cmbUnidadeEixo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbUnidadeEixo.Properties.Items.AddRange(new object[] {
            "mm",
            "cm"});
            this.cmbUnidadeEixo.Size = new System.Drawing.Size(61, 20);
            this.cmbUnidadeEixo.TabIndex = 59;
            this.cmbUnidadeEixo.SelectedIndexChanged += new System.EventHandler(this.cmbUnidadeEixo_SelectedIndexChanged);
            // 
            // lblHomingAutomatico
            // 
            this.lblHomingAutomatico.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblHomingAutomatico.Appearance.Options.UseFont = true;
            this.lblHomingAutomatico.Location = new System.Drawing.Point(243, 65);
            this.lblHomingAutomatico.Margin = new System.Windows.Forms.Padding(5, 15, 5, 5);
            this.lblHomingAutomatico.Name = "lblHomingAutomatico";
            this.lblHomingAutomatico.Size = new System.Drawing.Size(141, 16);
            this.lblHomingAutomatico.TabIndex = 117;
            this.lblHomingAutomatico.Text = "Homing Automático (HA)";
            // 
            // lblEstadoPortaFrontal
            // 
            this.lblEstadoPortaFrontal.AutoSize = true;
            this.lblEstadoPortaFrontal.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold);
            this.lblEstadoPortaFrontal.Location = new System.Drawing.Point(354, 221);
            this.lblEstadoPortaFrontal.Margin = new System.Windows.Forms.Padding(5);
            this.lblEstadoPortaFrontal.Name = "lblEstadoPortaFrontal";
            this.lblEstadoPortaFrontal.Size = new System.Drawing.Size(71, 13);
            this.lblEstadoPortaFrontal.TabIndex = 116;
            this.lblEstadoPortaFrontal.Text = "Desativado";
            this.lblEstadoPortaFrontal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(270, 221);
            this.label10.Margin = new System.Windows.Forms.Padding(5);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(74, 13);
            this.label10.TabIndex = 115;
            this.label10.Text = "Porta Frontal:";
            // 
            // btnPortaFrontal
            // 
            this.btnPortaFrontal.AllowFocus = false;
            this.btnPortaFrontal.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnPortaFrontal.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnPortaFrontal.ImageOptions.SvgImage")));
            this.btnPortaFrontal.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.btnPortaFrontal.Location = new System.Drawing.Point(243, 217);
            this.btnPortaFrontal.Margin = new System.Windows.Forms.Padding(5);
            this.btnPortaFrontal.Name = "btnPortaFrontal";
            this.btnPortaFrontal.Size = new System.Drawing.Size(22, 20);
            this.btnPortaFrontal.TabIndex = 114;
            this.btnPortaFrontal.ToolTip = "Habilita/desabilita sensor da porta frontal.";
            this.btnPortaFrontal.Click += new System.EventHandler(this.btnPortaFrontal_Click);
            // 
            // lblPortaFrontal
            // 
            this.lblPortaFrontal.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblPortaFrontal.Appearance.Options.UseFont = true;
            this.lblPortaFrontal.Location = new System.Drawing.Point(243, 190);
            this.lblPortaFrontal.Margin = new System.Windows.Forms.Padding(5, 15, 5, 5);
            this.lblPortaFrontal.Name = "lblPortaFrontal";
            this.lblPortaFrontal.Size = new System.Drawing.Size(76, 16);
            this.lblPortaFrontal.TabIndex = 113;
            this.lblPortaFrontal.Text = "Porta frontal:";
            // 
            // lblEstadoSoftLimit
            // 
            this.lblEstadoSoftLimit.AutoSize = true;
            this.lblEstadoSoftLimit.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold);
            this.lblEstadoSoftLimit.Location = new System.Drawing.Point(354, 158);
            this.lblEstadoSoftLimit.Margin = new System.Windows.Forms.Padding(5);
            this.lblEstadoSoftLimit.Name = "lblEstadoSoftLimit";
            this.lblEstadoSoftLimit.Size = new System.Drawing.Size(71, 13);
            this.lblEstadoSoftLimit.TabIndex = 112;
            this.lblEstadoSoftLimit.Text = "Desativado";
            this.lblEstadoSoftLimit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(270, 158);
            this.label9.Margin = new System.Windows.Forms.Padding(5);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(38, 13);
            this.label9.TabIndex = 111;
            this.label9.Text = "Limite:";
            // 
            // btnHabilitarSoftLimit
            // 
            this.btnHabilitarSoftLimit.AllowFocus = false;
            this.btnHabilitarSoftLimit.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnHabilitarSoftLimit.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnHabilitarSoftLimit.ImageOptions.SvgImage")));
            this.btnHabilitarSoftLimit.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.btnHabilitarSoftLimit.Location = new System.Drawing.Point(243, 154);
            this.btnHabilitarSoftLimit.Margin = new System.Windows.Forms.Padding(5);
            this.btnHabilitarSoftLimit.Name = "btnHabilitarSoftLimit";
            this.btnHabilitarSoftLimit.Size = new System.Drawing.Size(22, 20);
            this.btnHabilitarSoftLimit.TabIndex = 110;
            this.btnHabilitarSoftLimit.ToolTip = "Habilita/desabilita limite de área.";
            this.btnHabilitarSoftLimit.Click += new System.EventHandler(this.btnHabilitarSoftLimit_Click);
            // 
            // lblSoftLimit
            // 
            this.lblSoftLimit.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblSoftLimit.Appearance.Options.UseFont = true;
            this.lblSoftLimit.Location = new System.Drawing.Point(243, 127);
            this.lblSoftLimit.Margin = new System.Windows.Forms.Padding(5, 15, 5, 5);
            this.lblSoftLimit.Name = "lblSoftLimit";
            this.lblSoftLimit.Size = new System.Drawing.Size(156, 16);
            this.lblSoftLimit.TabIndex = 109;
            this.lblSoftLimit.Text = "Limite de Área (Soft Limit):";
            // 
            // btnSensoresInfo
            // 
            this.btnSensoresInfo.AllowFocus = false;
            this.btnSensoresInfo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnSensoresInfo.ImageOptions.SvgImage = global::TeldeNia.Properties.Resources.actions_info;
            this.btnSensoresInfo.ImageOptions.SvgImageSize = new System.Drawing.Size(12, 12);
            this.btnSensoresInfo.Location = new System.Drawing.Point(173, 66);
            this.btnSensoresInfo.Margin = new System.Windows.Forms.Padding(5);
            this.btnSensoresInfo.Name = "btnSensoresInfo";
            this.btnSensoresInfo.Size = new System.Drawing.Size(20, 18);
            this.btnSensoresInfo.TabIndex = 108;
            this.btnSensoresInfo.Click += new System.EventHandler(this.btnSensoresInfo_Click);
            // 
            // btnHabilitarSensores
            // 
            this.btnHabilitarSensores.AllowFocus = false;
            this.btnHabilitarSensores.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnHabilitarSensores.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnHabilitarSensores.ImageOptions.SvgImage")));
            this.btnHabilitarSensores.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.btnHabilitarSensores.Location = new System.Drawing.Point(13, 92);
            this.btnHabilitarSensores.Margin = new System.Windows.Forms.Padding(5);
            this.btnHabilitarSensores.Name = "btnHabilitarSensores";
            this.btnHabilitarSensores.Size = new System.Drawing.Size(22, 20);
            this.btnHabilitarSensores.TabIndex = 107;
            this.btnHabilitarSensores.ToolTip = "A cada reset da máquina os sensores são reativados automaticamente.\r\nSe necessári" +
    "o que mantenha o estado, desative os sensores individualmente.";
            this.btnHabilitarSensores.Visible = false;
            this.btnHabilitarSensores.Click += new System.EventHandler(this.btnHabilitarSensores_Click);
            // 
            // lblEstadoVazao
            // 
            this.lblEstadoVazao.AutoSize = true;
            this.lblEstadoVazao.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold);
            this.lblEstadoVazao.Location = new System.Drawing.Point(124, 187);
            this.lblEstadoVazao.Margin = new System.Windows.Forms.Padding(5);
            this.lblEstadoVazao.Name = "lblEstadoVazao";
            this.lblEstadoVazao.Size = new System.Drawing.Size(71, 13);
            this.lblEstadoVazao.TabIndex = 106;
            this.lblEstadoVazao.Text = "Desativado";
            this.lblEstadoVazao.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEstadoNivel
            // 
            this.lblEstadoNivel.AutoSize = true;
            this.lblEstadoNivel.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold);
            this.lblEstadoNivel.Location = new System.Drawing.Point(124, 157);
            this.lblEstadoNivel.Margin = new System.Windows.Forms.Padding(5);
            this.lblEstadoNivel.Name = "lblEstadoNivel";
            this.lblEstadoNivel.Size = new System.Drawing.Size(71, 13);
            this.lblEstadoNivel.TabIndex = 105;
            this.lblEstadoNivel.Text = "Desativado";
            this.lblEstadoNivel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEstadoTemperatura
            // 
            this.lblEstadoTemperatura.AutoSize = true;
            this.lblEstadoTemperatura.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold);
            this.lblEstadoTemperatura.Location = new System.Drawing.Point(124, 127);
            this.lblEstadoTemperatura.Margin = new System.Windows.Forms.Padding(5);
            this.lblEstadoTemperatura.Name = "lblEstadoTemperatura";
            this.lblEstadoTemperatura.Size = new System.Drawing.Size(71, 13);
            this.lblEstadoTemperatura.TabIndex = 104;
            this.lblEstadoTemperatura.Text = "Desativado";
            this.lblEstadoTemperatura.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHabilitarVazao
            // 
            this.lblHabilitarVazao.AutoSize = true;
            this.lblHabilitarVazao.Location = new System.Drawing.Point(39, 187);
            this.lblHabilitarVazao.Margin = new System.Windows.Forms.Padding(5);
            this.lblHabilitarVazao.Name = "lblHabilitarVazao";
            this.lblHabilitarVazao.Size = new System.Drawing.Size(40, 13);
            this.lblHabilitarVazao.TabIndex = 103;
            this.lblHabilitarVazao.Text = "Vazão:";
            // 
            // lblHabilitarNivel
            // 
            this.lblHabilitarNivel.AutoSize = true;
            this.lblHabilitarNivel.Location = new System.Drawing.Point(39, 157);
            this.lblHabilitarNivel.Margin = new System.Windows.Forms.Padding(5);
            this.lblHabilitarNivel.Name = "lblHabilitarNivel";
            this.lblHabilitarNivel.Size = new System.Drawing.Size(34, 13);
            this.lblHabilitarNivel.TabIndex = 102;
            this.lblHabilitarNivel.Text = "Nível:";
            // 
            // lblHabilitarTemperatura
            // 
            this.lblHabilitarTemperatura.AutoSize = true;
            this.lblHabilitarTemperatura.Location = new System.Drawing.Point(39, 127);
            this.lblHabilitarTemperatura.Margin = new System.Windows.Forms.Padding(5);
            this.lblHabilitarTemperatura.Name = "lblHabilitarTemperatura";
            this.lblHabilitarTemperatura.Size = new System.Drawing.Size(73, 13);
            this.lblHabilitarTemperatura.TabIndex = 101;
            this.lblHabilitarTemperatura.Text = "Temperatura:";
            // 
            // btnHabilitarVazao
            // 
            this.btnHabilitarVazao.AllowFocus = false;
            this.btnHabilitarVazao.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnHabilitarVazao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnHabilitarVazao.ImageOptions.SvgImage")));
            this.btnHabilitarVazao.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.btnHabilitarVazao.Location = new System.Drawing.Point(13, 183);
            this.btnHabilitarVazao.Margin = new System.Windows.Forms.Padding(5);
            this.btnHabilitarVazao.Name = "btnHabilitarVazao";
            this.btnHabilitarVazao.Size = new System.Drawing.Size(22, 20);
            this.btnHabilitarVazao.TabIndex = 100;
            this.btnHabilitarVazao.ToolTip = "Habilita/desabilita sensor de vazão.";
            this.btnHabilitarVazao.Visible = false;
            this.btnHabilitarVazao.Click += new System.EventHandler(this.btnHabilitarVazao_Click);
            // 
            // btnHabilitarNivel
            // 
            this.btnHabilitarNivel.AllowFocus = false;
            this.btnHabilitarNivel.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnHabilitarNivel.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnHabilitarNivel.ImageOptions.SvgImage")));
            this.btnHabilitarNivel.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.btnHabilitarNivel.Location = new System.Drawing.Point(13, 153);
            this.btnHabilitarNivel.Margin = new System.Windows.Forms.Padding(5);
            this.btnHabilitarNivel.Name = "btnHabilitarNivel";
            this.btnHabilitarNivel.Size = new System.Drawing.Size(22, 20);
            this.btnHabilitarNivel.TabIndex = 99;
            this.btnHabilitarNivel.ToolTip = "Habilita/desabilita sensor de nível.";
            this.btnHabilitarNivel.Visible = false;
            this.btnHabilitarNivel.Click += new System.EventHandler(this.btnHabilitarNivel_Click);
            // 
            // btnHabilitarTemperatura
            // 
            this.btnHabilitarTemperatura.AllowFocus = false;
            this.btnHabilitarTemperatura.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnHabilitarTemperatura.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnHabilitarTemperatura.ImageOptions.SvgImage")));
            this.btnHabilitarTemperatura.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.btnHabilitarTemperatura.Location = new System.Drawing.Point(13, 123);
            this.btnHabilitarTemperatura.Margin = new System.Windows.Forms.Padding(5);
            this.btnHabilitarTemperatura.Name = "btnHabilitarTemperatura";
            this.btnHabilitarTemperatura.Size = new System.Drawing.Size(22, 20);
            this.btnHabilitarTemperatura.TabIndex = 98;
            this.btnHabilitarTemperatura.ToolTip = "Habilita/desabilita sensor de temperatura.";
            this.btnHabilitarTemperatura.Visible = false;
            this.btnHabilitarTemperatura.Click += new System.EventHandler(this.btnHabilitarTemperatura_Click);
            // 
            // timerSearchSdCard
            // 
            this.timerSearchSdCard.Enabled = true;
            this.timerSearchSdCard.Interval = 1000;
            this.timerSearchSdCard.Tick += new System.EventHandler(this.timerSearchSdCard_Tick);
            // 
            // toolTipControllerInfo
            // 
            this.toolTipControllerInfo.AutoPopDelay = 8000;
            this.toolTipControllerInfo.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // frmConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(701, 396);
            this.Controls.Add(this.tabConfiguration);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconOptions.Image = global::TeldeNia.Properties.Resources.duelaser_small_tb;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configurações";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmConfig_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmConfig_FormClosed);
            this.Load += new System.EventHandler(this.frmConfig_Load);
            this.VisibleChanged += new System.EventHandler(this.frmConfig_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.tabConfiguration)).EndInit();
            this.tabConfiguration.ResumeLayout(false);
            this.tabWifi.ResumeLayout(false);
            this.tabWifi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridWifiList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            this.tabAtuadores.ResumeLayout(false);
            this.tabAtuadores.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCircunferencia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiametro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAtivarEixo.Properties)).EndInit();
            this.tabAvancado.ResumeLayout(false);
            this.tabAvancado.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPotencia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPotenciaNxt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPotenciaStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLimitarVelCorte.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLimitarVelContorno.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVelMaxCorte.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVelMaxContorno.Properties)).EndInit();
            this.tabSvgConverter.ResumeLayout(false);
            this.tabSvgConverter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textthinLinePowerMultiplier.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textthinLineThresholdMM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkThinLineDetector.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdjustLine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textOverscanning.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverscanning.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPreenchimentoUnidirecional.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLevelGS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarLevelGS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarLevelGS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbResPreenchimento.Properties)).EndInit();
            this.tabTerminal.ResumeLayout(false);
            this.tabTerminal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.terminalMemo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputCmd.Properties)).EndInit();
            this.tabFirmware.ResumeLayout(false);
            this.tabFirmware.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbGravacaoFirmware.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memOutput.Properties)).EndInit();
            this.tabConexao.ResumeLayout(false);
            this.tabConexao.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkHabilitarBuscaUsb.Properties)).EndInit();
            this.tabSensores.ResumeLayout(false);
            this.tabSensores.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipoPreenchimento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThreshold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrWhite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrBlack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarThreshold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.testeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.portalSelmeVioDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.usersBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUnidadeEixo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
