namespace TeldeNia
{
    partial class frmMachineTests
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox lstTests;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.MemoEdit memoResult;
        private DevExpress.XtraEditors.SimpleButton btnStart;
        private DevExpress.XtraEditors.SimpleButton btnSaveReport;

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
            this.lstTests = new System.Windows.Forms.ListBox();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.memoResult = new DevExpress.XtraEditors.MemoEdit();
            this.btnStart = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveReport = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.memoResult.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lstTests
            // 
            this.lstTests.Location = new System.Drawing.Point(12, 12);
            this.lstTests.Name = "lstTests";
            this.lstTests.Size = new System.Drawing.Size(180, 290);
            this.lstTests.TabIndex = 0;
            this.lstTests.SelectedIndexChanged += new System.EventHandler(this.lstTests_SelectedIndexChanged);
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDescription.Location = new System.Drawing.Point(204, 12);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(380, 48);
            this.lblDescription.TabIndex = 1;
            // 
            // memoResult
            // 
            this.memoResult.Location = new System.Drawing.Point(204, 66);
            this.memoResult.Name = "memoResult";
            this.memoResult.Properties.ReadOnly = true;
            this.memoResult.Size = new System.Drawing.Size(380, 196);
            this.memoResult.TabIndex = 2;
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(204, 272);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(120, 30);
            this.btnStart.TabIndex = 3;
            this.btnStart.Text = "Iniciar";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnSaveReport
            // 
            this.btnSaveReport.Location = new System.Drawing.Point(464, 272);
            this.btnSaveReport.Name = "btnSaveReport";
            this.btnSaveReport.Size = new System.Drawing.Size(120, 30);
            this.btnSaveReport.TabIndex = 4;
            this.btnSaveReport.Text = "Salvar relatório";
            this.btnSaveReport.Click += new System.EventHandler(this.btnSaveReport_Click);
            // 
            // frmMachineTests
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(596, 314);
            this.Controls.Add(this.btnSaveReport);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.memoResult);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lstTests);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Image = global::TeldeNia.Properties.Resources.zalrirel_icon_small;
            this.MaximizeBox = false;
            this.Name = "frmMachineTests";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Testes da máquina";
            ((System.ComponentModel.ISupportInitialize)(this.memoResult.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
