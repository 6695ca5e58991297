namespace TeldeNia
{
    partial class frmBancos
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.GridControl gridBancos;
        private DataSets.PortalSelmeVioDataSet portalSelmeVioDataSet;
        private System.Windows.Forms.BindingSource bancosBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colCodigoBanco;
        private DataSets.PortalSelmeVioDataSetTableAdapters.BancosTableAdapter bancosTableAdapter;
        private DevExpress.XtraEditors.SimpleButton bSalvar;
        private DevExpress.XtraGrid.Columns.GridColumn colIdBanco;
        private DevExpress.XtraGrid.Columns.GridColumn colNomeBanco;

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

        #region Código gerado pelo Designer de Windows Form

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colIdBanco = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCodigoBanco = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNomeBanco = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridBancos = new DevExpress.XtraGrid.GridControl();
            this.bancosBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.portalSelmeVioDataSet = new TeldeNia.DataSets.PortalSelmeVioDataSet();
            this.bancosTableAdapter = new TeldeNia.DataSets.PortalSelmeVioDataSetTableAdapters.BancosTableAdapter();
            this.bSalvar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBancos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bancosBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.portalSelmeVioDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIdBanco,
            this.colCodigoBanco,
            this.colNomeBanco});
            this.gridView1.GridControl = this.gridBancos;
            this.gridView1.Name = "gridView1";
            this.colIdBanco.Caption = "Id do Banco";
            this.colIdBanco.FieldName = "IdBanco";
            this.colIdBanco.MinWidth = 25;
            this.colIdBanco.Name = "colIdBanco";
            this.colIdBanco.Visible = true;
            this.colIdBanco.VisibleIndex = 0;
            this.colIdBanco.Width = 83;
            this.colCodigoBanco.Caption = "Código do Banco";
            this.colCodigoBanco.FieldName = "CodigoBanco";
            this.colCodigoBanco.MinWidth = 25;
            this.colCodigoBanco.Name = "colCodigoBanco";
            this.colCodigoBanco.Visible = true;
            this.colCodigoBanco.VisibleIndex = 1;
            this.colCodigoBanco.Width = 107;
            this.colNomeBanco.Caption = "Nome do Banco";
            this.colNomeBanco.FieldName = "NomeBanco";
            this.colNomeBanco.MinWidth = 25;
            this.colNomeBanco.Name = "colNomeBanco";
            this.colNomeBanco.Visible = true;
            this.colNomeBanco.VisibleIndex = 2;
            this.colNomeBanco.Width = 969;
            // 
            // gridBancos
            // 
            this.gridBancos.DataSource = this.bancosBindingSource;
            this.gridBancos.Location = new System.Drawing.Point(12, 12);
            this.gridBancos.MainView = this.gridView1;
            this.gridBancos.Name = "gridBancos";
            this.gridBancos.Size = new System.Drawing.Size(618, 326);
            this.gridBancos.TabIndex = 0;
            this.gridBancos.UseEmbeddedNavigator = true;
            this.gridBancos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // bancosBindingSource
            // 
            this.bancosBindingSource.DataMember = "Bancos";
            this.bancosBindingSource.DataSource = this.portalSelmeVioDataSet;
            // 
            // portalSelmeVioDataSet
            // 
            this.portalSelmeVioDataSet.DataSetName = "PortalSelmeVioDataSet";
            this.portalSelmeVioDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bancosTableAdapter
            // 
            this.bancosTableAdapter.ClearBeforeFill = true;
            // 
            // bSalvar
            // 
            this.bSalvar.Location = new System.Drawing.Point(536, 344);
            this.bSalvar.Name = "bSalvar";
            this.bSalvar.Size = new System.Drawing.Size(94, 29);
            this.bSalvar.TabIndex = 1;
            this.bSalvar.Text = "Salvar";
            this.bSalvar.Click += new System.EventHandler(this.bSalvar_Click);
            // 
            // frmBancos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(642, 382);
            this.Controls.Add(this.bSalvar);
            this.Controls.Add(this.gridBancos);
            this.IconOptions.Image = global::TeldeNia.Properties.Resources.dueink_icon_small;
            this.MaximizeBox = false;
            this.Name = "frmBancos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Código dos Bancos";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmBancos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBancos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bancosBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.portalSelmeVioDataSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
