using TeldeNia.Utils;

namespace TeldeNia.UserControls
{
    partial class UserProfileUserControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserProfileUserControl));
            this.textEditRecipient = new DevExpress.XtraEditors.TextEdit();
            this.labelDescription = new System.Windows.Forms.Label();
            this.textEditEmail = new DevExpress.XtraEditors.TextEdit();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.textEditAgency = new DevExpress.XtraEditors.TextEdit();
            this.label11 = new System.Windows.Forms.Label();
            this.HeadlinePersonallData = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.HeadlineBankData = new System.Windows.Forms.Label();
            this.labelEmail = new System.Windows.Forms.Label();
            this.labelRecipientName = new System.Windows.Forms.Label();
            this.labelAccountType = new System.Windows.Forms.Label();
            this.labelBank = new System.Windows.Forms.Label();
            this.labelAgency = new System.Windows.Forms.Label();
            this.labelAccount = new System.Windows.Forms.Label();
            this.textEditAccountNumber = new DevExpress.XtraEditors.TextEdit();
            this.textEditAccountOperation = new DevExpress.XtraEditors.TextEdit();
            this.labelOperation = new System.Windows.Forms.Label();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.memoEditDescription = new DevExpress.XtraEditors.MemoEdit();
            this.labelBirthDate = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textEditCpf = new DevExpress.XtraEditors.TextEdit();
            this.textEditBankName = new DevExpress.XtraEditors.TextEdit();
            this.textEditBankCode = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxAccountType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dateEditBirthDate = new DevExpress.XtraEditors.DateEdit();
            this.pictureBoxUserImage = new TeldeNia.Utils.EllipsePictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRecipient.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAgency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAccountNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAccountOperation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCpf.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBankName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBankCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxAccountType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditBirthDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditBirthDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUserImage)).BeginInit();
            this.SuspendLayout();
            // 
            // textEditRecipient
            // 
            resources.ApplyResources(this.textEditRecipient, "textEditRecipient");
            this.textEditRecipient.Name = "textEditRecipient";
            this.textEditRecipient.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.textEditRecipient.Properties.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.textEditRecipient.Properties.Appearance.Options.UseBackColor = true;
            this.textEditRecipient.Properties.Appearance.Options.UseForeColor = true;
            this.textEditRecipient.Properties.AutoHeight = ((bool)(resources.GetObject("textEditRecipient.Properties.AutoHeight")));
            // 
            // labelDescription
            // 
            resources.ApplyResources(this.labelDescription, "labelDescription");
            this.labelDescription.ForeColor = System.Drawing.Color.Silver;
            this.labelDescription.Name = "labelDescription";
            // 
            // textEditEmail
            // 
            resources.ApplyResources(this.textEditEmail, "textEditEmail");
            this.textEditEmail.Name = "textEditEmail";
            this.textEditEmail.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.textEditEmail.Properties.Appearance.BorderColor = System.Drawing.Color.DimGray;
            this.textEditEmail.Properties.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.textEditEmail.Properties.Appearance.Options.UseBackColor = true;
            this.textEditEmail.Properties.Appearance.Options.UseBorderColor = true;
            this.textEditEmail.Properties.Appearance.Options.UseForeColor = true;
            this.textEditEmail.Properties.AutoHeight = ((bool)(resources.GetObject("textEditEmail.Properties.AutoHeight")));
            this.textEditEmail.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            // 
            // textEditName
            // 
            resources.ApplyResources(this.textEditName, "textEditName");
            this.textEditName.Name = "textEditName";
            this.textEditName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.textEditName.Properties.Appearance.BorderColor = System.Drawing.Color.DimGray;
            this.textEditName.Properties.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.textEditName.Properties.Appearance.Options.UseBackColor = true;
            this.textEditName.Properties.Appearance.Options.UseBorderColor = true;
            this.textEditName.Properties.Appearance.Options.UseForeColor = true;
            this.textEditName.Properties.AutoHeight = ((bool)(resources.GetObject("textEditName.Properties.AutoHeight")));
            this.textEditName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.textEditName.Properties.NullValuePrompt = resources.GetString("textEditName.Properties.NullValuePrompt");
            // 
            // textEditAgency
            // 
            resources.ApplyResources(this.textEditAgency, "textEditAgency");
            this.textEditAgency.Name = "textEditAgency";
            this.textEditAgency.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.textEditAgency.Properties.Appearance.BorderColor = System.Drawing.Color.DimGray;
            this.textEditAgency.Properties.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.textEditAgency.Properties.Appearance.Options.UseBackColor = true;
            this.textEditAgency.Properties.Appearance.Options.UseBorderColor = true;
            this.textEditAgency.Properties.Appearance.Options.UseForeColor = true;
            this.textEditAgency.Properties.AutoHeight = ((bool)(resources.GetObject("textEditAgency.Properties.AutoHeight")));
            this.textEditAgency.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.textEditAgency.Properties.NullValuePrompt = resources.GetString("textEditAgency.Properties.NullValuePrompt");
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.Color.Silver;
            this.label11.Name = "label11";
            // 
            // HeadlinePersonallData
            // 
            resources.ApplyResources(this.HeadlinePersonallData, "HeadlinePersonallData");
            this.HeadlinePersonallData.ForeColor = System.Drawing.Color.Silver;
            this.HeadlinePersonallData.Name = "HeadlinePersonallData";
            // 
            // labelName
            // 
            resources.ApplyResources(this.labelName, "labelName");
            this.labelName.ForeColor = System.Drawing.Color.Silver;
            this.labelName.Name = "labelName";
            // 
            // HeadlineBankData
            // 
            resources.ApplyResources(this.HeadlineBankData, "HeadlineBankData");
            this.HeadlineBankData.ForeColor = System.Drawing.Color.Silver;
            this.HeadlineBankData.Name = "HeadlineBankData";
            // 
            // labelEmail
            // 
            resources.ApplyResources(this.labelEmail, "labelEmail");
            this.labelEmail.ForeColor = System.Drawing.Color.Silver;
            this.labelEmail.Name = "labelEmail";
            // 
            // labelRecipientName
            // 
            resources.ApplyResources(this.labelRecipientName, "labelRecipientName");
            this.labelRecipientName.ForeColor = System.Drawing.Color.Silver;
            this.labelRecipientName.Name = "labelRecipientName";
            // 
            // labelAccountType
            // 
            resources.ApplyResources(this.labelAccountType, "labelAccountType");
            this.labelAccountType.ForeColor = System.Drawing.Color.Silver;
            this.labelAccountType.Name = "labelAccountType";
            // 
            // labelBank
            // 
            resources.ApplyResources(this.labelBank, "labelBank");
            this.labelBank.ForeColor = System.Drawing.Color.Silver;
            this.labelBank.Name = "labelBank";
            // 
            // labelAgency
            // 
            resources.ApplyResources(this.labelAgency, "labelAgency");
            this.labelAgency.ForeColor = System.Drawing.Color.Silver;
            this.labelAgency.Name = "labelAgency";
            // 
            // labelAccount
            // 
            resources.ApplyResources(this.labelAccount, "labelAccount");
            this.labelAccount.ForeColor = System.Drawing.Color.Silver;
            this.labelAccount.Name = "labelAccount";
            // 
            // textEditAccountNumber
            // 
            resources.ApplyResources(this.textEditAccountNumber, "textEditAccountNumber");
            this.textEditAccountNumber.Name = "textEditAccountNumber";
            this.textEditAccountNumber.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.textEditAccountNumber.Properties.Appearance.BorderColor = System.Drawing.Color.DimGray;
            this.textEditAccountNumber.Properties.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.textEditAccountNumber.Properties.Appearance.Options.UseBackColor = true;
            this.textEditAccountNumber.Properties.Appearance.Options.UseBorderColor = true;
            this.textEditAccountNumber.Properties.Appearance.Options.UseForeColor = true;
            this.textEditAccountNumber.Properties.AutoHeight = ((bool)(resources.GetObject("textEditAccountNumber.Properties.AutoHeight")));
            this.textEditAccountNumber.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.textEditAccountNumber.Properties.NullValuePrompt = resources.GetString("textEditAccountNumber.Properties.NullValuePrompt");
            // 
            // textEditAccountOperation
            // 
            resources.ApplyResources(this.textEditAccountOperation, "textEditAccountOperation");
            this.textEditAccountOperation.Name = "textEditAccountOperation";
            this.textEditAccountOperation.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.textEditAccountOperation.Properties.Appearance.BorderColor = System.Drawing.Color.DimGray;
            this.textEditAccountOperation.Properties.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.textEditAccountOperation.Properties.Appearance.Options.UseBackColor = true;
            this.textEditAccountOperation.Properties.Appearance.Options.UseBorderColor = true;
            this.textEditAccountOperation.Properties.Appearance.Options.UseForeColor = true;
            this.textEditAccountOperation.Properties.AutoHeight = ((bool)(resources.GetObject("textEditAccountOperation.Properties.AutoHeight")));
            this.textEditAccountOperation.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.textEditAccountOperation.Properties.NullValuePrompt = resources.GetString("textEditAccountOperation.Properties.NullValuePrompt");
            // 
            // labelOperation
            // 
            resources.ApplyResources(this.labelOperation, "labelOperation");
            this.labelOperation.ForeColor = System.Drawing.Color.Silver;
            this.labelOperation.Name = "labelOperation";
            // 
            // buttonSave
            // 
            this.buttonSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(146)))), ((int)(((byte)(0)))));
            this.buttonSave.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.UseVisualStyleBackColor = false;
            this.buttonSave.Click += new System.EventHandler(this.ButtonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.buttonCancel.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.ForeColor = System.Drawing.Color.White;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // memoEditDescription
            // 
            resources.ApplyResources(this.memoEditDescription, "memoEditDescription");
            this.memoEditDescription.Name = "memoEditDescription";
            this.memoEditDescription.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.memoEditDescription.Properties.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.memoEditDescription.Properties.Appearance.Options.UseBackColor = true;
            this.memoEditDescription.Properties.Appearance.Options.UseForeColor = true;
            this.memoEditDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            // 
            // labelBirthDate
            // 
            resources.ApplyResources(this.labelBirthDate, "labelBirthDate");
            this.labelBirthDate.ForeColor = System.Drawing.Color.Silver;
            this.labelBirthDate.Name = "labelBirthDate";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Silver;
            this.label1.Name = "label1";
            // 
            // textEditCpf
            // 
            resources.ApplyResources(this.textEditCpf, "textEditCpf");
            this.textEditCpf.Name = "textEditCpf";
            this.textEditCpf.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.textEditCpf.Properties.Appearance.BorderColor = System.Drawing.Color.DimGray;
            this.textEditCpf.Properties.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.textEditCpf.Properties.Appearance.Options.UseBackColor = true;
            this.textEditCpf.Properties.Appearance.Options.UseBorderColor = true;
            this.textEditCpf.Properties.Appearance.Options.UseForeColor = true;
            this.textEditCpf.Properties.AutoHeight = ((bool)(resources.GetObject("textEditCpf.Properties.AutoHeight")));
            this.textEditCpf.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.textEditCpf.Properties.Mask.EditMask = resources.GetString("textEditCpf.Properties.Mask.EditMask");
            this.textEditCpf.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditCpf.Properties.Mask.MaskType")));
            // 
            // textEditBankName
            // 
            resources.ApplyResources(this.textEditBankName, "textEditBankName");
            this.textEditBankName.Name = "textEditBankName";
            this.textEditBankName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.textEditBankName.Properties.Appearance.BorderColor = System.Drawing.Color.DimGray;
            this.textEditBankName.Properties.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.textEditBankName.Properties.Appearance.Options.UseBackColor = true;
            this.textEditBankName.Properties.Appearance.Options.UseBorderColor = true;
            this.textEditBankName.Properties.Appearance.Options.UseForeColor = true;
            this.textEditBankName.Properties.AutoHeight = ((bool)(resources.GetObject("textEditBankName.Properties.AutoHeight")));
            this.textEditBankName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.textEditBankName.Properties.NullValuePrompt = resources.GetString("textEditBankName.Properties.NullValuePrompt");
            // 
            // textEditBankCode
            // 
            resources.ApplyResources(this.textEditBankCode, "textEditBankCode");
            this.textEditBankCode.Name = "textEditBankCode";
            this.textEditBankCode.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.textEditBankCode.Properties.Appearance.BorderColor = System.Drawing.Color.DimGray;
            this.textEditBankCode.Properties.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.textEditBankCode.Properties.Appearance.Options.UseBackColor = true;
            this.textEditBankCode.Properties.Appearance.Options.UseBorderColor = true;
            this.textEditBankCode.Properties.Appearance.Options.UseForeColor = true;
            this.textEditBankCode.Properties.AutoHeight = ((bool)(resources.GetObject("textEditBankCode.Properties.AutoHeight")));
            this.textEditBankCode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.textEditBankCode.Properties.NullValuePrompt = resources.GetString("textEditBankCode.Properties.NullValuePrompt");
            this.textEditBankCode.EditValueChanged += new System.EventHandler(this.TextEditBankCode_EditValueChanged);
            this.textEditBankCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextEditBankCode_KeyPress);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Silver;
            this.label2.Name = "label2";
            // 
            // comboBoxAccountType
            // 
            resources.ApplyResources(this.comboBoxAccountType, "comboBoxAccountType");
            this.comboBoxAccountType.Name = "comboBoxAccountType";
            this.comboBoxAccountType.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.comboBoxAccountType.Properties.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.comboBoxAccountType.Properties.Appearance.Options.UseBackColor = true;
            this.comboBoxAccountType.Properties.Appearance.Options.UseForeColor = true;
            this.comboBoxAccountType.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxAccountType.Properties.AutoHeight")));
            this.comboBoxAccountType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxAccountType.Properties.Buttons"))))});
            this.comboBoxAccountType.Properties.DropDownRows = 3;
            this.comboBoxAccountType.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxAccountType.Properties.Items"),
            resources.GetString("comboBoxAccountType.Properties.Items1"),
            resources.GetString("comboBoxAccountType.Properties.Items2")});
            // 
            // dateEditBirthDate
            // 
            resources.ApplyResources(this.dateEditBirthDate, "dateEditBirthDate");
            this.dateEditBirthDate.Name = "dateEditBirthDate";
            this.dateEditBirthDate.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dateEditBirthDate.Properties.Appearance.Options.UseBackColor = true;
            this.dateEditBirthDate.Properties.AutoHeight = ((bool)(resources.GetObject("dateEditBirthDate.Properties.AutoHeight")));
            this.dateEditBirthDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEditBirthDate.Properties.Buttons"))))});
            this.dateEditBirthDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEditBirthDate.Properties.CalendarTimeProperties.Buttons"))))});
            this.dateEditBirthDate.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dateEditBirthDate.Properties.Mask.UseMaskAsDisplayFormat")));
            // 
            // pictureBoxUserImage
            // 
            this.pictureBoxUserImage.BackColor = System.Drawing.Color.DarkGray;
            this.pictureBoxUserImage.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pictureBoxUserImage, "pictureBoxUserImage");
            this.pictureBoxUserImage.Name = "pictureBoxUserImage";
            this.pictureBoxUserImage.TabStop = false;
            this.pictureBoxUserImage.Click += new System.EventHandler(this.PictureBoxUserImage_Click);
            // 
            // UserProfileUserControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.dateEditBirthDate);
            this.Controls.Add(this.comboBoxAccountType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textEditBankCode);
            this.Controls.Add(this.textEditBankName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textEditCpf);
            this.Controls.Add(this.labelBirthDate);
            this.Controls.Add(this.textEditRecipient);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.pictureBoxUserImage);
            this.Controls.Add(this.textEditEmail);
            this.Controls.Add(this.textEditName);
            this.Controls.Add(this.textEditAgency);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.HeadlinePersonallData);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.HeadlineBankData);
            this.Controls.Add(this.labelEmail);
            this.Controls.Add(this.labelRecipientName);
            this.Controls.Add(this.labelAccountType);
            this.Controls.Add(this.labelBank);
            this.Controls.Add(this.labelAgency);
            this.Controls.Add(this.labelAccount);
            this.Controls.Add(this.textEditAccountNumber);
            this.Controls.Add(this.textEditAccountOperation);
            this.Controls.Add(this.labelOperation);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.memoEditDescription);
            this.Name = "UserProfileUserControl";
            ((System.ComponentModel.ISupportInitialize)(this.textEditRecipient.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAgency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAccountNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAccountOperation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCpf.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBankName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBankCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxAccountType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditBirthDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditBirthDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUserImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.MemoEdit memoEditDescription;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonSave;
        private DevExpress.XtraEditors.TextEdit textEditAccountOperation;
        private System.Windows.Forms.Label labelOperation;
        private System.Windows.Forms.Label labelAccount;
        private DevExpress.XtraEditors.TextEdit textEditAccountNumber;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label HeadlinePersonallData;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label HeadlineBankData;
        private System.Windows.Forms.Label labelEmail;
        private System.Windows.Forms.Label labelRecipientName;
        private System.Windows.Forms.Label labelAccountType;
        private System.Windows.Forms.Label labelBank;
        private System.Windows.Forms.Label labelAgency;
        private DevExpress.XtraEditors.TextEdit textEditAgency;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraEditors.TextEdit textEditEmail;
        private EllipsePictureBox pictureBoxUserImage;
        private System.Windows.Forms.Label labelDescription;
        private DevExpress.XtraEditors.TextEdit textEditRecipient;
        private System.Windows.Forms.Label labelBirthDate;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.TextEdit textEditCpf;
        private DevExpress.XtraEditors.TextEdit textEditBankName;
        private DevExpress.XtraEditors.TextEdit textEditBankCode;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxAccountType;
        private DevExpress.XtraEditors.DateEdit dateEditBirthDate;
    }
}
