namespace SelreTor
{
    partial class FormInstallScript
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
            this.LabelSite = new System.Windows.Forms.Label();
            this.TextBoxSite = new System.Windows.Forms.TextBox();
            this.LabelScript = new System.Windows.Forms.Label();
            this.TextBoxScript = new System.Windows.Forms.TextBox();
            this.ButtonConfirm = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LabelSite
            // 
            this.LabelSite.AutoSize = true;
            this.LabelSite.Location = new System.Drawing.Point(15, 15);
            this.LabelSite.Name = "LabelSite";
            this.LabelSite.Text = "Your website";
            // 
            // TextBoxSite
            // 
            this.TextBoxSite.Location = new System.Drawing.Point(18, 31);
            this.TextBoxSite.Name = "TextBoxSite";
            this.TextBoxSite.ReadOnly = true;
            this.TextBoxSite.Size = new System.Drawing.Size(420, 20);
            this.TextBoxSite.TabIndex = 0;
            // 
            // LabelScript
            // 
            this.LabelScript.AutoSize = true;
            this.LabelScript.Location = new System.Drawing.Point(15, 62);
            this.LabelScript.Name = "LabelScript";
            this.LabelScript.Text = "Put this script on the pages of your website, then click Confirm";
            // 
            // TextBoxScript
            // 
            this.TextBoxScript.Location = new System.Drawing.Point(18, 78);
            this.TextBoxScript.Multiline = true;
            this.TextBoxScript.Name = "TextBoxScript";
            this.TextBoxScript.ReadOnly = true;
            this.TextBoxScript.Size = new System.Drawing.Size(420, 60);
            this.TextBoxScript.TabIndex = 1;
            // 
            // ButtonConfirm
            // 
            this.ButtonConfirm.Location = new System.Drawing.Point(282, 150);
            this.ButtonConfirm.Name = "ButtonConfirm";
            this.ButtonConfirm.Size = new System.Drawing.Size(75, 23);
            this.ButtonConfirm.TabIndex = 2;
            this.ButtonConfirm.Text = "Confirm";
            this.ButtonConfirm.UseVisualStyleBackColor = true;
            this.ButtonConfirm.Click += new System.EventHandler(this.ButtonConfirm_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(363, 150);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 3;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // FormInstallScript
            // 
            this.AcceptButton = this.ButtonConfirm;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(456, 188);
            this.Controls.Add(this.LabelSite);
            this.Controls.Add(this.TextBoxSite);
            this.Controls.Add(this.LabelScript);
            this.Controls.Add(this.TextBoxScript);
            this.Controls.Add(this.ButtonConfirm);
            this.Controls.Add(this.ButtonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInstallScript";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Install script";
            this.Load += new System.EventHandler(this.FormInstallScript_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label LabelSite;
        private System.Windows.Forms.TextBox TextBoxSite;
        private System.Windows.Forms.Label LabelScript;
        private System.Windows.Forms.TextBox TextBoxScript;
        private System.Windows.Forms.Button ButtonConfirm;
        private System.Windows.Forms.Button ButtonCancel;
    }
}
