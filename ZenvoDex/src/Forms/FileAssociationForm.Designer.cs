namespace Calsaria.Quantify.WinUI.Presentations.Forms
{
    partial class FileAssociationForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileAssociationForm));
            this.fileExtCheckedListBox = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.okButton = new DevExpress.XtraEditors.BaseButton();
            this.cancelButton = new DevExpress.XtraEditors.BaseButton();
            this.showCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.selectAllButton = new DevExpress.XtraEditors.BaseButton();
            this.ClearButton = new DevExpress.XtraEditors.BaseButton();
            ((System.ComponentModel.ISupportInitialize)(this.fileExtCheckedListBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.showCheckBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // fileExtCheckedListBox
            // 
            this.fileExtCheckedListBox.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("fileExtCheckedListBox.Appearance.Font")));
            this.fileExtCheckedListBox.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.fileExtCheckedListBox, "fileExtCheckedListBox");
            this.fileExtCheckedListBox.Name = "fileExtCheckedListBox";
            // 
            // okButton
            // 
            this.okButton.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("okButton.Appearance.Font")));
            this.okButton.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cancelButton.Appearance.Font")));
            this.cancelButton.Appearance.Options.UseFont = true;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            // 
            // showCheckBox
            // 
            resources.ApplyResources(this.showCheckBox, "showCheckBox");
            this.showCheckBox.Name = "showCheckBox";
            this.showCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("showCheckBox.Properties.Appearance.Font")));
            this.showCheckBox.Properties.Appearance.Options.UseFont = true;
            this.showCheckBox.Properties.Caption = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.ShowCheckBox;
            // 
            // selectAllButton
            // 
            this.selectAllButton.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("selectAllButton.Appearance.Font")));
            this.selectAllButton.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.selectAllButton, "selectAllButton");
            this.selectAllButton.Name = "selectAllButton";
            this.selectAllButton.Click += new System.EventHandler(this.selectAllButton_Click);
            // 
            // ClearButton
            // 
            this.ClearButton.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ClearButton.Appearance.Font")));
            this.ClearButton.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.ClearButton, "ClearButton");
            this.ClearButton.Name = "ClearButton";
            this.ClearButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // FileAssociationForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.ClearButton);
            this.Controls.Add(this.selectAllButton);
            this.Controls.Add(this.showCheckBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.fileExtCheckedListBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileAssociationForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FileAssociationForm_FormClosing);
            this.Load += new System.EventHandler(this.FileAssociationForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fileExtCheckedListBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.showCheckBox.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.CheckedListBoxControl fileExtCheckedListBox;
        private DevExpress.XtraEditors.BaseButton okButton;
        private DevExpress.XtraEditors.BaseButton cancelButton;
        private DevExpress.XtraEditors.CheckEdit showCheckBox;
        private DevExpress.XtraEditors.BaseButton selectAllButton;
        private DevExpress.XtraEditors.BaseButton ClearButton;
    }
}
