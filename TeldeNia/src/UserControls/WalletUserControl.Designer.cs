namespace TeldeNia.UserControls
{
    partial class WalletUserControl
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

        #region Código gerado pelo Windows Form Designer

        /// <summary> 
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTitle = new DevExpress.XtraEditors.LabelControl();
            this.labelBalanceTitle = new DevExpress.XtraEditors.LabelControl();
            this.labelBalance = new System.Windows.Forms.Label();
            this.labelTransactions = new DevExpress.XtraEditors.LabelControl();
            this.listBoxTransactions = new System.Windows.Forms.ListBox();
            this.labelAmount = new DevExpress.XtraEditors.LabelControl();
            this.textEditAmount = new DevExpress.XtraEditors.TextEdit();
            this.buttonDeposit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAmount.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.labelTitle.Appearance.Options.UseFont = true;
            this.labelTitle.Appearance.Options.UseForeColor = true;
            this.labelTitle.Location = new System.Drawing.Point(12, 12);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(109, 19);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Minha carteira";
            // 
            // labelBalanceTitle
            // 
            this.labelBalanceTitle.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.labelBalanceTitle.Appearance.Options.UseForeColor = true;
            this.labelBalanceTitle.Location = new System.Drawing.Point(15, 50);
            this.labelBalanceTitle.Name = "labelBalanceTitle";
            this.labelBalanceTitle.Size = new System.Drawing.Size(28, 13);
            this.labelBalanceTitle.TabIndex = 1;
            this.labelBalanceTitle.Text = "Saldo";
            // 
            // labelBalance
            // 
            this.labelBalance.AutoSize = true;
            this.labelBalance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.labelBalance.Location = new System.Drawing.Point(12, 68);
            this.labelBalance.Name = "labelBalance";
            this.labelBalance.Size = new System.Drawing.Size(0, 27);
            this.labelBalance.TabIndex = 2;
            // 
            // labelTransactions
            // 
            this.labelTransactions.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.labelTransactions.Appearance.Options.UseForeColor = true;
            this.labelTransactions.Location = new System.Drawing.Point(15, 170);
            this.labelTransactions.Name = "labelTransactions";
            this.labelTransactions.Size = new System.Drawing.Size(57, 13);
            this.labelTransactions.TabIndex = 6;
            this.labelTransactions.Text = "Transações";
            // 
            // listBoxTransactions
            // 
            this.listBoxTransactions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxTransactions.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.listBoxTransactions.ForeColor = System.Drawing.Color.Silver;
            this.listBoxTransactions.Location = new System.Drawing.Point(15, 189);
            this.listBoxTransactions.Name = "listBoxTransactions";
            this.listBoxTransactions.Size = new System.Drawing.Size(900, 370);
            this.listBoxTransactions.TabIndex = 7;
            // 
            // labelAmount
            // 
            this.labelAmount.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.labelAmount.Appearance.Options.UseForeColor = true;
            this.labelAmount.Location = new System.Drawing.Point(15, 110);
            this.labelAmount.Name = "labelAmount";
            this.labelAmount.Size = new System.Drawing.Size(87, 13);
            this.labelAmount.TabIndex = 3;
            this.labelAmount.Text = "Valor do depósito";
            // 
            // textEditAmount
            // 
            this.textEditAmount.Location = new System.Drawing.Point(15, 129);
            this.textEditAmount.Name = "textEditAmount";
            this.textEditAmount.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.textEditAmount.Properties.Appearance.BorderColor = System.Drawing.Color.DimGray;
            this.textEditAmount.Properties.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.textEditAmount.Properties.Appearance.Options.UseBackColor = true;
            this.textEditAmount.Properties.Appearance.Options.UseBorderColor = true;
            this.textEditAmount.Properties.Appearance.Options.UseForeColor = true;
            this.textEditAmount.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.textEditAmount.Properties.NullValuePrompt = "0,00";
            this.textEditAmount.Size = new System.Drawing.Size(150, 20);
            this.textEditAmount.TabIndex = 4;
            // 
            // buttonDeposit
            // 
            this.buttonDeposit.BackColor = System.Drawing.Color.FromArgb(243, 146, 0);
            this.buttonDeposit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonDeposit.FlatAppearance.BorderSize = 0;
            this.buttonDeposit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDeposit.ForeColor = System.Drawing.Color.White;
            this.buttonDeposit.Location = new System.Drawing.Point(175, 125);
            this.buttonDeposit.Name = "buttonDeposit";
            this.buttonDeposit.Size = new System.Drawing.Size(120, 28);
            this.buttonDeposit.TabIndex = 5;
            this.buttonDeposit.Text = "Depositar";
            this.buttonDeposit.UseVisualStyleBackColor = false;
            this.buttonDeposit.Click += new System.EventHandler(this.buttonDeposit_Click);
            // 
            // WalletUserControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listBoxTransactions);
            this.Controls.Add(this.labelTransactions);
            this.Controls.Add(this.buttonDeposit);
            this.Controls.Add(this.textEditAmount);
            this.Controls.Add(this.labelAmount);
            this.Controls.Add(this.labelBalance);
            this.Controls.Add(this.labelBalanceTitle);
            this.Controls.Add(this.labelTitle);
            this.Name = "WalletUserControl";
            this.Size = new System.Drawing.Size(932, 578);
            ((System.ComponentModel.ISupportInitialize)(this.textEditAmount.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelTitle;
        private DevExpress.XtraEditors.LabelControl labelBalanceTitle;
        private System.Windows.Forms.Label labelBalance;
        private DevExpress.XtraEditors.LabelControl labelTransactions;
        private System.Windows.Forms.ListBox listBoxTransactions;
        private DevExpress.XtraEditors.LabelControl labelAmount;
        private DevExpress.XtraEditors.TextEdit textEditAmount;
        private System.Windows.Forms.Button buttonDeposit;
    }
}
