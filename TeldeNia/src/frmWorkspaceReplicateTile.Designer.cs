namespace TeldeNia
{
    partial class frmWorkspaceReplicateTile
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnConfirmar;
        private System.Windows.Forms.Label lblLinhas;
        private System.Windows.Forms.Label lblColunas;
        private System.Windows.Forms.Label lblEspacoLinhas;
        private DevExpress.XtraEditors.SeparatorControl separatorControl2;
        private System.Windows.Forms.Label lblEspacoColunas;
        private DevExpress.XtraEditors.SpinEdit spinLinhas;
        private DevExpress.XtraEditors.SpinEdit spinColunas;
        private DevExpress.XtraEditors.SpinEdit spinEspacoLinhas;
        private DevExpress.XtraEditors.SpinEdit spinEspacoColunas;
        private System.Windows.Forms.Label lblMm1;
        private System.Windows.Forms.Label lblMm2;
        private DevExpress.XtraEditors.ComboBoxEdit cmbMovimentacao;
        private System.Windows.Forms.Label lblMovimentacao;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private DevExpress.XtraEditors.SimpleButton btnSalvarPadrao;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnConfirmar = new DevExpress.XtraEditors.SimpleButton();
            this.lblLinhas = new System.Windows.Forms.Label();
            this.lblColunas = new System.Windows.Forms.Label();
            this.lblEspacoLinhas = new System.Windows.Forms.Label();
            this.separatorControl2 = new DevExpress.XtraEditors.SeparatorControl();
            this.lblEspacoColunas = new System.Windows.Forms.Label();
            this.spinLinhas = new DevExpress.XtraEditors.SpinEdit();
            this.spinColunas = new DevExpress.XtraEditors.SpinEdit();
            this.spinEspacoLinhas = new DevExpress.XtraEditors.SpinEdit();
            this.spinEspacoColunas = new DevExpress.XtraEditors.SpinEdit();
            this.lblMm1 = new System.Windows.Forms.Label();
            this.lblMm2 = new System.Windows.Forms.Label();
            this.cmbMovimentacao = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblMovimentacao = new System.Windows.Forms.Label();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.btnSalvarPadrao = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinLinhas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinColunas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEspacoLinhas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEspacoColunas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMovimentacao.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnConfirmar
            // 
            this.btnConfirmar.AllowFocus = false;
            this.btnConfirmar.Location = new System.Drawing.Point(243, 226);
            this.btnConfirmar.Margin = new System.Windows.Forms.Padding(6);
            this.btnConfirmar.Name = "btnConfirmar";
            this.btnConfirmar.Size = new System.Drawing.Size(94, 30);
            this.btnConfirmar.TabIndex = 34;
            this.btnConfirmar.Text = "Confirmar";
            this.btnConfirmar.Click += new System.EventHandler(this.btnConfirmar_Click);
            // 
            // lblLinhas
            // 
            this.lblLinhas.AutoSize = true;
            this.lblLinhas.Location = new System.Drawing.Point(16, 68);
            this.lblLinhas.Margin = new System.Windows.Forms.Padding(6);
            this.lblLinhas.Name = "lblLinhas";
            this.lblLinhas.Size = new System.Drawing.Size(43, 16);
            this.lblLinhas.TabIndex = 36;
            this.lblLinhas.Text = "Linhas";
            // 
            // lblColunas
            // 
            this.lblColunas.AutoSize = true;
            this.lblColunas.Location = new System.Drawing.Point(198, 68);
            this.lblColunas.Margin = new System.Windows.Forms.Padding(6);
            this.lblColunas.Name = "lblColunas";
            this.lblColunas.Size = new System.Drawing.Size(52, 16);
            this.lblColunas.TabIndex = 38;
            this.lblColunas.Text = "Colunas";
            // 
            // lblEspacoLinhas
            // 
            this.lblEspacoLinhas.AutoSize = true;
            this.lblEspacoLinhas.Location = new System.Drawing.Point(15, 135);
            this.lblEspacoLinhas.Margin = new System.Windows.Forms.Padding(6);
            this.lblEspacoLinhas.Name = "lblEspacoLinhas";
            this.lblEspacoLinhas.Size = new System.Drawing.Size(121, 16);
            this.lblEspacoLinhas.TabIndex = 40;
            this.lblEspacoLinhas.Text = "Espaço entre Linhas";
            // 
            // separatorControl2
            // 
            this.separatorControl2.LineOrientation = System.Windows.Forms.Orientation.Vertical;
            this.separatorControl2.Location = new System.Drawing.Point(155, 68);
            this.separatorControl2.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.separatorControl2.Name = "separatorControl2";
            this.separatorControl2.Padding = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.separatorControl2.Size = new System.Drawing.Size(31, 151);
            this.separatorControl2.TabIndex = 42;
            // 
            // lblEspacoColunas
            // 
            this.lblEspacoColunas.AutoSize = true;
            this.lblEspacoColunas.Location = new System.Drawing.Point(195, 135);
            this.lblEspacoColunas.Margin = new System.Windows.Forms.Padding(6);
            this.lblEspacoColunas.Name = "lblEspacoColunas";
            this.lblEspacoColunas.Size = new System.Drawing.Size(130, 16);
            this.lblEspacoColunas.TabIndex = 43;
            this.lblEspacoColunas.Text = "Espaço entre Colunas";
            // 
            // spinLinhas
            // 
            this.spinLinhas.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinLinhas.Location = new System.Drawing.Point(18, 92);
            this.spinLinhas.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.spinLinhas.Name = "spinLinhas";
            this.spinLinhas.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinLinhas.Properties.Mask.EditMask = "d";
            this.spinLinhas.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.spinLinhas.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinLinhas.Size = new System.Drawing.Size(70, 24);
            this.spinLinhas.TabIndex = 45;
            // 
            // spinColunas
            // 
            this.spinColunas.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinColunas.Location = new System.Drawing.Point(198, 96);
            this.spinColunas.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.spinColunas.Name = "spinColunas";
            this.spinColunas.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinColunas.Properties.Mask.EditMask = "d";
            this.spinColunas.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.spinColunas.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinColunas.Size = new System.Drawing.Size(70, 24);
            this.spinColunas.TabIndex = 46;
            // 
            // spinEspacoLinhas
            // 
            this.spinEspacoLinhas.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.spinEspacoLinhas.Location = new System.Drawing.Point(18, 162);
            this.spinEspacoLinhas.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.spinEspacoLinhas.Name = "spinEspacoLinhas";
            this.spinEspacoLinhas.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEspacoLinhas.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.spinEspacoLinhas.Size = new System.Drawing.Size(70, 24);
            this.spinEspacoLinhas.TabIndex = 47;
            // 
            // spinEspacoColunas
            // 
            this.spinEspacoColunas.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.spinEspacoColunas.Location = new System.Drawing.Point(198, 162);
            this.spinEspacoColunas.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.spinEspacoColunas.Name = "spinEspacoColunas";
            this.spinEspacoColunas.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEspacoColunas.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.spinEspacoColunas.Size = new System.Drawing.Size(70, 24);
            this.spinEspacoColunas.TabIndex = 48;
            // 
            // lblMm1
            // 
            this.lblMm1.AutoSize = true;
            this.lblMm1.Location = new System.Drawing.Point(98, 166);
            this.lblMm1.Margin = new System.Windows.Forms.Padding(6);
            this.lblMm1.Name = "lblMm1";
            this.lblMm1.Size = new System.Drawing.Size(29, 16);
            this.lblMm1.TabIndex = 49;
            this.lblMm1.Text = "mm";
            // 
            // lblMm2
            // 
            this.lblMm2.AutoSize = true;
            this.lblMm2.Location = new System.Drawing.Point(278, 166);
            this.lblMm2.Margin = new System.Windows.Forms.Padding(6);
            this.lblMm2.Name = "lblMm2";
            this.lblMm2.Size = new System.Drawing.Size(29, 16);
            this.lblMm2.TabIndex = 50;
            this.lblMm2.Text = "mm";
            // 
            // cmbMovimentacao
            // 
            this.cmbMovimentacao.EditValue = "Linha a linha";
            this.cmbMovimentacao.Location = new System.Drawing.Point(16, 33);
            this.cmbMovimentacao.Margin = new System.Windows.Forms.Padding(6);
            this.cmbMovimentacao.Name = "cmbMovimentacao";
            this.cmbMovimentacao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbMovimentacao.Properties.Items.AddRange(new object[] {
            "Linha a linha",
            "Coluna a coluna"});
            this.cmbMovimentacao.Size = new System.Drawing.Size(127, 22);
            this.cmbMovimentacao.TabIndex = 51;
            // 
            // lblMovimentacao
            // 
            this.lblMovimentacao.AutoSize = true;
            this.lblMovimentacao.Location = new System.Drawing.Point(14, 12);
            this.lblMovimentacao.Margin = new System.Windows.Forms.Padding(6);
            this.lblMovimentacao.Name = "lblMovimentacao";
            this.lblMovimentacao.Size = new System.Drawing.Size(89, 16);
            this.lblMovimentacao.TabIndex = 52;
            this.lblMovimentacao.Text = "Movimentação";
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Location = new System.Drawing.Point(299, 12);
            this.progressPanel1.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.ShowCaption = false;
            this.progressPanel1.ShowDescription = false;
            this.progressPanel1.Size = new System.Drawing.Size(38, 38);
            this.progressPanel1.TabIndex = 53;
            this.progressPanel1.Visible = false;
            // 
            // btnSalvarPadrao
            // 
            this.btnSalvarPadrao.AllowFocus = false;
            this.btnSalvarPadrao.Location = new System.Drawing.Point(19, 226);
            this.btnSalvarPadrao.Margin = new System.Windows.Forms.Padding(6);
            this.btnSalvarPadrao.Name = "btnSalvarPadrao";
            this.btnSalvarPadrao.Size = new System.Drawing.Size(94, 30);
            this.btnSalvarPadrao.TabIndex = 55;
            this.btnSalvarPadrao.Text = "Salvar padrão";
            this.btnSalvarPadrao.Click += new System.EventHandler(this.btnSalvarPadrao_Click);
            // 
            // frmWorkspaceReplicateTile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(349, 268);
            this.Controls.Add(this.btnSalvarPadrao);
            this.Controls.Add(this.progressPanel1);
            this.Controls.Add(this.lblMovimentacao);
            this.Controls.Add(this.cmbMovimentacao);
            this.Controls.Add(this.lblMm2);
            this.Controls.Add(this.lblMm1);
            this.Controls.Add(this.spinEspacoColunas);
            this.Controls.Add(this.spinEspacoLinhas);
            this.Controls.Add(this.spinColunas);
            this.Controls.Add(this.spinLinhas);
            this.Controls.Add(this.lblEspacoColunas);
            this.Controls.Add(this.separatorControl2);
            this.Controls.Add(this.lblEspacoLinhas);
            this.Controls.Add(this.lblColunas);
            this.Controls.Add(this.lblLinhas);
            this.Controls.Add(this.btnConfirmar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconOptions.Image = global::TeldeNia.Properties.Resources.dueink_icon_small;
            this.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWorkspaceReplicateTile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Replicar em ladrilhos";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmWorkspaceReplicateTile_Load);
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinLinhas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinColunas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEspacoLinhas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEspacoColunas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMovimentacao.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
