namespace TeldeNia
{
    partial class frmConnections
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
            this.gridConnections = new DevExpress.XtraGrid.GridControl();
            this.grid = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.nameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nameTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ipColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ipTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.stateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.stateTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.connectedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.connectedCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemImageEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnConnect = new DevExpress.XtraEditors.SimpleButton();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.timerCheckConnInfo = new System.Windows.Forms.Timer(this.components);
            this.lblWifi = new DevExpress.XtraEditors.LabelControl();
            this.lblUsb = new DevExpress.XtraEditors.LabelControl();
            this.separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
            this.cmbUsbCom = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnConectarUsb = new DevExpress.XtraEditors.SimpleButton();
            this.lblConexaoUsbAtual = new DevExpress.XtraEditors.LabelControl();
            this.lblUsbCom = new DevExpress.XtraEditors.LabelControl();
            this.timerCheckUsbComList = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridConnections)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stateTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.connectedCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUsbCom.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridConnections
            // 
            this.gridConnections.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4);
            this.gridConnections.Location = new System.Drawing.Point(18, 154);
            this.gridConnections.MainView = this.grid;
            this.gridConnections.Margin = new System.Windows.Forms.Padding(4);
            this.gridConnections.Name = "gridConnections";
            this.gridConnections.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1,
            this.connectedCheckEdit,
            this.repositoryItemImageEdit1,
            this.stateTextEdit,
            this.ipTextEdit,
            this.nameTextEdit});
            this.gridConnections.Size = new System.Drawing.Size(561, 203);
            this.gridConnections.TabIndex = 6;
            this.gridConnections.UseEmbeddedNavigator = true;
            this.gridConnections.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grid});
            // 
            // grid
            // 
            this.grid.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.nameColumn,
            this.ipColumn,
            this.stateColumn,
            this.connectedColumn});
            this.grid.DetailHeight = 431;
            this.grid.GridControl = this.gridConnections;
            this.grid.Name = "grid";
            this.grid.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grid.OptionsView.ShowGroupPanel = false;
            this.grid.RowDeleting += new DevExpress.Data.RowDeletingEventHandler(this.grid_RowDeleting);
            // 
            // nameColumn
            // 
            this.nameColumn.Caption = "Nome";
            this.nameColumn.ColumnEdit = this.nameTextEdit;
            this.nameColumn.FieldName = "Name";
            this.nameColumn.MinWidth = 23;
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.OptionsColumn.AllowEdit = false;
            this.nameColumn.Visible = true;
            this.nameColumn.VisibleIndex = 0;
            this.nameColumn.Width = 208;
            // 
            // nameTextEdit
            // 
            this.nameTextEdit.AutoHeight = false;
            this.nameTextEdit.Name = "nameTextEdit";
            // 
            // ipColumn
            // 
            this.ipColumn.Caption = "Ip";
            this.ipColumn.ColumnEdit = this.ipTextEdit;
            this.ipColumn.FieldName = "Ip";
            this.ipColumn.MinWidth = 23;
            this.ipColumn.Name = "ipColumn";
            this.ipColumn.Visible = true;
            this.ipColumn.VisibleIndex = 1;
            this.ipColumn.Width = 173;
            // 
            // ipTextEdit
            // 
            this.ipTextEdit.AutoHeight = false;
            this.ipTextEdit.Name = "ipTextEdit";
            // 
            // stateColumn
            // 
            this.stateColumn.Caption = "Status";
            this.stateColumn.ColumnEdit = this.stateTextEdit;
            this.stateColumn.FieldName = "State";
            this.stateColumn.MinWidth = 23;
            this.stateColumn.Name = "stateColumn";
            this.stateColumn.OptionsColumn.AllowEdit = false;
            this.stateColumn.Visible = true;
            this.stateColumn.VisibleIndex = 2;
            this.stateColumn.Width = 106;
            // 
            // stateTextEdit
            // 
            this.stateTextEdit.AutoHeight = false;
            this.stateTextEdit.Name = "stateTextEdit";
            // 
            // connectedColumn
            // 
            this.connectedColumn.Caption = "Conectado";
            this.connectedColumn.ColumnEdit = this.connectedCheckEdit;
            this.connectedColumn.FieldName = "Connected";
            this.connectedColumn.MinWidth = 93;
            this.connectedColumn.Name = "connectedColumn";
            this.connectedColumn.OptionsEditForm.Visible = DevExpress.Utils.DefaultBoolean.True;
            this.connectedColumn.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.connectedColumn.Visible = true;
            this.connectedColumn.VisibleIndex = 3;
            this.connectedColumn.Width = 93;
            // 
            // connectedCheckEdit
            // 
            this.connectedCheckEdit.AutoHeight = false;
            this.connectedCheckEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            this.connectedCheckEdit.Name = "connectedCheckEdit";
            this.connectedCheckEdit.ReadOnly = true;
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // 
            // repositoryItemImageEdit1
            // 
            this.repositoryItemImageEdit1.Name = "repositoryItemImageEdit1";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(397, 365);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(88, 28);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Salvar";
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(492, 365);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 28);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancelar";
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(303, 365);
            this.btnConnect.Margin = new System.Windows.Forms.Padding(4);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(88, 28);
            this.btnConnect.TabIndex = 9;
            this.btnConnect.Text = "Conectar";
            this.btnConnect.Click += new System.EventHandler(this.BtnConnect_Click);
            this.btnConnect.ToolTip = "Conecta o equipamento via Wi-fi (selecionado acima).";
            // 
            // progressPanel1
            // 
            this.progressPanel1.AnimationAcceleration = 5F;
            this.progressPanel1.AnimationSpeed = 5F;
            this.progressPanel1.AnimationToTextDistance = 6;
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Appearance.Options.UseFont = true;
            this.progressPanel1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8F);
            this.progressPanel1.AppearanceCaption.Options.UseFont = true;
            this.progressPanel1.Caption = "Pesquisando dispositivos";
            this.progressPanel1.Location = new System.Drawing.Point(18, 365);
            this.progressPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.ShowDescription = false;
            this.progressPanel1.Size = new System.Drawing.Size(194, 28);
            this.progressPanel1.TabIndex = 10;
            this.progressPanel1.Text = "progressPanel1";
            // 
            // timerCheckConnInfo
            // 
            this.timerCheckConnInfo.Enabled = true;
            this.timerCheckConnInfo.Interval = 2000;
            this.timerCheckConnInfo.Tick += new System.EventHandler(this.timerCheckConnInfo_Tick);
            // 
            // lblWifi
            // 
            this.lblWifi.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblWifi.Appearance.Options.UseFont = true;
            this.lblWifi.Location = new System.Drawing.Point(18, 126);
            this.lblWifi.Name = "lblWifi";
            this.lblWifi.Size = new System.Drawing.Size(38, 21);
            this.lblWifi.TabIndex = 11;
            this.lblWifi.Text = "Wi-Fi";
            // 
            // lblUsb
            // 
            this.lblUsb.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblUsb.Appearance.Options.UseFont = true;
            this.lblUsb.Location = new System.Drawing.Point(18, 12);
            this.lblUsb.Name = "lblUsb";
            this.lblUsb.Size = new System.Drawing.Size(30, 21);
            this.lblUsb.TabIndex = 12;
            this.lblUsb.Text = "USB";
            // 
            // separatorControl1
            // 
            this.separatorControl1.Location = new System.Drawing.Point(18, 97);
            this.separatorControl1.Name = "separatorControl1";
            this.separatorControl1.Size = new System.Drawing.Size(561, 23);
            this.separatorControl1.TabIndex = 13;
            // 
            // cmbUsbCom
            // 
            this.cmbUsbCom.Location = new System.Drawing.Point(18, 65);
            this.cmbUsbCom.Name = "cmbUsbCom";
            this.cmbUsbCom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbUsbCom.Size = new System.Drawing.Size(125, 22);
            this.cmbUsbCom.TabIndex = 14;
            // 
            // btnConectarUsb
            // 
            this.btnConectarUsb.Location = new System.Drawing.Point(150, 62);
            this.btnConectarUsb.Margin = new System.Windows.Forms.Padding(4);
            this.btnConectarUsb.Name = "btnConectarUsb";
            this.btnConectarUsb.Size = new System.Drawing.Size(88, 28);
            this.btnConectarUsb.TabIndex = 15;
            this.btnConectarUsb.Text = "Conectar";
            this.btnConectarUsb.Click += new System.EventHandler(this.btnConectarUsb_Click);
            this.btnConectarUsb.ToolTip = "Define a conexão via Cabo USB.\r\nCaso a conexão não ocorra automaticamente,\r\n verifique outras portas COM disponíveis,\r\n desabilite o Bluetooth e teste com outro cabo USB.";
            // 
            // lblConexaoUsbAtual
            // 
            this.lblConexaoUsbAtual.Location = new System.Drawing.Point(18, 39);
            this.lblConexaoUsbAtual.Name = "lblConexaoUsbAtual";
            this.lblConexaoUsbAtual.Size = new System.Drawing.Size(86, 16);
            this.lblConexaoUsbAtual.TabIndex = 16;
            this.lblConexaoUsbAtual.Text = "Conexão atual:";
            // 
            // lblUsbCom
            // 
            this.lblUsbCom.Location = new System.Drawing.Point(110, 39);
            this.lblUsbCom.Name = "lblUsbCom";
            this.lblUsbCom.Size = new System.Drawing.Size(77, 16);
            this.lblUsbCom.TabIndex = 17;
            this.lblUsbCom.Text = "Sem conexão";
            // 
            // timerCheckUsbComList
            // 
            this.timerCheckUsbComList.Enabled = true;
            this.timerCheckUsbComList.Interval = 2000;
            this.timerCheckUsbComList.Tick += new System.EventHandler(this.timerCheckUsbComList_Tick);
            // 
            // frmConnections
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(593, 406);
            this.Controls.Add(this.lblUsbCom);
            this.Controls.Add(this.lblConexaoUsbAtual);
            this.Controls.Add(this.btnConectarUsb);
            this.Controls.Add(this.cmbUsbCom);
            this.Controls.Add(this.separatorControl1);
            this.Controls.Add(this.lblUsb);
            this.Controls.Add(this.lblWifi);
            this.Controls.Add(this.progressPanel1);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.gridConnections);
            this.IconOptions.Image = global::TeldeNia.Properties.Resources.dueink_icon_small_tb;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConnections";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Conexões";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmConnections_FormClosing);
            this.Load += new System.EventHandler(this.frmConnections_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridConnections)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stateTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.connectedCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUsbCom.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraGrid.GridControl gridConnections;
        private DevExpress.XtraGrid.Views.Grid.GridView grid;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraGrid.Columns.GridColumn nameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ipColumn;
        private DevExpress.XtraGrid.Columns.GridColumn connectedColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit connectedCheckEdit;
        private DevExpress.XtraEditors.SimpleButton btnConnect;
        private DevExpress.XtraGrid.Columns.GridColumn stateColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit stateTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryItemImageEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit nameTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ipTextEdit;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private System.Windows.Forms.Timer timerCheckConnInfo;
        private DevExpress.XtraEditors.LabelControl lblWifi;
        private DevExpress.XtraEditors.LabelControl lblUsb;
        private DevExpress.XtraEditors.SeparatorControl separatorControl1;
        private DevExpress.XtraEditors.ComboBoxEdit cmbUsbCom;
        private DevExpress.XtraEditors.SimpleButton btnConectarUsb;
        private DevExpress.XtraEditors.LabelControl lblConexaoUsbAtual;
        private DevExpress.XtraEditors.LabelControl lblUsbCom;
        private System.Windows.Forms.Timer timerCheckUsbComList;
    }
}
