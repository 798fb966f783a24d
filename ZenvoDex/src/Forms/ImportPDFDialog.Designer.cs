namespace Calsaria.Quantify.WinUI.Presentations.Forms
{
    partial class ImportPDFDialog
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportPDFDialog));
            this.MessageLabel = new DevExpress.XtraEditors.LabelControl();
            this.CancelSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // MessageLabel
            // 
            this.MessageLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("MessageLabel.Appearance.Font")));
            this.MessageLabel.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.MessageLabel, "MessageLabel");
            this.MessageLabel.Name = "MessageLabel";
            // 
            // CancelSimpleButton
            // 
            this.CancelSimpleButton.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("CancelSimpleButton.Appearance.Font")));
            this.CancelSimpleButton.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.CancelSimpleButton, "CancelSimpleButton");
            this.CancelSimpleButton.Name = "CancelSimpleButton";
            this.CancelSimpleButton.Click += new System.EventHandler(this.CancelSimpleButton_Click);
            // 
            // ImportPDFDialog
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CancelSimpleButton);
            this.Controls.Add(this.MessageLabel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportPDFDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportPDFDialog_FormClosing);
            this.Load += new System.EventHandler(this.ImportPDFDialog_Load);
            this.Shown += new System.EventHandler(this.ImportPDFDialog_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl MessageLabel;
        private DevExpress.XtraEditors.SimpleButton CancelSimpleButton;
    }
}
