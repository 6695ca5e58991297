namespace TeldeNia
{
    partial class frmCamera
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.picPhoto = new System.Windows.Forms.PictureBox();
            this.chkBrilho = new DevExpress.XtraEditors.CheckEdit();
            this.spinBrilhoAlfa = new DevExpress.XtraEditors.SpinEdit();
            this.spinBrilhoBeta = new DevExpress.XtraEditors.SpinEdit();
            this.chkDesfoque = new DevExpress.XtraEditors.CheckEdit();
            this.spinDesfoqueLargura = new DevExpress.XtraEditors.SpinEdit();
            this.spinDesfoqueAltura = new DevExpress.XtraEditors.SpinEdit();
            this.chkLimiar = new DevExpress.XtraEditors.CheckEdit();
            this.spinLimiar = new DevExpress.XtraEditors.SpinEdit();
            this.spinLimiarMax = new DevExpress.XtraEditors.SpinEdit();
            this.chkDilatar = new DevExpress.XtraEditors.CheckEdit();
            this.spinDilatar = new DevExpress.XtraEditors.SpinEdit();
            this.chkErodir = new DevExpress.XtraEditors.CheckEdit();
            this.spinErodir = new DevExpress.XtraEditors.SpinEdit();
            this.lblLarguraMin = new DevExpress.XtraEditors.LabelControl();
            this.spinLarguraMin = new DevExpress.XtraEditors.SpinEdit();
            this.lblLarguraMax = new DevExpress.XtraEditors.LabelControl();
            this.spinLarguraMax = new DevExpress.XtraEditors.SpinEdit();
            this.btnFoto = new DevExpress.XtraEditors.SimpleButton();
            this.btnSalvar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBrilho.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinBrilhoAlfa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinBrilhoBeta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDesfoque.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinDesfoqueLargura.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinDesfoqueAltura.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLimiar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinLimiar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinLimiarMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDilatar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinDilatar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkErodir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinErodir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinLarguraMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinLarguraMax.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // picPhoto
            // 
            this.picPhoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPhoto.Location = new System.Drawing.Point(12, 12);
            this.picPhoto.Name = "picPhoto";
            this.picPhoto.Size = new System.Drawing.Size(600, 396);
            this.picPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picPhoto.TabIndex = 1;
            this.picPhoto.TabStop = false;
            // 
            // chkBrilho
            // 
            this.chkBrilho.Location = new System.Drawing.Point(630, 14);
            this.chkBrilho.Name = "chkBrilho";
            this.chkBrilho.Properties.Caption = "Brilho";
            this.chkBrilho.Size = new System.Drawing.Size(100, 20);
            this.chkBrilho.TabIndex = 2;
            this.chkBrilho.CheckedChanged += new System.EventHandler(this.Values_Changed);
            // 
            // spinBrilhoAlfa
            // 
            this.spinBrilhoAlfa.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinBrilhoAlfa.Location = new System.Drawing.Point(735, 12);
            this.spinBrilhoAlfa.Name = "spinBrilhoAlfa";
            this.spinBrilhoAlfa.Properties.Increment = new decimal(new int[] {
            01,
            0,
            0,
            65536});
            this.spinBrilhoAlfa.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinBrilhoAlfa.Properties.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.spinBrilhoAlfa.Size = new System.Drawing.Size(70, 24);
            this.spinBrilhoAlfa.TabIndex = 3;
            this.spinBrilhoAlfa.ValueChanged += new System.EventHandler(this.Values_Changed);
            // 
            // spinBrilhoBeta
            // 
            this.spinBrilhoBeta.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinBrilhoBeta.Location = new System.Drawing.Point(810, 12);
            this.spinBrilhoBeta.Name = "spinBrilhoBeta";
            this.spinBrilhoBeta.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.spinBrilhoBeta.Properties.MinValue = new decimal(new int[] {
            255,
            0,
            0,
            -2147483648});
            this.spinBrilhoBeta.Size = new System.Drawing.Size(70, 24);
            this.spinBrilhoBeta.TabIndex = 4;
            this.spinBrilhoBeta.ValueChanged += new System.EventHandler(this.Values_Changed);
            // 
            // chkDesfoque
            // 
            this.chkDesfoque.Location = new System.Drawing.Point(630, 50);
            this.chkDesfoque.Name = "chkDesfoque";
            this.chkDesfoque.Properties.Caption = "Desfoque";
            this.chkDesfoque.Size = new System.Drawing.Size(100, 20);
            this.chkDesfoque.TabIndex = 5;
            this.chkDesfoque.CheckedChanged += new System.EventHandler(this.Values_Changed);
            // 
            // spinDesfoqueLargura
            // 
            this.spinDesfoqueLargura.EditValue = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.spinDesfoqueLargura.Location = new System.Drawing.Point(735, 48);
            this.spinDesfoqueLargura.Name = "spinDesfoqueLargura";
            this.spinDesfoqueLargura.Properties.MaxValue = new decimal(new int[] {
            51,
            0,
            0,
            0});
            this.spinDesfoqueLargura.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinDesfoqueLargura.Size = new System.Drawing.Size(70, 24);
            this.spinDesfoqueLargura.TabIndex = 6;
            this.spinDesfoqueLargura.ValueChanged += new System.EventHandler(this.Values_Changed);
            // 
            // spinDesfoqueAltura
            // 
            this.spinDesfoqueAltura.EditValue = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.spinDesfoqueAltura.Location = new System.Drawing.Point(810, 48);
            this.spinDesfoqueAltura.Name = "spinDesfoqueAltura";
            this.spinDesfoqueAltura.Properties.MaxValue = new decimal(new int[] {
            51,
            0,
            0,
            0});
            this.spinDesfoqueAltura.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinDesfoqueAltura.Size = new System.Drawing.Size(70, 24);
            this.spinDesfoqueAltura.TabIndex = 7;
            this.spinDesfoqueAltura.ValueChanged += new System.EventHandler(this.Values_Changed);
            // 
            // chkLimiar
            // 
            this.chkLimiar.Location = new System.Drawing.Point(630, 86);
            this.chkLimiar.Name = "chkLimiar";
            this.chkLimiar.Properties.Caption = "Limiar";
            this.chkLimiar.Size = new System.Drawing.Size(100, 20);
            this.chkLimiar.TabIndex = 8;
            this.chkLimiar.CheckedChanged += new System.EventHandler(this.Values_Changed);
            // 
            // spinLimiar
            // 
            this.spinLimiar.EditValue = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.spinLimiar.Location = new System.Drawing.Point(735, 84);
            this.spinLimiar.Name = "spinLimiar";
            this.spinLimiar.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.spinLimiar.Properties.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinLimiar.Size = new System.Drawing.Size(70, 24);
            this.spinLimiar.TabIndex = 9;
            this.spinLimiar.ValueChanged += new System.EventHandler(this.Values_Changed);
            // 
            // spinLimiarMax
            // 
            this.spinLimiarMax.EditValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.spinLimiarMax.Location = new System.Drawing.Point(810, 84);
            this.spinLimiarMax.Name = "spinLimiarMax";
            this.spinLimiarMax.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.spinLimiarMax.Properties.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinLimiarMax.Size = new System.Drawing.Size(70, 24);
            this.spinLimiarMax.TabIndex = 10;
            this.spinLimiarMax.ValueChanged += new System.EventHandler(this.Values_Changed);
            // 
            // chkDilatar
            // 
            this.chkDilatar.Location = new System.Drawing.Point(630, 122);
            this.chkDilatar.Name = "chkDilatar";
            this.chkDilatar.Properties.Caption = "Dilatar";
            this.chkDilatar.Size = new System.Drawing.Size(100, 20);
            this.chkDilatar.TabIndex = 11;
            this.chkDilatar.CheckedChanged += new System.EventHandler(this.Values_Changed);
            // 
            // spinDilatar
            // 
            this.spinDilatar.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinDilatar.Location = new System.Drawing.Point(735, 120);
            this.spinDilatar.Name = "spinDilatar";
            this.spinDilatar.Properties.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.spinDilatar.Properties.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinDilatar.Size = new System.Drawing.Size(70, 24);
            this.spinDilatar.TabIndex = 12;
            this.spinDilatar.ValueChanged += new System.EventHandler(this.Values_Changed);
            // 
            // chkErodir
            // 
            this.chkErodir.Location = new System.Drawing.Point(630, 158);
            this.chkErodir.Name = "chkErodir";
            this.chkErodir.Properties.Caption = "Erodir";
            this.chkErodir.Size = new System.Drawing.Size(100, 20);
            this.chkErodir.TabIndex = 13;
            this.chkErodir.CheckedChanged += new System.EventHandler(this.Values_Changed);
            // 
            // spinErodir
            // 
            this.spinErodir.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinErodir.Location = new System.Drawing.Point(735, 156);
            this.spinErodir.Name = "spinErodir";
            this.spinErodir.Properties.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.spinErodir.Properties.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinErodir.Size = new System.Drawing.Size(70, 24);
            this.spinErodir.TabIndex = 14;
            this.spinErodir.ValueChanged += new System.EventHandler(this.Values_Changed);
            // 
            // lblLarguraMin
            // 
            this.lblLarguraMin.Location = new System.Drawing.Point(630, 208);
            this.lblLarguraMin.Name = "lblLarguraMin";
            this.lblLarguraMin.Size = new System.Drawing.Size(120, 16);
            this.lblLarguraMin.TabIndex = 15;
            this.lblLarguraMin.Text = "Largura mín. (mm)";
            // 
            // spinLarguraMin
            // 
            this.spinLarguraMin.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinLarguraMin.Location = new System.Drawing.Point(810, 204);
            this.spinLarguraMin.Name = "spinLarguraMin";
            this.spinLarguraMin.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.spinLarguraMin.Properties.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinLarguraMin.Size = new System.Drawing.Size(70, 24);
            this.spinLarguraMin.TabIndex = 16;
            this.spinLarguraMin.ValueChanged += new System.EventHandler(this.Values_Changed);
            // 
            // lblLarguraMax
            // 
            this.lblLarguraMax.Location = new System.Drawing.Point(630, 244);
            this.lblLarguraMax.Name = "lblLarguraMax";
            this.lblLarguraMax.Size = new System.Drawing.Size(120, 16);
            this.lblLarguraMax.TabIndex = 17;
            this.lblLarguraMax.Text = "Largura máx. (mm)";
            // 
            // spinLarguraMax
            // 
            this.spinLarguraMax.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinLarguraMax.Location = new System.Drawing.Point(810, 240);
            this.spinLarguraMax.Name = "spinLarguraMax";
            this.spinLarguraMax.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.spinLarguraMax.Properties.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinLarguraMax.Size = new System.Drawing.Size(70, 24);
            this.spinLarguraMax.TabIndex = 18;
            this.spinLarguraMax.ValueChanged += new System.EventHandler(this.Values_Changed);
            // 
            // btnFoto
            // 
            this.btnFoto.AllowFocus = false;
            this.btnFoto.Location = new System.Drawing.Point(630, 378);
            this.btnFoto.Name = "btnFoto";
            this.btnFoto.Size = new System.Drawing.Size(115, 30);
            this.btnFoto.TabIndex = 19;
            this.btnFoto.Text = "Tirar foto";
            this.btnFoto.Click += new System.EventHandler(this.btnFoto_Click);
            // 
            // btnSalvar
            // 
            this.btnSalvar.AllowFocus = false;
            this.btnSalvar.Location = new System.Drawing.Point(765, 378);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(115, 30);
            this.btnSalvar.TabIndex = 20;
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // frmCamera
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 420);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.btnFoto);
            this.Controls.Add(this.spinLarguraMax);
            this.Controls.Add(this.lblLarguraMax);
            this.Controls.Add(this.spinLarguraMin);
            this.Controls.Add(this.lblLarguraMin);
            this.Controls.Add(this.spinErodir);
            this.Controls.Add(this.chkErodir);
            this.Controls.Add(this.spinDilatar);
            this.Controls.Add(this.chkDilatar);
            this.Controls.Add(this.spinLimiarMax);
            this.Controls.Add(this.spinLimiar);
            this.Controls.Add(this.chkLimiar);
            this.Controls.Add(this.spinDesfoqueAltura);
            this.Controls.Add(this.spinDesfoqueLargura);
            this.Controls.Add(this.chkDesfoque);
            this.Controls.Add(this.spinBrilhoBeta);
            this.Controls.Add(this.spinBrilhoAlfa);
            this.Controls.Add(this.chkBrilho);
            this.Controls.Add(this.picPhoto);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCamera";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Câmera";
            this.Load += new System.EventHandler(this.frmCamera_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBrilho.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinBrilhoAlfa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinBrilhoBeta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDesfoque.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinDesfoqueLargura.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinDesfoqueAltura.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLimiar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinLimiar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinLimiarMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDilatar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinDilatar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkErodir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinErodir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinLarguraMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinLarguraMax.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picPhoto;
        private DevExpress.XtraEditors.CheckEdit chkBrilho;
        private DevExpress.XtraEditors.SpinEdit spinBrilhoAlfa;
        private DevExpress.XtraEditors.SpinEdit spinBrilhoBeta;
        private DevExpress.XtraEditors.CheckEdit chkDesfoque;
        private DevExpress.XtraEditors.SpinEdit spinDesfoqueLargura;
        private DevExpress.XtraEditors.SpinEdit spinDesfoqueAltura;
        private DevExpress.XtraEditors.CheckEdit chkLimiar;
        private DevExpress.XtraEditors.SpinEdit spinLimiar;
        private DevExpress.XtraEditors.SpinEdit spinLimiarMax;
        private DevExpress.XtraEditors.CheckEdit chkDilatar;
        private DevExpress.XtraEditors.SpinEdit spinDilatar;
        private DevExpress.XtraEditors.CheckEdit chkErodir;
        private DevExpress.XtraEditors.SpinEdit spinErodir;
        private DevExpress.XtraEditors.LabelControl lblLarguraMin;
        private DevExpress.XtraEditors.SpinEdit spinLarguraMin;
        private DevExpress.XtraEditors.LabelControl lblLarguraMax;
        private DevExpress.XtraEditors.SpinEdit spinLarguraMax;
        private DevExpress.XtraEditors.SimpleButton btnFoto;
        private DevExpress.XtraEditors.SimpleButton btnSalvar;
    }
}
