namespace TeldeNia
{
    partial class frmEditProject
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.lblShortDescription = new DevExpress.XtraEditors.LabelControl();
            this.textEditShortDescription = new DevExpress.XtraEditors.TextEdit();
            this.lblLongDescription = new DevExpress.XtraEditors.LabelControl();
            this.memoEditLongDescription = new DevExpress.XtraEditors.MemoEdit();
            this.lblPrice = new DevExpress.XtraEditors.LabelControl();
            this.textEditPrice = new DevExpress.XtraEditors.TextEdit();
            this.lblSituation = new DevExpress.XtraEditors.LabelControl();
            this.textEditSituation = new DevExpress.XtraEditors.TextEdit();
            this.checkEditPremium = new DevExpress.XtraEditors.CheckEdit();
            this.buttonSave = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditShortDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditLongDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSituation.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(12, 18);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(110, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Nome do projeto";
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(130, 15);
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(318, 20);
            this.textEditName.TabIndex = 1;
            // 
            // lblShortDescription
            // 
            this.lblShortDescription.Location = new System.Drawing.Point(12, 44);
            this.lblShortDescription.Name = "lblShortDescription";
            this.lblShortDescription.Size = new System.Drawing.Size(110, 13);
            this.lblShortDescription.TabIndex = 2;
            this.lblShortDescription.Text = "Descrição curta";
            // 
            // textEditShortDescription
            // 
            this.textEditShortDescription.Location = new System.Drawing.Point(130, 41);
            this.textEditShortDescription.Name = "textEditShortDescription";
            this.textEditShortDescription.Size = new System.Drawing.Size(318, 20);
            this.textEditShortDescription.TabIndex = 3;
            // 
            // lblLongDescription
            // 
            this.lblLongDescription.Location = new System.Drawing.Point(12, 70);
            this.lblLongDescription.Name = "lblLongDescription";
            this.lblLongDescription.Size = new System.Drawing.Size(110, 13);
            this.lblLongDescription.TabIndex = 4;
            this.lblLongDescription.Text = "Descrição longa";
            // 
            // memoEditLongDescription
            // 
            this.memoEditLongDescription.Location = new System.Drawing.Point(130, 67);
            this.memoEditLongDescription.Name = "memoEditLongDescription";
            this.memoEditLongDescription.Size = new System.Drawing.Size(318, 60);
            this.memoEditLongDescription.TabIndex = 5;
            // 
            // lblPrice
            // 
            this.lblPrice.Location = new System.Drawing.Point(12, 136);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(110, 13);
            this.lblPrice.TabIndex = 6;
            this.lblPrice.Text = "Preço";
            // 
            // textEditPrice
            // 
            this.textEditPrice.Location = new System.Drawing.Point(130, 133);
            this.textEditPrice.Name = "textEditPrice";
            this.textEditPrice.Size = new System.Drawing.Size(318, 20);
            this.textEditPrice.TabIndex = 7;
            // 
            // lblSituation
            // 
            this.lblSituation.Location = new System.Drawing.Point(12, 162);
            this.lblSituation.Name = "lblSituation";
            this.lblSituation.Size = new System.Drawing.Size(110, 13);
            this.lblSituation.TabIndex = 8;
            this.lblSituation.Text = "Situação";
            // 
            // textEditSituation
            // 
            this.textEditSituation.Location = new System.Drawing.Point(130, 159);
            this.textEditSituation.Name = "textEditSituation";
            this.textEditSituation.Size = new System.Drawing.Size(318, 20);
            this.textEditSituation.TabIndex = 9;
            // 
            // checkEditPremium
            // 
            this.checkEditPremium.Location = new System.Drawing.Point(130, 185);
            this.checkEditPremium.Name = "checkEditPremium";
            this.checkEditPremium.Properties.Caption = "Premium";
            this.checkEditPremium.Size = new System.Drawing.Size(318, 20);
            this.checkEditPremium.TabIndex = 10;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(363, 215);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(85, 28);
            this.buttonSave.TabIndex = 11;
            this.buttonSave.Text = "Salvar";
            this.buttonSave.Enabled = false;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // frmEditProject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 255);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.checkEditPremium);
            this.Controls.Add(this.textEditSituation);
            this.Controls.Add(this.textEditPrice);
            this.Controls.Add(this.memoEditLongDescription);
            this.Controls.Add(this.textEditShortDescription);
            this.Controls.Add(this.textEditName);
            this.Controls.Add(this.lblSituation);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.lblLongDescription);
            this.Controls.Add(this.lblShortDescription);
            this.Controls.Add(this.lblName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Image = global::TeldeNia.Properties.Resources.zalrirel_icon_small;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditProject";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Editar projeto";
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditShortDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditLongDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSituation.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraEditors.LabelControl lblShortDescription;
        private DevExpress.XtraEditors.TextEdit textEditShortDescription;
        private DevExpress.XtraEditors.LabelControl lblLongDescription;
        private DevExpress.XtraEditors.MemoEdit memoEditLongDescription;
        private DevExpress.XtraEditors.LabelControl lblPrice;
        private DevExpress.XtraEditors.TextEdit textEditPrice;
        private DevExpress.XtraEditors.LabelControl lblSituation;
        private DevExpress.XtraEditors.TextEdit textEditSituation;
        private DevExpress.XtraEditors.CheckEdit checkEditPremium;
        private DevExpress.XtraEditors.SimpleButton buttonSave;
    }
}
