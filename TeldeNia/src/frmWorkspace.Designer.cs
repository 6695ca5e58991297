namespace TeldeNia
{
    partial class frmWorkspace
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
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
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWorkspace));
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.chkCorte = new DevExpress.XtraEditors.CheckEdit();
            this.lblVisibilidade = new DevExpress.XtraEditors.LabelControl();
            this.chkPreenchimento = new DevExpress.XtraEditors.CheckEdit();
            this.btnZoomWholeArea = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.chkLaserDesligado = new DevExpress.XtraEditors.CheckEdit();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.lblConfigs = new DevExpress.XtraEditors.LabelControl();
            this.lblTamanho = new DevExpress.XtraEditors.LabelControl();
            this.lblObjeto = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblLarguraObjeto = new DevExpress.XtraEditors.LabelControl();
            this.lblLarguraAreaTotal = new DevExpress.XtraEditors.LabelControl();
            this.lblAlturaObjeto = new DevExpress.XtraEditors.LabelControl();
            this.lblAlturaAreaTotal = new DevExpress.XtraEditors.LabelControl();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.diagramControl1 = new DevExpress.XtraDiagram.DiagramControl();
            this.diagramPanAndZoomControl1 = new DevExpress.XtraDiagram.DiagramPanAndZoomControl();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.lblTempoEstimado = new DevExpress.XtraEditors.LabelControl();
            this.lblEstimatedTime = new DevExpress.XtraEditors.LabelControl();
            this.lblCurrentPos = new DevExpress.XtraEditors.LabelControl();
            this.timerCurrentPos = new System.Windows.Forms.Timer(this.components);
            this.btnSelmeVio = new DevExpress.XtraEditors.SimpleButton();
            this.lblPosicao = new DevExpress.XtraEditors.LabelControl();
            this.lblFlowState = new DevExpress.XtraEditors.LabelControl();
            this.pbWork = new DevExpress.XtraEditors.ProgressBarControl();
            this.btnFrame = new DevExpress.XtraEditors.SimpleButton();
            this.btnReplicar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCentralizar = new DevExpress.XtraEditors.SimpleButton();
            this.lblPrintTime = new DevExpress.XtraEditors.LabelControl();
            this.chkContorno = new DevExpress.XtraEditors.CheckEdit();
            this.btnRadialMenu = new DevExpress.XtraEditors.SimpleButton();
            this.clrPurple = new System.Windows.Forms.PictureBox();
            this.clrGray = new System.Windows.Forms.PictureBox();
            this.clrBlue = new System.Windows.Forms.PictureBox();
            this.clrRed = new System.Windows.Forms.PictureBox();
            this.btnSetaInicio = new DevExpress.XtraEditors.SimpleButton();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barBtnCarregar = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSalvar = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnUpload = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnMenu = new DevExpress.XtraEditors.SimpleButton();
            this.btnPausePlay = new DevExpress.XtraEditors.SimpleButton();
            this.svgCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.lblPasses = new DevExpress.XtraEditors.LabelControl();
            this.spinPassesCorte = new DevExpress.XtraEditors.SpinEdit();
            this.spinPassesContorno = new DevExpress.XtraEditors.SpinEdit();
            this.spinPassesPreenchimento = new DevExpress.XtraEditors.SpinEdit();
            this.btnZoomDesenho = new DevExpress.XtraEditors.SimpleButton();
            this.lblAvisoForaArea = new DevExpress.XtraEditors.LabelControl();
            this.btnTravaLiberaMotores = new DevExpress.XtraEditors.SimpleButton();
            this.chkUploadRunUsb = new DevExpress.XtraEditors.CheckEdit();
            this.lblAvisoSpin = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.chkCorte.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPreenchimento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLaserDesligado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.diagramControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diagramPanAndZoomControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWork.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkContorno.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrPurple)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrGray)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPassesCorte.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPassesContorno.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPassesPreenchimento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUploadRunUsb.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // chkCorte
            // 
            this.chkCorte.EditValue = true;
            this.chkCorte.Location = new System.Drawing.Point(837, 145);
            this.chkCorte.Margin = new System.Windows.Forms.Padding(5);
            this.chkCorte.Name = "chkCorte";
            this.chkCorte.Properties.AllowFocused = false;
            this.chkCorte.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.chkCorte.Properties.Appearance.Options.UseFont = true;
            this.chkCorte.Properties.Caption = "Corte";
            this.chkCorte.Properties.CheckBoxOptions.SvgColorChecked = System.Drawing.Color.DarkRed;
            this.chkCorte.Properties.CheckBoxOptions.SvgColorGrayed = System.Drawing.Color.DarkRed;
            this.chkCorte.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.DarkRed;
            this.chkCorte.Size = new System.Drawing.Size(64, 20);
            this.chkCorte.TabIndex = 3;
            this.chkCorte.CheckedChanged += new System.EventHandler(this.checkButtons_CheckedChanged);
            // 
            // lblVisibilidade
            // 
            this.lblVisibilidade.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.lblVisibilidade.Appearance.Options.UseFont = true;
            this.lblVisibilidade.Location = new System.Drawing.Point(809, 114);
            this.lblVisibilidade.Margin = new System.Windows.Forms.Padding(10);
            this.lblVisibilidade.Name = "lblVisibilidade";
            this.lblVisibilidade.Size = new System.Drawing.Size(71, 18);
            this.lblVisibilidade.TabIndex = 4;
            this.lblVisibilidade.Text = "Visibilidade:";
            // 
            // chkPreenchimento
            // 
            this.chkPreenchimento.EditValue = true;
            this.chkPreenchimento.Location = new System.Drawing.Point(837, 206);
            this.chkPreenchimento.Margin = new System.Windows.Forms.Padding(5);
            this.chkPreenchimento.Name = "chkPreenchimento";
            this.chkPreenchimento.Properties.AllowFocused = false;
            this.chkPreenchimento.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.chkPreenchimento.Properties.Appearance.Options.UseFont = true;
            this.chkPreenchimento.Properties.Caption = "Preenchimento";
            this.chkPreenchimento.Size = new System.Drawing.Size(130, 20);
            this.chkPreenchimento.TabIndex = 5;
            this.chkPreenchimento.CheckedChanged += new System.EventHandler(this.checkButtons_CheckedChanged);
            // 
            // btnZoomWholeArea
            // 
            this.btnZoomWholeArea.AllowFocus = false;
            this.btnZoomWholeArea.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnZoomWholeArea.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnZoomWholeArea.ImageOptions.SvgImage")));
            this.btnZoomWholeArea.ImageOptions.SvgImageColorizationMode = DevExpress.Utils.SvgImageColorizationMode.None;
            this.btnZoomWholeArea.ImageOptions.SvgImageSize = new System.Drawing.Size(15, 15);
            this.btnZoomWholeArea.Location = new System.Drawing.Point(984, 272);
            this.btnZoomWholeArea.Margin = new System.Windows.Forms.Padding(10);
            this.btnZoomWholeArea.Name = "btnZoomWholeArea";
            this.btnZoomWholeArea.Size = new System.Drawing.Size(26, 24);
            this.btnZoomWholeArea.TabIndex = 7;
            this.btnZoomWholeArea.ToolTip = "Zoom na Área Total";
            this.btnZoomWholeArea.Click += new System.EventHandler(this.btnZoomWholeArea_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(809, 272);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(10);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(42, 18);
            this.labelControl1.TabIndex = 8;
            this.labelControl1.Text = "Zoom:";
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            // 
            // chkLaserDesligado
            // 
            this.chkLaserDesligado.Location = new System.Drawing.Point(837, 236);
            this.chkLaserDesligado.Margin = new System.Windows.Forms.Padding(5);
            this.chkLaserDesligado.Name = "chkLaserDesligado";
            this.chkLaserDesligado.Properties.AllowFocused = false;
            this.chkLaserDesligado.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.chkLaserDesligado.Properties.Appearance.Options.UseFont = true;
            this.chkLaserDesligado.Properties.Caption = "Laser desligado";
            this.chkLaserDesligado.Size = new System.Drawing.Size(130, 20);
            this.chkLaserDesligado.TabIndex = 9;
            this.chkLaserDesligado.CheckedChanged += new System.EventHandler(this.checkButtons_CheckedChanged);
            // 
            // lblConfigs
            // 
            this.lblConfigs.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblConfigs.Appearance.Options.UseFont = true;
            this.lblConfigs.Location = new System.Drawing.Point(809, 76);
            this.lblConfigs.Margin = new System.Windows.Forms.Padding(10);
            this.lblConfigs.Name = "lblConfigs";
            this.lblConfigs.Size = new System.Drawing.Size(100, 19);
            this.lblConfigs.TabIndex = 11;
            this.lblConfigs.Text = "Configurações";
            // 
            // lblTamanho
            // 
            this.lblTamanho.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.lblTamanho.Appearance.Options.UseFont = true;
            this.lblTamanho.Location = new System.Drawing.Point(809, 419);
            this.lblTamanho.Margin = new System.Windows.Forms.Padding(10);
            this.lblTamanho.Name = "lblTamanho";
            this.lblTamanho.Size = new System.Drawing.Size(68, 18);
            this.lblTamanho.TabIndex = 13;
            this.lblTamanho.Text = "Tamanho:";
            // 
            // lblObjeto
            // 
            this.lblObjeto.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblObjeto.Appearance.Options.UseFont = true;
            this.lblObjeto.Location = new System.Drawing.Point(810, 452);
            this.lblObjeto.Margin = new System.Windows.Forms.Padding(5);
            this.lblObjeto.Name = "lblObjeto";
            this.lblObjeto.Size = new System.Drawing.Size(52, 16);
            this.lblObjeto.TabIndex = 14;
            this.lblObjeto.Text = "- Objeto:";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(919, 452);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(74, 16);
            this.labelControl2.TabIndex = 15;
            this.labelControl2.Text = "- Área Total:";
            // 
            // lblLarguraObjeto
            // 
            this.lblLarguraObjeto.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblLarguraObjeto.Appearance.Options.UseFont = true;
            this.lblLarguraObjeto.Location = new System.Drawing.Point(827, 478);
            this.lblLarguraObjeto.Margin = new System.Windows.Forms.Padding(5);
            this.lblLarguraObjeto.Name = "lblLarguraObjeto";
            this.lblLarguraObjeto.Size = new System.Drawing.Size(10, 14);
            this.lblLarguraObjeto.TabIndex = 16;
            this.lblLarguraObjeto.Text = "L:";
            // 
            // lblLarguraAreaTotal
            // 
            this.lblLarguraAreaTotal.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblLarguraAreaTotal.Appearance.Options.UseFont = true;
            this.lblLarguraAreaTotal.Location = new System.Drawing.Point(934, 478);
            this.lblLarguraAreaTotal.Margin = new System.Windows.Forms.Padding(5);
            this.lblLarguraAreaTotal.Name = "lblLarguraAreaTotal";
            this.lblLarguraAreaTotal.Size = new System.Drawing.Size(10, 14);
            this.lblLarguraAreaTotal.TabIndex = 17;
            this.lblLarguraAreaTotal.Text = "L:";
            // 
            // lblAlturaObjeto
            // 
            this.lblAlturaObjeto.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblAlturaObjeto.Appearance.Options.UseFont = true;
            this.lblAlturaObjeto.Location = new System.Drawing.Point(827, 503);
            this.lblAlturaObjeto.Margin = new System.Windows.Forms.Padding(5);
            this.lblAlturaObjeto.Name = "lblAlturaObjeto";
            this.lblAlturaObjeto.Size = new System.Drawing.Size(12, 14);
            this.lblAlturaObjeto.TabIndex = 21;
            this.lblAlturaObjeto.Text = "A:";
            // 
            // lblAlturaAreaTotal
            // 
            this.lblAlturaAreaTotal.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblAlturaAreaTotal.Appearance.Options.UseFont = true;
            this.lblAlturaAreaTotal.Location = new System.Drawing.Point(933, 503);
            this.lblAlturaAreaTotal.Margin = new System.Windows.Forms.Padding(5);
            this.lblAlturaAreaTotal.Name = "lblAlturaAreaTotal";
            this.lblAlturaAreaTotal.Size = new System.Drawing.Size(12, 14);
            this.lblAlturaAreaTotal.TabIndex = 22;
            this.lblAlturaAreaTotal.Text = "A:";
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F)});
            this.tablePanel1.Controls.Add(this.diagramControl1);
            this.tablePanel1.Location = new System.Drawing.Point(9, 84);
            this.tablePanel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel1.Size = new System.Drawing.Size(788, 503);
            this.tablePanel1.TabIndex = 23;
            // 
            // diagramControl1
            // 
            this.diagramControl1.Location = new System.Drawing.Point(3, 2);
            this.diagramControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.diagramControl1.Name = "diagramControl1";
            this.diagramControl1.OptionsBehavior.AllowEmptySelection = false;
            this.diagramControl1.OptionsBehavior.PointerToolDragMode = DevExpress.Diagram.Core.PointerToolDragMode.Select;
            this.diagramControl1.OptionsBehavior.SelectedStencils = new DevExpress.Diagram.Core.StencilCollection(new string[] {
            "BasicShapes",
            "BasicFlowchartShapes"});
            this.diagramControl1.OptionsBehavior.SnapToGrid = false;
            this.diagramControl1.OptionsBehavior.SnapToItems = false;
            this.diagramControl1.OptionsProtection.AllowCopyItems = false;
            this.diagramControl1.OptionsProtection.AllowEditItems = false;
            this.diagramControl1.OptionsProtection.AllowMoveItems = false;
            this.diagramControl1.OptionsProtection.AllowResizeItems = false;
            this.diagramControl1.OptionsProtection.AllowRotateItems = false;
            this.diagramControl1.OptionsView.CanvasSizeMode = DevExpress.Diagram.Core.CanvasSizeMode.Fill;
            this.diagramControl1.OptionsView.MeasureUnit = DevExpress.Diagram.Core.MeasureUnits.Millimeters;
            this.diagramControl1.OptionsView.PageMargin = new System.Windows.Forms.Padding(0);
            this.diagramControl1.OptionsView.PageSize = new System.Drawing.SizeF(2268F, 1437F);
            this.diagramControl1.OptionsView.PaperKind = System.Drawing.Printing.PaperKind.Custom;
            this.diagramControl1.OptionsView.ShowPanAndZoomPanel = true;
            this.diagramControl1.OptionsView.Theme = DevExpress.Diagram.Core.DiagramThemes.NoTheme;
            this.diagramControl1.PanAndZoom = this.diagramPanAndZoomControl1;
            this.diagramControl1.Size = new System.Drawing.Size(781, 498);
            this.diagramControl1.TabIndex = 0;
            this.diagramControl1.Text = "diagramControl1";
            this.diagramControl1.CustomDrawItem += new System.EventHandler<DevExpress.XtraDiagram.CustomDrawItemEventArgs>(this.diagramControl1_CustomDrawItem);
            this.diagramControl1.CustomDrawBackground += new System.EventHandler<DevExpress.XtraDiagram.CustomDrawBackgroundEventArgs>(this.DiagramControl1_CustomDrawBackground);
            // 
            // diagramPanAndZoomControl1
            // 
            this.diagramPanAndZoomControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.diagramPanAndZoomControl1.CanUpdateView = false;
            this.diagramPanAndZoomControl1.Location = new System.Drawing.Point(810, 308);
            this.diagramPanAndZoomControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.diagramPanAndZoomControl1.Name = "diagramPanAndZoomControl1";
            this.diagramPanAndZoomControl1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.diagramPanAndZoomControl1.Size = new System.Drawing.Size(201, 99);
            this.diagramPanAndZoomControl1.TabIndex = 24;
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Location = new System.Drawing.Point(975, 16);
            this.progressPanel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.ShowCaption = false;
            this.progressPanel1.ShowDescription = false;
            this.progressPanel1.Size = new System.Drawing.Size(36, 31);
            this.progressPanel1.TabIndex = 25;
            // 
            // lblTempoEstimado
            // 
            this.lblTempoEstimado.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.lblTempoEstimado.Appearance.Options.UseFont = true;
            this.lblTempoEstimado.Location = new System.Drawing.Point(809, 532);
            this.lblTempoEstimado.Margin = new System.Windows.Forms.Padding(10);
            this.lblTempoEstimado.Name = "lblTempoEstimado";
            this.lblTempoEstimado.Size = new System.Drawing.Size(116, 18);
            this.lblTempoEstimado.TabIndex = 26;
            this.lblTempoEstimado.Text = "Tempo estimado:";
            // 
            // lblEstimatedTime
            // 
            this.lblEstimatedTime.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblEstimatedTime.Appearance.Options.UseFont = true;
            this.lblEstimatedTime.Location = new System.Drawing.Point(825, 565);
            this.lblEstimatedTime.Margin = new System.Windows.Forms.Padding(5);
            this.lblEstimatedTime.Name = "lblEstimatedTime";
            this.lblEstimatedTime.Size = new System.Drawing.Size(58, 16);
            this.lblEstimatedTime.TabIndex = 27;
            this.lblEstimatedTime.Text = "hh:mm:ss";
            // 
            // lblCurrentPos
            // 
            this.lblCurrentPos.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblCurrentPos.Appearance.Options.UseFont = true;
            this.lblCurrentPos.Location = new System.Drawing.Point(75, 20);
            this.lblCurrentPos.Margin = new System.Windows.Forms.Padding(10);
            this.lblCurrentPos.Name = "lblCurrentPos";
            this.lblCurrentPos.Size = new System.Drawing.Size(103, 16);
            this.lblCurrentPos.TabIndex = 28;
            this.lblCurrentPos.Text = "x = ?, y = ?, z = ?";
            this.lblCurrentPos.ToolTip = "Posição atual do carro em relação à seta início.";
            // 
            // timerCurrentPos
            // 
            this.timerCurrentPos.Enabled = true;
            this.timerCurrentPos.Interval = 1000;
            this.timerCurrentPos.Tick += new System.EventHandler(this.timerCurrentPos_Tick);
            // 
            // btnSelmeVio
            // 
            this.btnSelmeVio.AllowFocus = false;
            this.btnSelmeVio.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.btnSelmeVio.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Question;
            this.btnSelmeVio.Appearance.Options.UseFont = true;
            this.btnSelmeVio.Appearance.Options.UseForeColor = true;
            this.btnSelmeVio.ImageOptions.SvgImageColorizationMode = DevExpress.Utils.SvgImageColorizationMode.None;
            this.btnSelmeVio.ImageOptions.SvgImageSize = new System.Drawing.Size(15, 15);
            this.btnSelmeVio.Location = new System.Drawing.Point(713, 598);
            this.btnSelmeVio.Margin = new System.Windows.Forms.Padding(10);
            this.btnSelmeVio.Name = "btnSelmeVio";
            this.btnSelmeVio.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnSelmeVio.Size = new System.Drawing.Size(81, 24);
            this.btnSelmeVio.TabIndex = 29;
            this.btnSelmeVio.Tag = "";
            this.btnSelmeVio.Text = "SelmeVio!";
            this.btnSelmeVio.Click += new System.EventHandler(this.btnSelmeVio_Click);
            // 
            // lblPosicao
            // 
            this.lblPosicao.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblPosicao.Appearance.Options.UseFont = true;
            this.lblPosicao.Location = new System.Drawing.Point(13, 20);
            this.lblPosicao.Margin = new System.Windows.Forms.Padding(10);
            this.lblPosicao.Name = "lblPosicao";
            this.lblPosicao.Size = new System.Drawing.Size(53, 18);
            this.lblPosicao.TabIndex = 31;
            this.lblPosicao.Text = "Posição:";
            this.lblPosicao.ToolTip = "Posição do carro em relação à seta início. Clique em Seta Início para definir qu" +
    "e a posição atual é a origem.";
            // 
            // lblFlowState
            // 
            this.lblFlowState.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblFlowState.Appearance.Options.UseFont = true;
            this.lblFlowState.Location = new System.Drawing.Point(19, 602);
            this.lblFlowState.Margin = new System.Windows.Forms.Padding(10);
            this.lblFlowState.Name = "lblFlowState";
            this.lblFlowState.Size = new System.Drawing.Size(12, 16);
            this.lblFlowState.TabIndex = 33;
            this.lblFlowState.Text = "...";
            // 
            // pbWork
            // 
            this.pbWork.Location = new System.Drawing.Point(11, 598);
            this.pbWork.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pbWork.Name = "pbWork";
            this.pbWork.Size = new System.Drawing.Size(639, 24);
            this.pbWork.TabIndex = 34;
            // 
            // btnFrame
            // 
            this.btnFrame.AllowFocus = false;
            this.btnFrame.ImageOptions.SvgImage = global::TeldeNia.Properties.Resources.frame32x32;
            this.btnFrame.ImageOptions.SvgImageColorizationMode = DevExpress.Utils.SvgImageColorizationMode.None;
            this.btnFrame.ImageOptions.SvgImageSize = new System.Drawing.Size(15, 15);
            this.btnFrame.Location = new System.Drawing.Point(495, 50);
            this.btnFrame.Margin = new System.Windows.Forms.Padding(10);
            this.btnFrame.Name = "btnFrame";
            this.btnFrame.Size = new System.Drawing.Size(81, 24);
            this.btnFrame.TabIndex = 35;
            this.btnFrame.Text = "Frame";
            this.btnFrame.ToolTip = "Executa um retângulo sem marcar com o laser para mostrar onde ocorrerá o corte ou" +
    " gravação.";
            this.btnFrame.ToolTipTitle = "Frame";
            this.btnFrame.Click += new System.EventHandler(this.btnFrame_Click);
            // 
            // btnReplicar
            // 
            this.btnReplicar.AllowFocus = false;
            this.btnReplicar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnReplicar.ImageOptions.SvgImage")));
            this.btnReplicar.ImageOptions.SvgImageColorizationMode = DevExpress.Utils.SvgImageColorizationMode.None;
            this.btnReplicar.ImageOptions.SvgImageSize = new System.Drawing.Size(15, 15);
            this.btnReplicar.Location = new System.Drawing.Point(597, 50);
            this.btnReplicar.Margin = new System.Windows.Forms.Padding(10);
            this.btnReplicar.Name = "btnReplicar";
            this.btnReplicar.Size = new System.Drawing.Size(81, 24);
            this.btnReplicar.TabIndex = 36;
            this.btnReplicar.Text = "Replicar";
            this.btnReplicar.ToolTip = "Multiplica os desenhos.";
            this.btnReplicar.ToolTipTitle = "Replicar";
            this.btnReplicar.Click += new System.EventHandler(this.btnReplicar_Click);
            // 
            // btnCentralizar
            // 
            this.btnCentralizar.AllowFocus = false;
            this.btnCentralizar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnCentralizar.ImageOptions.SvgImage")));
            this.btnCentralizar.ImageOptions.SvgImageColorizationMode = DevExpress.Utils.SvgImageColorizationMode.None;
            this.btnCentralizar.ImageOptions.SvgImageSize = new System.Drawing.Size(15, 15);
            this.btnCentralizar.Location = new System.Drawing.Point(394, 50);
            this.btnCentralizar.Margin = new System.Windows.Forms.Padding(10);
            this.btnCentralizar.Name = "btnCentralizar";
            this.btnCentralizar.Size = new System.Drawing.Size(81, 24);
            this.btnCentralizar.TabIndex = 37;
            this.btnCentralizar.Text = "Centralizar";
            this.btnCentralizar.ToolTip = "Leva o carro até o local que corresponde ao centro do desenho.";
            this.btnCentralizar.ToolTipTitle = "Centralizar";
            this.btnCentralizar.Click += new System.EventHandler(this.btnCentralizar_Click);
            // 
            // lblPrintTime
            // 
            this.lblPrintTime.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblPrintTime.Appearance.Options.UseFont = true;
            this.lblPrintTime.Location = new System.Drawing.Point(579, 602);
            this.lblPrintTime.Margin = new System.Windows.Forms.Padding(5, 5, 10, 5);
            this.lblPrintTime.Name = "lblPrintTime";
            this.lblPrintTime.Size = new System.Drawing.Size(58, 16);
            this.lblPrintTime.TabIndex = 40;
            this.lblPrintTime.Text = "hh:mm:ss";
            // 
            // chkContorno
            // 
            this.chkContorno.EditValue = true;
            this.chkContorno.Location = new System.Drawing.Point(837, 175);
            this.chkContorno.Margin = new System.Windows.Forms.Padding(5);
            this.chkContorno.Name = "chkContorno";
            this.chkContorno.Properties.AllowFocused = false;
            this.chkContorno.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.chkContorno.Properties.Appearance.Options.UseFont = true;
            this.chkContorno.Properties.Caption = "Contorno";
            this.chkContorno.Size = new System.Drawing.Size(92, 20);
            this.chkContorno.TabIndex = 41;
            this.chkContorno.CheckedChanged += new System.EventHandler(this.checkButtons_CheckedChanged);
            // 
            // btnRadialMenu
            // 
            this.btnRadialMenu.AllowFocus = false;
            this.btnRadialMenu.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btnRadialMenu.Appearance.Options.UseForeColor = true;
            this.btnRadialMenu.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.btnRadialMenu.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopLeft;
            this.btnRadialMenu.ImageOptions.SvgImage = global::TeldeNia.Properties.Resources.security_assistance;
            this.btnRadialMenu.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.btnRadialMenu.Location = new System.Drawing.Point(756, 50);
            this.btnRadialMenu.Margin = new System.Windows.Forms.Padding(10);
            this.btnRadialMenu.Name = "btnRadialMenu";
            this.btnRadialMenu.Size = new System.Drawing.Size(38, 24);
            this.btnRadialMenu.TabIndex = 43;
            this.btnRadialMenu.ToolTip = "Abre o controle da máquina.";
            this.btnRadialMenu.ToolTipTitle = "Controle";
            this.btnRadialMenu.Click += new System.EventHandler(this.btnRadialMenu_Click);
            // 
            // clrPurple
            // 
            this.clrPurple.BackColor = System.Drawing.Color.Purple;
            this.clrPurple.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clrPurple.Location = new System.Drawing.Point(809, 177);
            this.clrPurple.Margin = new System.Windows.Forms.Padding(5);
            this.clrPurple.Name = "clrPurple";
            this.clrPurple.Size = new System.Drawing.Size(17, 17);
            this.clrPurple.TabIndex = 42;
            this.clrPurple.TabStop = false;
            // 
            // clrGray
            // 
            this.clrGray.BackColor = System.Drawing.Color.Gray;
            this.clrGray.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clrGray.Location = new System.Drawing.Point(809, 237);
            this.clrGray.Margin = new System.Windows.Forms.Padding(5);
            this.clrGray.Name = "clrGray";
            this.clrGray.Size = new System.Drawing.Size(17, 17);
            this.clrGray.TabIndex = 20;
            this.clrGray.TabStop = false;
            // 
            // clrBlue
            // 
            this.clrBlue.BackColor = System.Drawing.Color.Black;
            this.clrBlue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clrBlue.Location = new System.Drawing.Point(809, 207);
            this.clrBlue.Margin = new System.Windows.Forms.Padding(5);
            this.clrBlue.Name = "clrBlue";
            this.clrBlue.Size = new System.Drawing.Size(17, 17);
            this.clrBlue.TabIndex = 19;
            this.clrBlue.TabStop = false;
            // 
            // clrRed
            // 
            this.clrRed.BackColor = System.Drawing.Color.DarkRed;
            this.clrRed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clrRed.Location = new System.Drawing.Point(809, 147);
            this.clrRed.Margin = new System.Windows.Forms.Padding(5);
            this.clrRed.Name = "clrRed";
            this.clrRed.Size = new System.Drawing.Size(17, 17);
            this.clrRed.TabIndex = 18;
            this.clrRed.TabStop = false;
            // 
            // btnSetaInicio
            // 
            this.btnSetaInicio.AllowFocus = false;
            this.btnSetaInicio.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.btnSetaInicio.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSetaInicio.ImageOptions.SvgImage")));
            this.btnSetaInicio.ImageOptions.SvgImageColorizationMode = DevExpress.Utils.SvgImageColorizationMode.None;
            this.btnSetaInicio.ImageOptions.SvgImageSize = new System.Drawing.Size(12, 12);
            this.btnSetaInicio.Location = new System.Drawing.Point(192, 50);
            this.btnSetaInicio.Margin = new System.Windows.Forms.Padding(10);
            this.btnSetaInicio.Name = "btnSetaInicio";
            this.btnSetaInicio.Size = new System.Drawing.Size(81, 24);
            this.btnSetaInicio.TabIndex = 44;
            this.btnSetaInicio.Text = "Seta Início";
            this.btnSetaInicio.ToolTip = "Define a posição atual do carro como origem.";
            this.btnSetaInicio.ToolTipTitle = "Seta Início";
            this.btnSetaInicio.Click += new System.EventHandler(this.btnSetaInicio_Click);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnCarregar),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSalvar),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnUpload)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // barBtnCarregar
            // 
            this.barBtnCarregar.Caption = "Importar";
            this.barBtnCarregar.Hint = "Importa um arquivo G-Code.";
            this.barBtnCarregar.Id = 0;
            this.barBtnCarregar.ImageOptions.SvgImage = global::TeldeNia.Properties.Resources.actions_arrow2up;
            this.barBtnCarregar.Name = "barBtnCarregar";
            this.barBtnCarregar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnCarregar_ItemClick);
            // 
            // barBtnSalvar
            // 
            this.barBtnSalvar.Caption = "Salvar";
            this.barBtnSalvar.Hint = "Salva o G-Code atual.";
            this.barBtnSalvar.Id = 1;
            this.barBtnSalvar.ImageOptions.SvgImage = global::TeldeNia.Properties.Resources.save;
            this.barBtnSalvar.Name = "barBtnSalvar";
            this.barBtnSalvar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnSalvar_ItemClick);
            // 
            // barBtnUpload
            // 
            this.barBtnUpload.Caption = "Upload";
            this.barBtnUpload.Hint = "Envia o G-Code para a máquina.";
            this.barBtnUpload.Id = 2;
            this.barBtnUpload.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barBtnUpload.ImageOptions.SvgImage")));
            this.barBtnUpload.ImageOptions.SvgImageColorizationMode = DevExpress.Utils.SvgImageColorizationMode.None;
            this.barBtnUpload.Name = "barBtnUpload";
            this.barBtnUpload.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnUpload_ItemClick);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnCarregar,
            this.barBtnSalvar,
            this.barBtnUpload});
            this.barManager1.MaxItemId = 3;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControlTop.Size = new System.Drawing.Size(1023, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 631);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControlBottom.Size = new System.Drawing.Size(1023, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 631);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1023, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 631);
            // 
            // btnMenu
            // 
            this.btnMenu.AllowFocus = false;
            this.btnMenu.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.btnMenu.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopLeft;
            this.btnMenu.ImageOptions.SvgImage = global::TeldeNia.Properties.Resources.list;
            this.btnMenu.ImageOptions.SvgImageColorizationMode = DevExpress.Utils.SvgImageColorizationMode.None;
            this.btnMenu.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.btnMenu.Location = new System.Drawing.Point(698, 50);
            this.btnMenu.Margin = new System.Windows.Forms.Padding(10);
            this.btnMenu.Name = "btnMenu";
            this.barManager1.SetPopupContextMenu(this.btnMenu, this.popupMenu1);
            this.btnMenu.Size = new System.Drawing.Size(38, 24);
            this.btnMenu.TabIndex = 49;
            this.btnMenu.ToolTip = "Ferramentas de G-Code: importar, salvar e fazer upload.";
            this.btnMenu.ToolTipTitle = "G-Code";
            this.btnMenu.Click += new System.EventHandler(this.btnMenu_Click);
            // 
            // btnPausePlay
            // 
            this.btnPausePlay.AllowFocus = false;
            this.btnPausePlay.Appearance.ForeColor = System.Drawing.Color.SandyBrown;
            this.btnPausePlay.Appearance.Options.UseForeColor = true;
            this.btnPausePlay.Enabled = false;
            this.btnPausePlay.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.btnPausePlay.ImageOptions.ImageIndex = 0;
            this.btnPausePlay.ImageOptions.ImageList = this.svgCollection;
            this.btnPausePlay.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopLeft;
            this.btnPausePlay.ImageOptions.SvgImageColorizationMode = DevExpress.Utils.SvgImageColorizationMode.CommonPalette;
            this.btnPausePlay.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.btnPausePlay.Location = new System.Drawing.Point(663, 598);
            this.btnPausePlay.Margin = new System.Windows.Forms.Padding(10, 10, 3, 10);
            this.btnPausePlay.Name = "btnPausePlay";
            this.btnPausePlay.Size = new System.Drawing.Size(38, 24);
            this.btnPausePlay.TabIndex = 59;
            this.btnPausePlay.Click += new System.EventHandler(this.btnPausePlay_Click);
            // 
            // svgCollection
            // 
            this.svgCollection.Add("pause-circle-fill", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgCollection.pause-circle-fill"))));
            this.svgCollection.Add("play-circle-fill", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgCollection.play-circle-fill"))));
            // 
            // lblPasses
            // 
            this.lblPasses.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.lblPasses.Appearance.Options.UseFont = true;
            this.lblPasses.Location = new System.Drawing.Point(951, 114);
            this.lblPasses.Margin = new System.Windows.Forms.Padding(10);
            this.lblPasses.Name = "lblPasses";
            this.lblPasses.Size = new System.Drawing.Size(50, 18);
            this.lblPasses.TabIndex = 64;
            this.lblPasses.Text = "Passes:";
            this.lblPasses.Visible = false;
            // 
            // spinPassesCorte
            // 
            this.spinPassesCorte.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinPassesCorte.Location = new System.Drawing.Point(967, 147);
            this.spinPassesCorte.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.spinPassesCorte.Name = "spinPassesCorte";
            this.spinPassesCorte.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinPassesCorte.Properties.Mask.EditMask = "d";
            this.spinPassesCorte.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.spinPassesCorte.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinPassesCorte.Size = new System.Drawing.Size(43, 20);
            this.spinPassesCorte.TabIndex = 65;
            this.spinPassesCorte.Visible = false;
            // 
            // spinPassesContorno
            // 
            this.spinPassesContorno.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinPassesContorno.Location = new System.Drawing.Point(967, 176);
            this.spinPassesContorno.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.spinPassesContorno.Name = "spinPassesContorno";
            this.spinPassesContorno.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinPassesContorno.Properties.Mask.EditMask = "d";
            this.spinPassesContorno.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.spinPassesContorno.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinPassesContorno.Size = new System.Drawing.Size(43, 20);
            this.spinPassesContorno.TabIndex = 66;
            this.spinPassesContorno.Visible = false;
            // 
            // spinPassesPreenchimento
            // 
            this.spinPassesPreenchimento.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinPassesPreenchimento.Location = new System.Drawing.Point(967, 207);
            this.spinPassesPreenchimento.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.spinPassesPreenchimento.Name = "spinPassesPreenchimento";
            this.spinPassesPreenchimento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinPassesPreenchimento.Properties.Mask.EditMask = "d";
            this.spinPassesPreenchimento.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.spinPassesPreenchimento.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinPassesPreenchimento.Size = new System.Drawing.Size(43, 20);
            this.spinPassesPreenchimento.TabIndex = 67;
            this.spinPassesPreenchimento.Visible = false;
            // 
            // btnZoomDesenho
            // 
            this.btnZoomDesenho.AllowFocus = false;
            this.btnZoomDesenho.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.btnZoomDesenho.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnZoomDesenho.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnZoomDesenho.ImageOptions.SvgImage")));
            this.btnZoomDesenho.ImageOptions.SvgImageColorizationMode = DevExpress.Utils.SvgImageColorizationMode.None;
            this.btnZoomDesenho.ImageOptions.SvgImageSize = new System.Drawing.Size(15, 15);
            this.btnZoomDesenho.Location = new System.Drawing.Point(951, 272);
            this.btnZoomDesenho.Margin = new System.Windows.Forms.Padding(10);
            this.btnZoomDesenho.Name = "btnZoomDesenho";
            this.btnZoomDesenho.Size = new System.Drawing.Size(26, 24);
            this.btnZoomDesenho.TabIndex = 71;
            this.btnZoomDesenho.ToolTip = "Zoom no Desenho";
            this.btnZoomDesenho.Click += new System.EventHandler(this.btnZoomDesenho_Click);
            // 
            // lblAvisoForaArea
            // 
            this.lblAvisoForaArea.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblAvisoForaArea.Appearance.Options.UseFont = true;
            this.lblAvisoForaArea.ImageOptions.SvgImage = TeldeNia.Properties.Resources.bo_attention;
            this.lblAvisoForaArea.ImageOptions.SvgImageColorizationMode = DevExpress.Utils.SvgImageColorizationMode.CommonPalette;
            this.lblAvisoForaArea.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.lblAvisoForaArea.Location = new System.Drawing.Point(990, 600);
            this.lblAvisoForaArea.Margin = new System.Windows.Forms.Padding(5);
            this.lblAvisoForaArea.Name = "lblAvisoForaArea";
            this.lblAvisoForaArea.Size = new System.Drawing.Size(20, 20);
            this.lblAvisoForaArea.TabIndex = 76;
            this.lblAvisoForaArea.ToolTip = "Atenção! O desenho está ultrapassando os limites da área de trabalho definida.";
            this.lblAvisoForaArea.Visible = false;
            // 
            // btnTravaLiberaMotores
            // 
            this.btnTravaLiberaMotores.AllowFocus = false;
            this.btnTravaLiberaMotores.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.btnTravaLiberaMotores.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnTravaLiberaMotores.ImageOptions.SvgImage")));
            this.btnTravaLiberaMotores.ImageOptions.SvgImageColorizationMode = DevExpress.Utils.SvgImageColorizationMode.None;
            this.btnTravaLiberaMotores.ImageOptions.SvgImageSize = new System.Drawing.Size(12, 12);
            this.btnTravaLiberaMotores.Location = new System.Drawing.Point(293, 50);
            this.btnTravaLiberaMotores.Margin = new System.Windows.Forms.Padding(10);
            this.btnTravaLiberaMotores.Name = "btnTravaLiberaMotores";
            this.btnTravaLiberaMotores.Size = new System.Drawing.Size(81, 24);
            this.btnTravaLiberaMotores.TabIndex = 81;
            this.btnTravaLiberaMotores.Text = "Motores";
            this.btnTravaLiberaMotores.ToolTip = "Trava os motores e impede que o carrinho seja movimentado manualmente.";
            this.btnTravaLiberaMotores.ToolTipTitle = "Motores";
            this.btnTravaLiberaMotores.Click += new System.EventHandler(this.btnTravaLiberaMotores_Click);
            // 
            // chkUploadRunUsb
            // 
            this.chkUploadRunUsb.EditValue = true;
            this.chkUploadRunUsb.Location = new System.Drawing.Point(809, 600);
            this.chkUploadRunUsb.Margin = new System.Windows.Forms.Padding(5);
            this.chkUploadRunUsb.Name = "chkUploadRunUsb";
            this.chkUploadRunUsb.Properties.AllowFocused = false;
            this.chkUploadRunUsb.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.chkUploadRunUsb.Properties.Appearance.Options.UseFont = true;
            this.chkUploadRunUsb.Properties.Caption = "Upload (USB)";
            this.chkUploadRunUsb.Size = new System.Drawing.Size(118, 20);
            this.chkUploadRunUsb.TabIndex = 86;
            this.chkUploadRunUsb.Visible = false;
            // 
            // lblAvisoSpin
            // 
            this.lblAvisoSpin.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblAvisoSpin.Appearance.Options.UseFont = true;
            this.lblAvisoSpin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblAvisoSpin.Location = new System.Drawing.Point(197, 20);
            this.lblAvisoSpin.Margin = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.lblAvisoSpin.Name = "lblAvisoSpin";
            this.lblAvisoSpin.Size = new System.Drawing.Size(12, 16);
            this.lblAvisoSpin.TabIndex = 87;
            this.lblAvisoSpin.Text = "...";
            // 
            // frmWorkspace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1023, 631);
            this.Controls.Add(this.lblAvisoSpin);
            this.Controls.Add(this.chkUploadRunUsb);
            this.Controls.Add(this.btnTravaLiberaMotores);
            this.Controls.Add(this.lblAvisoForaArea);
            this.Controls.Add(this.btnZoomDesenho);
            this.Controls.Add(this.spinPassesPreenchimento);
            this.Controls.Add(this.spinPassesContorno);
            this.Controls.Add(this.spinPassesCorte);
            this.Controls.Add(this.lblPasses);
            this.Controls.Add(this.btnPausePlay);
            this.Controls.Add(this.btnMenu);
            this.Controls.Add(this.btnSetaInicio);
            this.Controls.Add(this.btnRadialMenu);
            this.Controls.Add(this.clrPurple);
            this.Controls.Add(this.chkContorno);
            this.Controls.Add(this.lblPrintTime);
            this.Controls.Add(this.btnCentralizar);
            this.Controls.Add(this.btnReplicar);
            this.Controls.Add(this.btnFrame);
            this.Controls.Add(this.lblFlowState);
            this.Controls.Add(this.lblPosicao);
            this.Controls.Add(this.btnSelmeVio);
            this.Controls.Add(this.lblCurrentPos);
            this.Controls.Add(this.lblEstimatedTime);
            this.Controls.Add(this.lblTempoEstimado);
            this.Controls.Add(this.progressPanel1);
            this.Controls.Add(this.diagramPanAndZoomControl1);
            this.Controls.Add(this.tablePanel1);
            this.Controls.Add(this.lblAlturaAreaTotal);
            this.Controls.Add(this.lblAlturaObjeto);
            this.Controls.Add(this.clrGray);
            this.Controls.Add(this.clrBlue);
            this.Controls.Add(this.clrRed);
            this.Controls.Add(this.lblLarguraAreaTotal);
            this.Controls.Add(this.lblLarguraObjeto);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.lblObjeto);
            this.Controls.Add(this.lblTamanho);
            this.Controls.Add(this.lblConfigs);
            this.Controls.Add(this.chkLaserDesligado);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.btnZoomWholeArea);
            this.Controls.Add(this.chkPreenchimento);
            this.Controls.Add(this.lblVisibilidade);
            this.Controls.Add(this.chkCorte);
            this.Controls.Add(this.pbWork);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconOptions.Image = global::TeldeNia.Properties.Resources.dueink_icon_small;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.Name = "frmWorkspace";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "G-Code Preview";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmWorkspace_FormClosed);
            this.Load += new System.EventHandler(this.frmWorkspace_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chkCorte.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPreenchimento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLaserDesligado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.diagramControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diagramPanAndZoomControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWork.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkContorno.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrPurple)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrGray)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPassesCorte.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPassesContorno.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPassesPreenchimento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUploadRunUsb.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private DevExpress.XtraEditors.CheckEdit chkCorte;
        private DevExpress.XtraEditors.LabelControl lblVisibilidade;
        private DevExpress.XtraEditors.CheckEdit chkPreenchimento;
        private DevExpress.XtraEditors.SimpleButton btnZoomWholeArea;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private DevExpress.XtraEditors.CheckEdit chkLaserDesligado;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private DevExpress.XtraEditors.LabelControl lblConfigs;
        private DevExpress.XtraEditors.LabelControl lblTamanho;
        private DevExpress.XtraEditors.LabelControl lblObjeto;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblLarguraObjeto;
        private DevExpress.XtraEditors.LabelControl lblLarguraAreaTotal;
        private System.Windows.Forms.PictureBox clrRed;
        private System.Windows.Forms.PictureBox clrBlue;
        private System.Windows.Forms.PictureBox clrGray;
        private DevExpress.XtraEditors.LabelControl lblAlturaObjeto;
        private DevExpress.XtraEditors.LabelControl lblAlturaAreaTotal;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraDiagram.DiagramControl diagramControl1;
        private DevExpress.XtraDiagram.DiagramPanAndZoomControl diagramPanAndZoomControl1;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private DevExpress.XtraEditors.LabelControl lblTempoEstimado;
        private DevExpress.XtraEditors.LabelControl lblEstimatedTime;
        private DevExpress.XtraEditors.LabelControl lblCurrentPos;
        private System.Windows.Forms.Timer timerCurrentPos;
        private DevExpress.XtraEditors.SimpleButton btnSelmeVio;
        private DevExpress.XtraEditors.LabelControl lblPosicao;
        private DevExpress.XtraEditors.LabelControl lblFlowState;
        private DevExpress.XtraEditors.ProgressBarControl pbWork;
        private DevExpress.XtraEditors.SimpleButton btnFrame;
        private DevExpress.XtraEditors.SimpleButton btnReplicar;
        private DevExpress.XtraEditors.SimpleButton btnCentralizar;
        private DevExpress.XtraEditors.LabelControl lblPrintTime;
        private DevExpress.XtraEditors.CheckEdit chkContorno;
        private System.Windows.Forms.PictureBox clrPurple;
        private DevExpress.XtraEditors.SimpleButton btnRadialMenu;
        private DevExpress.XtraEditors.SimpleButton btnSetaInicio;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem barBtnCarregar;
        private DevExpress.XtraBars.BarButtonItem barBtnSalvar;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.SimpleButton btnMenu;
        private DevExpress.XtraEditors.SimpleButton btnPausePlay;
        private DevExpress.Utils.SvgImageCollection svgCollection;
        private DevExpress.XtraEditors.LabelControl lblPasses;
        private DevExpress.XtraEditors.SpinEdit spinPassesContorno;
        private DevExpress.XtraEditors.SpinEdit spinPassesCorte;
        private DevExpress.XtraEditors.SpinEdit spinPassesPreenchimento;
        private DevExpress.XtraEditors.SimpleButton btnZoomDesenho;
        private DevExpress.XtraBars.BarButtonItem barBtnUpload;
        private DevExpress.XtraEditors.LabelControl lblAvisoForaArea;
        private DevExpress.XtraEditors.SimpleButton btnTravaLiberaMotores;
        private DevExpress.XtraEditors.CheckEdit chkUploadRunUsb;
        private DevExpress.XtraEditors.LabelControl lblAvisoSpin;
    }
}
