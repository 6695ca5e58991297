namespace TeldeNia
{
    partial class frmPortalCutter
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPortalCutter));
            this.labelUserName = new DevExpress.XtraEditors.LabelControl();
            this.labelControlTopMyData = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFree = new DevExpress.XtraEditors.LabelControl();
            this.textEditSearch = new DevExpress.XtraEditors.TextEdit();
            this.panelExplore = new System.Windows.Forms.Panel();
            this.labelControlExplore = new DevExpress.XtraEditors.LabelControl();
            this.iconSearch = new System.Windows.Forms.PictureBox();
            this.pictureUser = new TeldeNia.Utils.EllipsePictureBox();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.panelControlMain = new DevExpress.XtraEditors.PanelControl();
            this.panelPurchasesWallet = new System.Windows.Forms.Panel();
            this.labelControlWallet = new DevExpress.XtraEditors.LabelControl();
            this.iconPurchasesHistory = new System.Windows.Forms.PictureBox();
            this.panelMyPurchases = new System.Windows.Forms.Panel();
            this.labelControlMyProjects = new DevExpress.XtraEditors.LabelControl();
            this.iconMyPurchases = new System.Windows.Forms.PictureBox();
            this.panelMyData = new System.Windows.Forms.Panel();
            this.labelControlMyData = new DevExpress.XtraEditors.LabelControl();
            this.iconMyData = new System.Windows.Forms.PictureBox();
            this.labelPremium = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSearch.Properties)).BeginInit();
            this.panelExplore.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlMain)).BeginInit();
            this.panelPurchasesWallet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPurchasesHistory)).BeginInit();
            this.panelMyPurchases.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconMyPurchases)).BeginInit();
            this.panelMyData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconMyData)).BeginInit();
            this.SuspendLayout();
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
            this.labelUserName.TabIndex = 66;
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
            this.labelControlTopMyData.TabIndex = 64;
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
            this.labelControlFree.TabIndex = 63;
            this.labelControlFree.Text = "Gratuitos";
            // 
            // textEditSearch
            // 
            this.textEditSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditSearch.Location = new System.Drawing.Point(307, 23);
            this.textEditSearch.Name = "textEditSearch";
            this.textEditSearch.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.textEditSearch.Properties.Appearance.BorderColor = System.Drawing.Color.DimGray;
            this.textEditSearch.Properties.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.textEditSearch.Properties.Appearance.Options.UseBackColor = true;
            this.textEditSearch.Properties.Appearance.Options.UseBorderColor = true;
            this.textEditSearch.Properties.Appearance.Options.UseForeColor = true;
            this.textEditSearch.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.textEditSearch.Properties.NullValuePrompt = "O que você está procurando?";
            this.textEditSearch.Size = new System.Drawing.Size(390, 20);
            this.textEditSearch.TabIndex = 62;
            this.textEditSearch.ToolTip = "O que você está procurando?";
            this.textEditSearch.ToolTipTitle = "Campo";
            // 
            // panelExplore
            // 
            this.panelExplore.Controls.Add(this.labelControlExplore);
            this.panelExplore.Controls.Add(this.iconSearch);
            this.panelExplore.Location = new System.Drawing.Point(182, 12);
            this.panelExplore.Name = "panelExplore";
            this.panelExplore.Size = new System.Drawing.Size(103, 42);
            this.panelExplore.TabIndex = 61;
            // 
            // labelControlExplore
            // 
            this.labelControlExplore.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.labelControlExplore.Appearance.Options.UseForeColor = true;
            this.labelControlExplore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControlExplore.Location = new System.Drawing.Point(39, 14);
            this.labelControlExplore.Name = "labelControlExplore";
            this.labelControlExplore.Size = new System.Drawing.Size(40, 13);
            this.labelControlExplore.TabIndex = 1;
            this.labelControlExplore.Text = "Explorar";
            this.labelControlExplore.Click += new System.EventHandler(this.labelControlExplore_Click);
            // 
            // iconSearch
            // 
            this.iconSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.iconSearch.Image = global::TeldeNia.Properties.Resources.Search;
            this.iconSearch.Location = new System.Drawing.Point(3, 6);
            this.iconSearch.Name = "iconSearch";
            this.iconSearch.Size = new System.Drawing.Size(30, 30);
            this.iconSearch.TabIndex = 0;
            this.iconSearch.TabStop = false;
            this.iconSearch.Click += new System.EventHandler(this.iconSearch_Click);
            // 
            // pictureUser
            // 
            this.pictureUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureUser.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.pictureUser.Image = ((System.Drawing.Image)(resources.GetObject("pictureUser.Image")));
            this.pictureUser.Location = new System.Drawing.Point(1144, 12);
            this.pictureUser.Name = "pictureUser";
            this.pictureUser.Size = new System.Drawing.Size(42, 42);
            this.pictureUser.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureUser.TabIndex = 65;
            this.pictureUser.TabStop = false;
            // 
            // picLogo
            // 
            this.picLogo.BackColor = System.Drawing.Color.Transparent;
            this.picLogo.Image = global::TeldeNia.Properties.Resources.DuelogoSmall;
            this.picLogo.Location = new System.Drawing.Point(12, 12);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(116, 42);
            this.picLogo.TabIndex = 60;
            this.picLogo.TabStop = false;
            // 
            // panelControlMain
            // 
            this.panelControlMain.Appearance.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.panelControlMain.Appearance.Options.UseBackColor = true;
            this.panelControlMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlMain.Location = new System.Drawing.Point(234, 78);
            this.panelControlMain.Name = "panelControlMain";
            this.panelControlMain.Size = new System.Drawing.Size(932, 578);
            this.panelControlMain.TabIndex = 67;
            // 
            // panelPurchasesWallet
            // 
            this.panelPurchasesWallet.Controls.Add(this.labelControlWallet);
            this.panelPurchasesWallet.Controls.Add(this.iconPurchasesHistory);
            this.panelPurchasesWallet.Location = new System.Drawing.Point(10, 164);
            this.panelPurchasesWallet.Name = "panelPurchasesWallet";
            this.panelPurchasesWallet.Size = new System.Drawing.Size(205, 37);
            this.panelPurchasesWallet.TabIndex = 71;
            // 
            // labelControlWallet
            // 
            this.labelControlWallet.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.labelControlWallet.Appearance.Options.UseForeColor = true;
            this.labelControlWallet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControlWallet.Location = new System.Drawing.Point(41, 12);
            this.labelControlWallet.Name = "labelControlWallet";
            this.labelControlWallet.Size = new System.Drawing.Size(68, 13);
            this.labelControlWallet.TabIndex = 1;
            this.labelControlWallet.Text = "Minha carteira";
            this.labelControlWallet.Click += new System.EventHandler(this.labelControlWallet_Click);
            // 
            // iconPurchasesHistory
            // 
            this.iconPurchasesHistory.Image = global::TeldeNia.Properties.Resources.Money;
            this.iconPurchasesHistory.Location = new System.Drawing.Point(3, 3);
            this.iconPurchasesHistory.Name = "iconPurchasesHistory";
            this.iconPurchasesHistory.Size = new System.Drawing.Size(30, 31);
            this.iconPurchasesHistory.TabIndex = 0;
            this.iconPurchasesHistory.TabStop = false;
            // 
            // panelMyPurchases
            // 
            this.panelMyPurchases.Controls.Add(this.labelControlMyProjects);
            this.panelMyPurchases.Controls.Add(this.iconMyPurchases);
            this.panelMyPurchases.Location = new System.Drawing.Point(10, 121);
            this.panelMyPurchases.Name = "panelMyPurchases";
            this.panelMyPurchases.Size = new System.Drawing.Size(205, 37);
            this.panelMyPurchases.TabIndex = 69;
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
            this.labelControlMyProjects.Text = "Meus projetos";
            this.labelControlMyProjects.Click += new System.EventHandler(this.labelControlMyProjects_Click);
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
            this.panelMyData.Location = new System.Drawing.Point(10, 78);
            this.panelMyData.Name = "panelMyData";
            this.panelMyData.Size = new System.Drawing.Size(205, 37);
            this.panelMyData.TabIndex = 68;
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
            this.labelControlMyData.Click += new System.EventHandler(this.LabelControlMyData_Click);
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
            // labelPremium
            // 
            this.labelPremium.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelPremium.AutoSize = true;
            this.labelPremium.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelPremium.ForeColor = System.Drawing.Color.Silver;
            this.labelPremium.Location = new System.Drawing.Point(48, 618);
            this.labelPremium.Name = "labelPremium";
            this.labelPremium.Size = new System.Drawing.Size(103, 13);
            this.labelPremium.TabIndex = 72;
            this.labelPremium.Text = "Me tornar PREMIUM";
            this.labelPremium.Click += new System.EventHandler(this.labelPremium_ClickAsync);
            // 
            // frmPortalCutter
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1198, 668);
            this.Controls.Add(this.labelPremium);
            this.Controls.Add(this.pictureUser);
            this.Controls.Add(this.panelPurchasesWallet);
            this.Controls.Add(this.panelMyPurchases);
            this.Controls.Add(this.panelMyData);
            this.Controls.Add(this.panelControlMain);
            this.Controls.Add(this.labelUserName);
            this.Controls.Add(this.labelControlTopMyData);
            this.Controls.Add(this.labelControlFree);
            this.Controls.Add(this.textEditSearch);
            this.Controls.Add(this.panelExplore);
            this.Controls.Add(this.picLogo);
            this.IconOptions.Image = global::TeldeNia.Properties.Resources.dueink_icon_small;
            this.Name = "frmPortalCutter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.textEditSearch.Properties)).EndInit();
            this.panelExplore.ResumeLayout(false);
            this.panelExplore.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlMain)).EndInit();
            this.panelPurchasesWallet.ResumeLayout(false);
            this.panelPurchasesWallet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPurchasesHistory)).EndInit();
            this.panelMyPurchases.ResumeLayout(false);
            this.panelMyPurchases.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconMyPurchases)).EndInit();
            this.panelMyData.ResumeLayout(false);
            this.panelMyData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconMyData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelUserName;
        private TeldeNia.Utils.EllipsePictureBox pictureUser;
        private DevExpress.XtraEditors.LabelControl labelControlTopMyData;
        private DevExpress.XtraEditors.LabelControl labelControlFree;
        private DevExpress.XtraEditors.TextEdit textEditSearch;
        private System.Windows.Forms.Panel panelExplore;
        private DevExpress.XtraEditors.LabelControl labelControlExplore;
        private System.Windows.Forms.PictureBox iconSearch;
        private System.Windows.Forms.PictureBox picLogo;
        private DevExpress.XtraEditors.PanelControl panelControlMain;
        private System.Windows.Forms.Panel panelPurchasesWallet;
        private DevExpress.XtraEditors.LabelControl labelControlWallet;
        private System.Windows.Forms.PictureBox iconPurchasesHistory;
        private System.Windows.Forms.Panel panelMyPurchases;
        private DevExpress.XtraEditors.LabelControl labelControlMyProjects;
        private System.Windows.Forms.PictureBox iconMyPurchases;
        private System.Windows.Forms.Panel panelMyData;
        private DevExpress.XtraEditors.LabelControl labelControlMyData;
        private System.Windows.Forms.PictureBox iconMyData;
        private System.Windows.Forms.Label labelPremium;
    }
}
