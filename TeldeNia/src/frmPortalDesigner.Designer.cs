namespace TeldeNia
{
    partial class frmPortalDesigner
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPortalDesigner));
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.picProfile = new System.Windows.Forms.PictureBox();
            this.btnNewProject = new System.Windows.Forms.Button();
            this.panelPurchasesHistory = new System.Windows.Forms.Panel();
            this.labelControlPurchasesHistory = new DevExpress.XtraEditors.LabelControl();
            this.iconPurchasesHistory = new System.Windows.Forms.PictureBox();
            this.panelMyPurchases = new System.Windows.Forms.Panel();
            this.labelControlMyPurchases = new DevExpress.XtraEditors.LabelControl();
            this.iconMyPurchases = new System.Windows.Forms.PictureBox();
            this.panelMyData = new System.Windows.Forms.Panel();
            this.labelControlMyData = new DevExpress.XtraEditors.LabelControl();
            this.iconMyData = new System.Windows.Forms.PictureBox();
            this.panelMySales = new System.Windows.Forms.Panel();
            this.labelControlMySales = new DevExpress.XtraEditors.LabelControl();
            this.iconMySales = new System.Windows.Forms.PictureBox();
            this.panelRemuneration = new System.Windows.Forms.Panel();
            this.labelControlRemuneration = new DevExpress.XtraEditors.LabelControl();
            this.iconRemuneration = new System.Windows.Forms.PictureBox();
            this.panelMyProjects = new System.Windows.Forms.Panel();
            this.labelControlMyProjects = new DevExpress.XtraEditors.LabelControl();
            this.iconMyProjects = new System.Windows.Forms.PictureBox();
            this.labelMyAccount = new System.Windows.Forms.Label();
            this.textEditSearch = new DevExpress.XtraEditors.TextEdit();
            this.labelControlTopMyData = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFree = new DevExpress.XtraEditors.LabelControl();
            this.labelUserName = new DevExpress.XtraEditors.LabelControl();
            this.panelControlMain = new DevExpress.XtraEditors.PanelControl();
            this.pictureUser = new TeldeNia.Utils.EllipsePictureBox();
            this.panelExplore = new System.Windows.Forms.Panel();
            this.labelControlExplore = new DevExpress.XtraEditors.LabelControl();
            this.iconSearch = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picProfile)).BeginInit();
            this.panelPurchasesHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPurchasesHistory)).BeginInit();
            this.panelMyPurchases.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconMyPurchases)).BeginInit();
            this.panelMyData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconMyData)).BeginInit();
            this.panelMySales.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconMySales)).BeginInit();
            this.panelRemuneration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconRemuneration)).BeginInit();
            this.panelMyProjects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconMyProjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureUser)).BeginInit();
            this.panelExplore.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconSearch)).BeginInit();
            this.SuspendLayout();
            // 
            // picLogo
            // 
            this.picLogo.BackColor = System.Drawing.Color.Transparent;
            this.picLogo.Image = global::TeldeNia.Properties.Resources.OblaviaSmall;
            this.picLogo.Location = new System.Drawing.Point(12, 12);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(116, 42);
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            this.picLogo.Click += new System.EventHandler(this.PicLogo_Click);
            // 
            // picProfile
            // 
            this.picProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picProfile.Image = ((System.Drawing.Image)(resources.GetObject("picProfile.Image")));
            this.picProfile.Location = new System.Drawing.Point(1084, -66);
            this.picProfile.Name = "picProfile";
            this.picProfile.Size = new System.Drawing.Size(42, 42);
            this.picProfile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picProfile.TabIndex = 53;
            this.picProfile.TabStop = false;
            // 
            // btnNewProject
            // 
            this.btnNewProject.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(146)))), ((int)(((byte)(0)))));
            this.btnNewProject.FlatAppearance.BorderSize = 0;
            this.btnNewProject.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNewProject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNewProject.ForeColor = System.Drawing.Color.White;
            this.btnNewProject.Location = new System.Drawing.Point(9, 373);
            this.btnNewProject.Name = "btnNewProject";
            this.btnNewProject.Size = new System.Drawing.Size(205, 37);
            this.btnNewProject.TabIndex = 48;
            this.btnNewProject.Text = "Novo Projeto +";
            this.btnNewProject.UseVisualStyleBackColor = false;
            this.btnNewProject.Click += new System.EventHandler(this.BtnNewProject_Click);
            // 
            // panelPurchasesHistory
            // 
            this.panelPurchasesHistory.Controls.Add(this.labelControlPurchasesHistory);
            this.panelPurchasesHistory.Controls.Add(this.iconPurchasesHistory);
            this.panelPurchasesHistory.Location = new System.Drawing.Point(9, 330);
            this.panelPurchasesHistory.Name = "panelPurchasesHistory";
            this.panelPurchasesHistory.Size = new System.Drawing.Size(205, 37);
            this.panelPurchasesHistory.TabIndex = 47;
            // 
            // labelControlPurchasesHistory
            // 
            this.labelControlPurchasesHistory.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.labelControlPurchasesHistory.Appearance.Options.UseForeColor = true;
            this.labelControlPurchasesHistory.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelControlPurchasesHistory.Location = new System.Drawing.Point(41, 12);
            this.labelControlPurchasesHistory.Name = "labelControlPurchasesHistory";
            this.labelControlPurchasesHistory.Size = new System.Drawing.Size(101, 13);
            this.labelControlPurchasesHistory.TabIndex = 1;
            this.labelControlPurchasesHistory.Text = "Histórico de Compras";
            // 
            // iconPurchasesHistory
            // 
            this.iconPurchasesHistory.Image = global::TeldeNia.Properties.Resources.History;
            this.iconPurchasesHistory.Location = new System.Drawing.Point(3, 3);
            this.iconPurchasesHistory.Name = "iconPurchasesHistory";
            this.iconPurchasesHistory.Size = new System.Drawing.Size(30, 31);
            this.iconPurchasesHistory.TabIndex = 0;
            this.iconPurchasesHistory.TabStop = false;
            // 
            // panelMyPurchases
            // 
            this.panelMyPurchases.Controls.Add(this.labelControlMyPurchases);
            this.panelMyPurchases.Controls.Add(this.iconMyPurchases);
            this.panelMyPurchases.Location = new System.Drawing.Point(9, 287);
            this.panelMyPurchases.Name = "panelMyPurchases";
            this.panelMyPurchases.Size = new System.Drawing.Size(205, 37);
            this.panelMyPurchases.TabIndex = 45;
            // 
            // labelControlMyPurchases
            // 
            this.labelControlMyPurchases.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.labelControlMyPurchases.Appearance.Options.UseForeColor = true;
            this.labelControlMyPurchases.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelControlMyPurchases.Location = new System.Drawing.Point(41, 12);
            this.labelControlMyPurchases.Name = "labelControlMyPurchases";
            this.labelControlMyPurchases.Size = new System.Drawing.Size(78, 13);
            this.labelControlMyPurchases.TabIndex = 1;
            this.labelControlMyPurchases.Text = "Minhas Compras";
            // 
            // iconMyPurchases
            // 
            this.iconMyPurchases.Image = global::TeldeNia.Properties.Resources.Cart;
            this.iconMyPurchases.Location = new System.Drawing.Point(3, 3);
            this.iconMyPurchases.Name = "iconMyPurchases";
            this.iconMyPurchases.Size = new System.Drawing.Size(30, 31);
            this.iconMyPurchases.TabIndex = 0;
            this.iconMyPurchases.TabStop = false;
            // 
            // panelMyData
            // 
            this.panelMyData.Controls.Add(this.labelControlMyData);
            this.panelMyData.Controls.Add(this.iconMyData);
            this.panelMyData.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelMyData.Location = new System.Drawing.Point(9, 244);
            this.panelMyData.Name = "panelMyData";
            this.panelMyData.Size = new System.Drawing.Size(205, 37);
            this.panelMyData.TabIndex = 44;
            this.panelMyData.Click += new System.EventHandler(this.PanelMyData_Click);
            // 
            // labelControlMyData
            // 
            this.labelControlMyData.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.labelControlMyData.Appearance.Options.UseForeColor = true;
            this.labelControlMyData.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControlMyData.Location = new System.Drawing.Point(41, 12);
            this.labelControlMyData.Name = "labelControlMyData";
            this.labelControlMyData.Size = new System.Drawing.Size(58, 13);
            this.labelControlMyData.TabIndex = 1;
            this.labelControlMyData.Text = "Meus Dados";
            this.labelControlMyData.Click += new System.EventHandler(this.labelControlMyData_Click);
            // 
            // iconMyData
            // 
            this.iconMyData.Image = global::TeldeNia.Properties.Resources.Profile;
            this.iconMyData.Location = new System.Drawing.Point(3, 3);
            this.iconMyData.Name = "iconMyData";
            this.iconMyData.Size = new System.Drawing.Size(30, 31);
            this.iconMyData.TabIndex = 0;
            this.iconMyData.TabStop = false;
            // 
            // panelMySales
            // 
            this.panelMySales.Controls.Add(this.labelControlMySales);
            this.panelMySales.Controls.Add(this.iconMySales);
            this.panelMySales.Location = new System.Drawing.Point(9, 201);
            this.panelMySales.Name = "panelMySales";
            this.panelMySales.Size = new System.Drawing.Size(205, 37);
            this.panelMySales.TabIndex = 43;
            // 
            // labelControlMySales
            // 
            this.labelControlMySales.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.labelControlMySales.Appearance.Options.UseForeColor = true;
            this.labelControlMySales.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelControlMySales.Location = new System.Drawing.Point(41, 12);
            this.labelControlMySales.Name = "labelControlMySales";
            this.labelControlMySales.Size = new System.Drawing.Size(71, 13);
            this.labelControlMySales.TabIndex = 1;
            this.labelControlMySales.Text = "Minhas Vendas";
            // 
            // iconMySales
            // 
            this.iconMySales.Image = global::TeldeNia.Properties.Resources.Money;
            this.iconMySales.Location = new System.Drawing.Point(3, 3);
            this.iconMySales.Name = "iconMySales";
            this.iconMySales.Size = new System.Drawing.Size(30, 31);
            this.iconMySales.TabIndex = 0;
            this.iconMySales.TabStop = false;
            // 
            // panelRemuneration
            // 
            this.panelRemuneration.Controls.Add(this.labelControlRemuneration);
            this.panelRemuneration.Controls.Add(this.iconRemuneration);
            this.panelRemuneration.Location = new System.Drawing.Point(9, 158);
            this.panelRemuneration.Name = "panelRemuneration";
            this.panelRemuneration.Size = new System.Drawing.Size(205, 37);
            this.panelRemuneration.TabIndex = 41;
            // 
            // labelControlRemuneration
            // 
            this.labelControlRemuneration.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.labelControlRemuneration.Appearance.Options.UseForeColor = true;
            this.labelControlRemuneration.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelControlRemuneration.Location = new System.Drawing.Point(41, 12);
            this.labelControlRemuneration.Name = "labelControlRemuneration";
            this.labelControlRemuneration.Size = new System.Drawing.Size(66, 13);
            this.labelControlRemuneration.TabIndex = 1;
            this.labelControlRemuneration.Text = "Remuneração";
            // 
            // iconRemuneration
            // 
            this.iconRemuneration.Image = global::TeldeNia.Properties.Resources.Coin;
            this.iconRemuneration.Location = new System.Drawing.Point(3, 3);
            this.iconRemuneration.Name = "iconRemuneration";
            this.iconRemuneration.Size = new System.Drawing.Size(30, 31);
            this.iconRemuneration.TabIndex = 0;
            this.iconRemuneration.TabStop = false;
            // 
            // panelMyProjects
            // 
            this.panelMyProjects.Controls.Add(this.labelControlMyProjects);
            this.panelMyProjects.Controls.Add(this.iconMyProjects);
            this.panelMyProjects.Location = new System.Drawing.Point(9, 115);
            this.panelMyProjects.Name = "panelMyProjects";
            this.panelMyProjects.Size = new System.Drawing.Size(205, 37);
            this.panelMyProjects.TabIndex = 40;
            // 
            // labelControlMyProjects
            // 
            this.labelControlMyProjects.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.labelControlMyProjects.Appearance.Options.UseForeColor = true;
            this.labelControlMyProjects.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControlMyProjects.Location = new System.Drawing.Point(41, 12);
            this.labelControlMyProjects.Name = "labelControlMyProjects";
            this.labelControlMyProjects.Size = new System.Drawing.Size(68, 13);
            this.labelControlMyProjects.TabIndex = 1;
            this.labelControlMyProjects.Text = "Meus Projetos";
            this.labelControlMyProjects.Click += new System.EventHandler(this.labelControlMyProjects_Click);
            // 
            // iconMyProjects
            // 
            this.iconMyProjects.Image = global::TeldeNia.Properties.Resources.Portfolio;
            this.iconMyProjects.Location = new System.Drawing.Point(3, 3);
            this.iconMyProjects.Name = "iconMyProjects";
            this.iconMyProjects.Size = new System.Drawing.Size(30, 31);
            this.iconMyProjects.TabIndex = 0;
            this.iconMyProjects.TabStop = false;
            // 
            // labelMyAccount
            // 
            this.labelMyAccount.AutoSize = true;
            this.labelMyAccount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelMyAccount.ForeColor = System.Drawing.Color.Silver;
            this.labelMyAccount.Location = new System.Drawing.Point(8, 79);
            this.labelMyAccount.Name = "labelMyAccount";
            this.labelMyAccount.Size = new System.Drawing.Size(99, 20);
            this.labelMyAccount.TabIndex = 39;
            this.labelMyAccount.Text = "Minha Conta";
            // 
            // textEditSearch
            // 
            this.textEditSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditSearch.Location = new System.Drawing.Point(307, 23);
            this.textEditSearch.Name = "textEditSearch";
            this.textEditSearch.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.textEditSearch.Properties.Appearance.BorderColor = System.Drawing.Color.DimGray;
            this.textEditSearch.Properties.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.textEditSearch.Properties.Appearance.Options.UseBackColor = true;
            this.textEditSearch.Properties.Appearance.Options.UseBorderColor = true;
            this.textEditSearch.Properties.Appearance.Options.UseForeColor = true;
            this.textEditSearch.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.textEditSearch.Properties.NullValuePrompt = "O que você está procurando?";
            this.textEditSearch.Size = new System.Drawing.Size(393, 20);
            this.textEditSearch.TabIndex = 55;
            this.textEditSearch.ToolTip = "O que você está procurando?";
            this.textEditSearch.ToolTipTitle = "Campo";
            // 
            // labelControlTopMyData
            // 
            this.labelControlTopMyData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControlTopMyData.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.labelControlTopMyData.Appearance.Options.UseForeColor = true;
            this.labelControlTopMyData.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControlTopMyData.Location = new System.Drawing.Point(817, 26);
            this.labelControlTopMyData.Name = "labelControlTopMyData";
            this.labelControlTopMyData.Size = new System.Drawing.Size(58, 13);
            this.labelControlTopMyData.TabIndex = 57;
            this.labelControlTopMyData.Text = "Meus Dados";
            this.labelControlTopMyData.Click += new System.EventHandler(this.LabelControlTopMyData_Click);
            // 
            // labelControlFree
            // 
            this.labelControlFree.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControlFree.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.labelControlFree.Appearance.Options.UseForeColor = true;
            this.labelControlFree.Location = new System.Drawing.Point(739, 26);
            this.labelControlFree.Name = "labelControlFree";
            this.labelControlFree.Size = new System.Drawing.Size(44, 13);
            this.labelControlFree.TabIndex = 56;
            this.labelControlFree.Text = "Gratuitos";
            // 
            // labelUserName
            // 
            this.labelUserName.AllowHtmlString = true;
            this.labelUserName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelUserName.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.labelUserName.Appearance.Options.UseForeColor = true;
            this.labelUserName.Appearance.Options.UseTextOptions = true;
            this.labelUserName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelUserName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelUserName.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.labelUserName.Location = new System.Drawing.Point(1045, 26);
            this.labelUserName.Name = "labelUserName";
            this.labelUserName.Size = new System.Drawing.Size(93, 13);
            this.labelUserName.TabIndex = 59;
            this.labelUserName.Text = "\r\n";
            // 
            // panelControlMain
            // 
            this.panelControlMain.AllowTouchScroll = true;
            this.panelControlMain.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panelControlMain.Appearance.Options.UseBackColor = true;
            this.panelControlMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlMain.Location = new System.Drawing.Point(234, 79);
            this.panelControlMain.Name = "panelControlMain";
            this.panelControlMain.Size = new System.Drawing.Size(932, 577);
            this.panelControlMain.TabIndex = 60;
            // 
            // pictureUser
            // 
            this.pictureUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureUser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.pictureUser.Image = ((System.Drawing.Image)(resources.GetObject("pictureUser.Image")));
            this.pictureUser.Location = new System.Drawing.Point(1144, 12);
            this.pictureUser.Name = "pictureUser";
            this.pictureUser.Size = new System.Drawing.Size(42, 42);
            this.pictureUser.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureUser.TabIndex = 58;
            this.pictureUser.TabStop = false;
            // 
            // panelExplore
            // 
            this.panelExplore.Controls.Add(this.labelControlExplore);
            this.panelExplore.Controls.Add(this.iconSearch);
            this.panelExplore.Location = new System.Drawing.Point(173, 12);
            this.panelExplore.Name = "panelExplore";
            this.panelExplore.Size = new System.Drawing.Size(103, 42);
            this.panelExplore.TabIndex = 62;
            // 
            // labelControlExplore
            // 
            this.labelControlExplore.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.labelControlExplore.Appearance.Options.UseForeColor = true;
            this.labelControlExplore.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelControlExplore.Location = new System.Drawing.Point(39, 14);
            this.labelControlExplore.Name = "labelControlExplore";
            this.labelControlExplore.Size = new System.Drawing.Size(40, 13);
            this.labelControlExplore.TabIndex = 1;
            this.labelControlExplore.Text = "Explorar";
            // 
            // iconSearch
            // 
            this.iconSearch.Cursor = System.Windows.Forms.Cursors.Default;
            this.iconSearch.Image = global::TeldeNia.Properties.Resources.Search;
            this.iconSearch.Location = new System.Drawing.Point(3, 6);
            this.iconSearch.Name = "iconSearch";
            this.iconSearch.Size = new System.Drawing.Size(30, 30);
            this.iconSearch.TabIndex = 0;
            this.iconSearch.TabStop = false;
            // 
            // frmPortalDesigner
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1198, 668);
            this.Controls.Add(this.panelExplore);
            this.Controls.Add(this.panelControlMain);
            this.Controls.Add(this.labelUserName);
            this.Controls.Add(this.pictureUser);
            this.Controls.Add(this.labelControlTopMyData);
            this.Controls.Add(this.labelControlFree);
            this.Controls.Add(this.textEditSearch);
            this.Controls.Add(this.picProfile);
            this.Controls.Add(this.btnNewProject);
            this.Controls.Add(this.panelPurchasesHistory);
            this.Controls.Add(this.panelMyPurchases);
            this.Controls.Add(this.panelMyData);
            this.Controls.Add(this.panelMySales);
            this.Controls.Add(this.panelRemuneration);
            this.Controls.Add(this.panelMyProjects);
            this.Controls.Add(this.labelMyAccount);
            this.Controls.Add(this.picLogo);
            this.IconOptions.Image = global::TeldeNia.Properties.Resources.zalrirel_icon_small;
            this.Name = "frmPortalDesigner";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picProfile)).EndInit();
            this.panelPurchasesHistory.ResumeLayout(false);
            this.panelPurchasesHistory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPurchasesHistory)).EndInit();
            this.panelMyPurchases.ResumeLayout(false);
            this.panelMyPurchases.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconMyPurchases)).EndInit();
            this.panelMyData.ResumeLayout(false);
            this.panelMyData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconMyData)).EndInit();
            this.panelMySales.ResumeLayout(false);
            this.panelMySales.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconMySales)).EndInit();
            this.panelRemuneration.ResumeLayout(false);
            this.panelRemuneration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconRemuneration)).EndInit();
            this.panelMyProjects.ResumeLayout(false);
            this.panelMyProjects.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconMyProjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureUser)).EndInit();
            this.panelExplore.ResumeLayout(false);
            this.panelExplore.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconSearch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.PictureBox picProfile;
        private System.Windows.Forms.Button btnNewProject;
        private System.Windows.Forms.Panel panelPurchasesHistory;
        private DevExpress.XtraEditors.LabelControl labelControlPurchasesHistory;
        private System.Windows.Forms.PictureBox iconPurchasesHistory;
        private System.Windows.Forms.Panel panelMyPurchases;
        private DevExpress.XtraEditors.LabelControl labelControlMyPurchases;
        private System.Windows.Forms.PictureBox iconMyPurchases;
        private System.Windows.Forms.Panel panelMyData;
        private DevExpress.XtraEditors.LabelControl labelControlMyData;
        private System.Windows.Forms.PictureBox iconMyData;
        private System.Windows.Forms.Panel panelMySales;
        private DevExpress.XtraEditors.LabelControl labelControlMySales;
        private System.Windows.Forms.PictureBox iconMySales;
        private System.Windows.Forms.Panel panelRemuneration;
        private DevExpress.XtraEditors.LabelControl labelControlRemuneration;
        private System.Windows.Forms.PictureBox iconRemuneration;
        private System.Windows.Forms.Panel panelMyProjects;
        private DevExpress.XtraEditors.LabelControl labelControlMyProjects;
        private System.Windows.Forms.PictureBox iconMyProjects;
        private System.Windows.Forms.Label labelMyAccount;
        private DevExpress.XtraEditors.TextEdit textEditSearch;
        private DevExpress.XtraEditors.LabelControl labelControlTopMyData;
        private DevExpress.XtraEditors.LabelControl labelControlFree;
        private DevExpress.XtraEditors.LabelControl labelUserName;
        private TeldeNia.Utils.EllipsePictureBox pictureUser;
        private DevExpress.XtraEditors.PanelControl panelControlMain;
        private System.Windows.Forms.Panel panelExplore;
        private DevExpress.XtraEditors.LabelControl labelControlExplore;
        private System.Windows.Forms.PictureBox iconSearch;
    }
}
