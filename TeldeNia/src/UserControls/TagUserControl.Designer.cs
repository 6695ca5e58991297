namespace TeldeNia.UserControls
{
    partial class TagUserControl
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
            this.labelText = new DevExpress.XtraEditors.LabelControl();
            this.buttonRemove = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelText
            // 
            this.labelText.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelText.Appearance.Options.UseForeColor = true;
            this.labelText.Location = new System.Drawing.Point(6, 6);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(0, 13);
            this.labelText.TabIndex = 0;
            // 
            // buttonRemove
            // 
            this.buttonRemove.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 61, 61);
            this.buttonRemove.Appearance.ForeColor = System.Drawing.Color.White;
            this.buttonRemove.Appearance.Options.UseBackColor = true;
            this.buttonRemove.Appearance.Options.UseForeColor = true;
            this.buttonRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonRemove.Location = new System.Drawing.Point(10, 3);
            this.buttonRemove.LookAndFeel.UseDefaultLookAndFeel = false;
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(18, 18);
            this.buttonRemove.TabIndex = 1;
            this.buttonRemove.Text = "X";
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // TagUserControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(243, 146, 0);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.labelText);
            this.Margin = new System.Windows.Forms.Padding(3);
            this.Name = "TagUserControl";
            this.Size = new System.Drawing.Size(31, 24);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelText;
        private DevExpress.XtraEditors.SimpleButton buttonRemove;
    }
}
