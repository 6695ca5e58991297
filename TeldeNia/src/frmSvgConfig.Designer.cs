namespace TeldeNia
{
    partial class frmSvgConfig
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSvgConfig));
            this.txtLevelGS = new DevExpress.XtraEditors.TextEdit();
            this.lblLevelGS = new DevExpress.XtraEditors.LabelControl();
            this.trackBarLevelGS = new DevExpress.XtraEditors.TrackBarControl();
            this.btnFitToPage = new DevExpress.XtraEditors.SimpleButton();
            this.progressPanelThreshold = new DevExpress.XtraWaitForm.ProgressPanel();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.diagramControlThreshold = new DevExpress.XtraDiagram.DiagramControl();
            this.diagramImage1 = new DevExpress.XtraDiagram.DiagramImage();
            this.btnUpdatePreview = new DevExpress.XtraEditors.SimpleButton();
            this.separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
            this.lblPrevia = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblSVGConfig = new DevExpress.XtraEditors.LabelControl();
            this.pbSvgConverter = new DevExpress.XtraEditors.ProgressBarControl();
            this.lblThreshold = new DevExpress.XtraEditors.LabelControl();
            this.lblResPre = new DevExpress.XtraEditors.LabelControl();
            this.lblTipoPre = new DevExpress.XtraEditors.LabelControl();
            this.cmbTipoPreenchimento = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbResPreenchimento = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtThreshold = new DevExpress.XtraEditors.TextEdit();
            this.btnAbrirSVG = new DevExpress.XtraEditors.SimpleButton();
            this.clrWhite = new System.Windows.Forms.PictureBox();
            this.clrBlack = new System.Windows.Forms.PictureBox();
            this.trackBarThreshold = new DevExpress.XtraEditors.TrackBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtLevelGS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarLevelGS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarLevelGS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.diagramControlThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSvgConverter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipoPreenchimento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbResPreenchimento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThreshold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrWhite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrBlack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarThreshold.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtLevelGS
            // 
            this.txtLevelGS.EditValue = "50";
            this.txtLevelGS.Enabled = false;
            this.txtLevelGS.Location = new System.Drawing.Point(15, 268);
            this.txtLevelGS.Margin = new System.Windows.Forms.Padding(6);
            this.txtLevelGS.Name = "txtLevelGS";
            this.txtLevelGS.Properties.DisplayFormat.FormatString = "{0:d4}";
            this.txtLevelGS.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtLevelGS.Properties.EditFormat.FormatString = "{0:d4}";
            this.txtLevelGS.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtLevelGS.Properties.Mask.EditMask = "d";
            this.txtLevelGS.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtLevelGS.Size = new System.Drawing.Size(42, 22);
            this.txtLevelGS.TabIndex = 53;
            this.txtLevelGS.EditValueChanged += new System.EventHandler(this.txtLevelGS_EditValueChanged);
            // 
            // lblLevelGS
            // 
            this.lblLevelGS.Location = new System.Drawing.Point(15, 240);
            this.lblLevelGS.Margin = new System.Windows.Forms.Padding(6);
            this.lblLevelGS.Name = "lblLevelGS";
            this.lblLevelGS.Size = new System.Drawing.Size(160, 16);
            this.lblLevelGS.TabIndex = 52;
            this.lblLevelGS.Text = "Nível de detalhe (1 a 100%)";
            // 
            // trackBarLevelGS
            // 
            this.trackBarLevelGS.EditValue = 50;
            this.trackBarLevelGS.Enabled = false;
            this.trackBarLevelGS.Location = new System.Drawing.Point(98, 268);
            this.trackBarLevelGS.Margin = new System.Windows.Forms.Padding(6);
            this.trackBarLevelGS.Name = "trackBarLevelGS";
            this.trackBarLevelGS.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarLevelGS.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarLevelGS.Properties.Maximum = 100;
            this.trackBarLevelGS.Properties.Minimum = 1;
            this.trackBarLevelGS.Properties.TickFrequency = 10;
            this.trackBarLevelGS.Size = new System.Drawing.Size(175, 56);
            this.trackBarLevelGS.TabIndex = 51;
            this.trackBarLevelGS.Value = 50;
            this.trackBarLevelGS.EditValueChanged += new System.EventHandler(this.trackBarLevelGS_EditValueChanged);
            // 
            // btnFitToPage
            // 
            this.btnFitToPage.AllowFocus = false;
            this.btnFitToPage.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnFitToPage.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnFitToPage.ImageOptions.SvgImage")));
            this.btnFitToPage.ImageOptions.SvgImageSize = new System.Drawing.Size(15, 15);
            this.btnFitToPage.Location = new System.Drawing.Point(711, 66);
            this.btnFitToPage.Margin = new System.Windows.Forms.Padding(6);
            this.btnFitToPage.Name = "btnFitToPage";
            this.btnFitToPage.Size = new System.Drawing.Size(29, 29);
            this.btnFitToPage.TabIndex = 50;
            this.btnFitToPage.Click += new System.EventHandler(this.btnFitToPage_Click);
            // 
            // progressPanelThreshold
            // 
            this.progressPanelThreshold.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanelThreshold.Appearance.Options.UseBackColor = true;
            this.progressPanelThreshold.Location = new System.Drawing.Point(562, 66);
            this.progressPanelThreshold.Name = "progressPanelThreshold";
            this.progressPanelThreshold.ShowCaption = false;
            this.progressPanelThreshold.ShowDescription = false;
            this.progressPanelThreshold.Size = new System.Drawing.Size(34, 29);
            this.progressPanelThreshold.TabIndex = 49;
            this.progressPanelThreshold.Visible = false;
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F)});
            this.tablePanel1.Controls.Add(this.diagramControlThreshold);
            this.tablePanel1.Location = new System.Drawing.Point(395, 107);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel1.Size = new System.Drawing.Size(345, 253);
            this.tablePanel1.TabIndex = 48;
            // 
            // diagramControlThreshold
            // 
            this.tablePanel1.SetColumn(this.diagramControlThreshold, 0);
            this.diagramControlThreshold.Items.AddRange(new DevExpress.XtraDiagram.DiagramItem[] {
            this.diagramImage1});
            this.diagramControlThreshold.Location = new System.Drawing.Point(3, 3);
            this.diagramControlThreshold.Name = "diagramControlThreshold";
            this.diagramControlThreshold.OptionsBehavior.AllowEmptySelection = false;
            this.diagramControlThreshold.OptionsBehavior.SelectedStencils = new DevExpress.Diagram.Core.StencilCollection(new string[] {
            "BasicShapes",
            "BasicFlowchartShapes"});
            this.diagramControlThreshold.OptionsProtection.AllowAddRemoveItems = false;
            this.diagramControlThreshold.OptionsProtection.AllowAttachDetachConnectors = false;
            this.diagramControlThreshold.OptionsProtection.AllowChangeConnectorsRoute = false;
            this.diagramControlThreshold.OptionsProtection.AllowChangeConnectorsType = false;
            this.diagramControlThreshold.OptionsProtection.AllowChangeShapesParameter = false;
            this.diagramControlThreshold.OptionsProtection.AllowCopyItems = false;
            this.diagramControlThreshold.OptionsProtection.AllowEditItems = false;
            this.diagramControlThreshold.OptionsProtection.AllowMoveItems = false;
            this.diagramControlThreshold.OptionsProtection.AllowResizeItems = false;
            this.diagramControlThreshold.OptionsProtection.AllowRotateItems = false;
            this.diagramControlThreshold.OptionsView.Landscape = false;
            this.diagramControlThreshold.OptionsView.MeasureUnit = DevExpress.Diagram.Core.MeasureUnits.Millimeters;
            this.diagramControlThreshold.OptionsView.PageSize = new System.Drawing.SizeF(1348F, 1348F);
            this.diagramControlThreshold.OptionsView.PaperKind = System.Drawing.Printing.PaperKind.Custom;
            this.diagramControlThreshold.OptionsView.ShowGrid = false;
            this.diagramControlThreshold.OptionsView.ShowRulers = false;
            this.tablePanel1.SetRow(this.diagramControlThreshold, 0);
            this.diagramControlThreshold.Size = new System.Drawing.Size(339, 247);
            this.diagramControlThreshold.TabIndex = 0;
            this.diagramControlThreshold.Text = "diagramControl1";
            // 
            // diagramImage1
            // 
            this.diagramImage1.Position = new DevExpress.Utils.PointFloat(24.40051F, 23.95506F);
            this.diagramImage1.Size = new System.Drawing.SizeF(1300F, 1300F);
            this.diagramImage1.StretchMode = DevExpress.Diagram.Core.StretchMode.Stretch;
            // 
            // btnUpdatePreview
            // 
            this.btnUpdatePreview.AllowFocus = false;
            this.btnUpdatePreview.Location = new System.Drawing.Point(605, 66);
            this.btnUpdatePreview.Margin = new System.Windows.Forms.Padding(6);
            this.btnUpdatePreview.Name = "btnUpdatePreview";
            this.btnUpdatePreview.Size = new System.Drawing.Size(94, 29);
            this.btnUpdatePreview.TabIndex = 47;
            this.btnUpdatePreview.Text = "Atualizar";
            this.btnUpdatePreview.Click += new System.EventHandler(this.btnUpdatePreview_Click);
            // 
            // separatorControl1
            // 
            this.separatorControl1.LineOrientation = System.Windows.Forms.Orientation.Vertical;
            this.separatorControl1.Location = new System.Drawing.Point(314, 69);
            this.separatorControl1.Name = "separatorControl1";
            this.separatorControl1.Size = new System.Drawing.Size(75, 307);
            this.separatorControl1.TabIndex = 46;
            // 
            // lblPrevia
            // 
            this.lblPrevia.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblPrevia.Appearance.Options.UseFont = true;
            this.lblPrevia.Location = new System.Drawing.Point(398, 69);
            this.lblPrevia.Margin = new System.Windows.Forms.Padding(6, 24, 6, 6);
            this.lblPrevia.Name = "lblPrevia";
            this.lblPrevia.Size = new System.Drawing.Size(51, 21);
            this.lblPrevia.TabIndex = 45;
            this.lblPrevia.Text = "Prévia:";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(15, 69);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(6, 24, 6, 6);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(116, 21);
            this.labelControl3.TabIndex = 44;
            this.labelControl3.Text = "Preenchimento:";
            // 
            // lblSVGConfig
            // 
            this.lblSVGConfig.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblSVGConfig.Appearance.Options.UseFont = true;
            this.lblSVGConfig.Location = new System.Drawing.Point(15, 15);
            this.lblSVGConfig.Margin = new System.Windows.Forms.Padding(6);
            this.lblSVGConfig.Name = "lblSVGConfig";
            this.lblSVGConfig.Size = new System.Drawing.Size(125, 24);
            this.lblSVGConfig.TabIndex = 43;
            this.lblSVGConfig.Text = "Configurações";
            // 
            // pbSvgConverter
            // 
            this.pbSvgConverter.Location = new System.Drawing.Point(15, 385);
            this.pbSvgConverter.Margin = new System.Windows.Forms.Padding(6);
            this.pbSvgConverter.Name = "pbSvgConverter";
            this.pbSvgConverter.Size = new System.Drawing.Size(616, 29);
            this.pbSvgConverter.TabIndex = 39;
            // 
            // lblThreshold
            // 
            this.lblThreshold.Location = new System.Drawing.Point(15, 163);
            this.lblThreshold.Margin = new System.Windows.Forms.Padding(6);
            this.lblThreshold.Name = "lblThreshold";
            this.lblThreshold.Size = new System.Drawing.Size(92, 16);
            this.lblThreshold.TabIndex = 38;
            this.lblThreshold.Text = "Limiar (0 a 255)";
            // 
            // lblResPre
            // 
            this.lblResPre.Location = new System.Drawing.Point(15, 102);
            this.lblResPre.Margin = new System.Windows.Forms.Padding(6);
            this.lblResPre.Name = "lblResPre";
            this.lblResPre.Size = new System.Drawing.Size(58, 16);
            this.lblResPre.TabIndex = 37;
            this.lblResPre.Text = "Resolução";
            // 
            // lblTipoPre
            // 
            this.lblTipoPre.Location = new System.Drawing.Point(166, 102);
            this.lblTipoPre.Margin = new System.Windows.Forms.Padding(6);
            this.lblTipoPre.Name = "lblTipoPre";
            this.lblTipoPre.Size = new System.Drawing.Size(25, 16);
            this.lblTipoPre.TabIndex = 36;
            this.lblTipoPre.Text = "Tipo";
            // 
            // cmbTipoPreenchimento
            // 
            this.cmbTipoPreenchimento.EditValue = "Preto e branco";
            this.cmbTipoPreenchimento.Location = new System.Drawing.Point(166, 126);
            this.cmbTipoPreenchimento.Margin = new System.Windows.Forms.Padding(6);
            this.cmbTipoPreenchimento.Name = "cmbTipoPreenchimento";
            this.cmbTipoPreenchimento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbTipoPreenchimento.Properties.Items.AddRange(new object[] {
            "Preto e branco",
            "Meio tom",
            "Escala de cinza"});
            this.cmbTipoPreenchimento.Size = new System.Drawing.Size(139, 22);
            this.cmbTipoPreenchimento.TabIndex = 35;
            this.cmbTipoPreenchimento.SelectedValueChanged += new System.EventHandler(this.cmbTipoPreenchimento_SelectedValueChanged);
            // 
            // cmbResPreenchimento
            // 
            this.cmbResPreenchimento.EditValue = "Baixa";
            this.cmbResPreenchimento.Location = new System.Drawing.Point(15, 126);
            this.cmbResPreenchimento.Margin = new System.Windows.Forms.Padding(6);
            this.cmbResPreenchimento.Name = "cmbResPreenchimento";
            this.cmbResPreenchimento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbResPreenchimento.Properties.Items.AddRange(new object[] {
            "Baixa",
            "Media",
            "Alta"});
            this.cmbResPreenchimento.Size = new System.Drawing.Size(139, 22);
            this.cmbResPreenchimento.TabIndex = 34;
            // 
            // txtThreshold
            // 
            this.txtThreshold.EditValue = "180";
            this.txtThreshold.Location = new System.Drawing.Point(15, 191);
            this.txtThreshold.Margin = new System.Windows.Forms.Padding(6);
            this.txtThreshold.Name = "txtThreshold";
            this.txtThreshold.Properties.DisplayFormat.FormatString = "{0:d4}";
            this.txtThreshold.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtThreshold.Properties.EditFormat.FormatString = "{0:d4}";
            this.txtThreshold.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtThreshold.Properties.Mask.EditMask = "d";
            this.txtThreshold.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtThreshold.Size = new System.Drawing.Size(42, 22);
            this.txtThreshold.TabIndex = 33;
            this.txtThreshold.EditValueChanged += new System.EventHandler(this.txtThreshold_EditValueChanged);
            // 
            // btnAbrirSVG
            // 
            this.btnAbrirSVG.AllowFocus = false;
            this.btnAbrirSVG.Location = new System.Drawing.Point(643, 385);
            this.btnAbrirSVG.Margin = new System.Windows.Forms.Padding(6);
            this.btnAbrirSVG.Name = "btnAbrirSVG";
            this.btnAbrirSVG.Size = new System.Drawing.Size(94, 29);
            this.btnAbrirSVG.TabIndex = 32;
            this.btnAbrirSVG.Text = "Converter SVG";
            this.btnAbrirSVG.Click += new System.EventHandler(this.btnAbrirSVG_Click);
            // 
            // clrWhite
            // 
            this.clrWhite.BackColor = System.Drawing.Color.White;
            this.clrWhite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clrWhite.Location = new System.Drawing.Point(69, 191);
            this.clrWhite.Margin = new System.Windows.Forms.Padding(6);
            this.clrWhite.Name = "clrWhite";
            this.clrWhite.Size = new System.Drawing.Size(20, 20);
            this.clrWhite.TabIndex = 42;
            this.clrWhite.TabStop = false;
            // 
            // clrBlack
            // 
            this.clrBlack.BackColor = System.Drawing.Color.Black;
            this.clrBlack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clrBlack.Location = new System.Drawing.Point(285, 191);
            this.clrBlack.Margin = new System.Windows.Forms.Padding(6);
            this.clrBlack.Name = "clrBlack";
            this.clrBlack.Size = new System.Drawing.Size(20, 20);
            this.clrBlack.TabIndex = 41;
            this.clrBlack.TabStop = false;
            // 
            // trackBarThreshold
            // 
            this.trackBarThreshold.EditValue = 180;
            this.trackBarThreshold.Location = new System.Drawing.Point(98, 191);
            this.trackBarThreshold.Margin = new System.Windows.Forms.Padding(6);
            this.trackBarThreshold.Name = "trackBarThreshold";
            this.trackBarThreshold.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarThreshold.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarThreshold.Properties.LargeChange = 20;
            this.trackBarThreshold.Properties.Maximum = 255;
            this.trackBarThreshold.Properties.SmallChange = 10;
            this.trackBarThreshold.Properties.TickFrequency = 20;
            this.trackBarThreshold.Size = new System.Drawing.Size(175, 56);
            this.trackBarThreshold.TabIndex = 40;
            this.trackBarThreshold.Value = 180;
            this.trackBarThreshold.EditValueChanged += new System.EventHandler(this.trackBarThreshold_EditValueChanged);
            // 
            // frmSvgConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(753, 428);
            this.Controls.Add(this.txtLevelGS);
            this.Controls.Add(this.lblLevelGS);
            this.Controls.Add(this.trackBarLevelGS);
            this.Controls.Add(this.btnFitToPage);
            this.Controls.Add(this.progressPanelThreshold);
            this.Controls.Add(this.tablePanel1);
            this.Controls.Add(this.btnUpdatePreview);
            this.Controls.Add(this.separatorControl1);
            this.Controls.Add(this.lblPrevia);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.lblSVGConfig);
            this.Controls.Add(this.pbSvgConverter);
            this.Controls.Add(this.lblThreshold);
            this.Controls.Add(this.lblResPre);
            this.Controls.Add(this.lblTipoPre);
            this.Controls.Add(this.cmbTipoPreenchimento);
            this.Controls.Add(this.cmbResPreenchimento);
            this.Controls.Add(this.txtThreshold);
            this.Controls.Add(this.btnAbrirSVG);
            this.Controls.Add(this.clrWhite);
            this.Controls.Add(this.clrBlack);
            this.Controls.Add(this.trackBarThreshold);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconOptions.Image = global::TeldeNia.Properties.Resources.dueink_icon_small;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSvgConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configurações do SVG";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSvgConfig_FormClosed);
            this.Load += new System.EventHandler(this.frmSvgConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtLevelGS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarLevelGS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarLevelGS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.diagramControlThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSvgConverter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipoPreenchimento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbResPreenchimento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThreshold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrWhite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrBlack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarThreshold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarThreshold)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.TextEdit txtLevelGS;
        private DevExpress.XtraEditors.LabelControl lblLevelGS;
        private DevExpress.XtraEditors.TrackBarControl trackBarLevelGS;
        private DevExpress.XtraEditors.SimpleButton btnFitToPage;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanelThreshold;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraDiagram.DiagramControl diagramControlThreshold;
        private DevExpress.XtraEditors.SimpleButton btnUpdatePreview;
        private DevExpress.XtraEditors.SeparatorControl separatorControl1;
        private DevExpress.XtraEditors.LabelControl lblPrevia;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblSVGConfig;
        private DevExpress.XtraEditors.ProgressBarControl pbSvgConverter;
        private DevExpress.XtraEditors.LabelControl lblThreshold;
        private DevExpress.XtraEditors.LabelControl lblResPre;
        private DevExpress.XtraEditors.LabelControl lblTipoPre;
        private DevExpress.XtraEditors.ComboBoxEdit cmbTipoPreenchimento;
        private DevExpress.XtraEditors.ComboBoxEdit cmbResPreenchimento;
        private DevExpress.XtraEditors.TextEdit txtThreshold;
        private DevExpress.XtraEditors.SimpleButton btnAbrirSVG;
        private System.Windows.Forms.PictureBox clrWhite;
        private System.Windows.Forms.PictureBox clrBlack;
        private DevExpress.XtraEditors.TrackBarControl trackBarThreshold;
        private DevExpress.XtraDiagram.DiagramImage diagramImage1;
    }
}
