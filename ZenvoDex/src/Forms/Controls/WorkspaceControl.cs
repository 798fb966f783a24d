/*
 * Shows, adds and edits workspaces on top of the explorer-item base class, with the comment items
 * of all three pages hidden from the constructor on. Each change of the current item tells
 * subscribers which workspace is active and then re-queries the default session to set the delete
 * button.
 */
namespace Calsaria.Quantify.WinUI.Presentations.Forms.Controls {
    using DevExpress.Xpo;
    using Calsaria.Quantify.Framework;
    using Calsaria.Quantify.WinUI.Properties;
    using global::Quantify.Framework.DelegatesAndArguments;
    using global::Quantify.Framework.Domain;
    using System;
    using System.ComponentModel;
    using System.Linq;

    /// <summary>
    /// Explorer panel for workspaces; comment fields are hidden and deleting is blocked while only
    /// one workspace exists.
    /// </summary>
    public class WorkspaceControl : ProjectExplorerItem {

        /// <summary>
        /// Raised from OnItemChanged; the arguments carry null when CurrentItem is not a
        /// QWorkspace.
        /// </summary>
        public event EventHandler<QWorkspaceEventArgs> ActiveWorkspaceChanged;

        private void InvokeActiveWorkspaceChanged(QWorkspaceEventArgs e) {
            // Copying to a local first means a subscriber leaving between the check and the call
            // cannot cause a null invocation.
            var handler = ActiveWorkspaceChanged;
            if (handler != null) {
                handler(this, e);
            }
        }

        /// <summary>
        /// May stay null, which the check in Dispose allows for.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public WorkspaceControl() {
            InitializeComponent();
            m_DeleteDialogText = LanguageStrings.DeleteWorkspaceDialogText;

            ViewCommentLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // Removing the item from the group, not just hiding it, frees its space in the view
            // layout.
            this.layoutControlGroup3.Items.RemoveAt(this.layoutControlGroup3.Items.IndexOf(ViewCommentLayoutControlItem));
            // Unlike the view item, these two are only hidden, so they keep their places in their
            // groups.
            AddCommentControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            EditCommentControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        protected override void OnItemChanged() {
            // Listeners are told first, then the delete button is refreshed.
            InvokeActiveWorkspaceChanged(new QWorkspaceEventArgs((CurrentItem as QWorkspace)));
            // Counts every workspace in the default session, not just the selected one; a count of
            // 0 or 1 disables deletion so the last workspace cannot be removed.
            bool isSingleWorkspace = Session.DefaultSession.Query<QWorkspace>()
                .Select(q => q)
                .Count() <= 1;

            // Example: three workspaces give a count of 3, so isSingleWorkspace is false and the
            // button is enabled.
            DeleteButton.Enabled = !isSingleWorkspace;
        }

        protected override QProjectExplorerBaseItem CreateNewItem() {
            // Uses the same default session whose workspaces OnItemChanged counts.
            return new QWorkspace(Session.DefaultSession);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
            this.xtraTabControl.SuspendLayout();
            this.ViewTabPage.SuspendLayout();
            this.AddTabPage.SuspendLayout();
            this.EditTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ViewLayoutControl)).BeginInit();
            this.ViewLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddLayoutControl)).BeginInit();
            this.AddLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AddContentLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddContentLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditLayoutControl)).BeginInit();
            this.EditLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EditContentLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditContentLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewNameLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewNameLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewDescriptionTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditNameLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditDescriptionTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditDescriptionLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddDescriptionTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddNameLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddDescriptionLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // ViewLayoutControl
            // 
            this.ViewLayoutControl.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ViewLayoutControl.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.ViewLayoutControl.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ViewLayoutControl.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.ViewLayoutControl.Controls.SetChildIndex(this.AddButton, 0);
            this.ViewLayoutControl.Controls.SetChildIndex(this.EditButton, 0);
            this.ViewLayoutControl.Controls.SetChildIndex(this.DeleteButton, 0);
            // 
            // AddLayoutControl
            // 
            this.AddLayoutControl.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.AddLayoutControl.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.AddLayoutControl.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.AddLayoutControl.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.AddLayoutControl.Controls.SetChildIndex(this.SaveAddButton, 0);
            this.AddLayoutControl.Controls.SetChildIndex(this.CancelAddButton, 0);
            // 
            // AddContentLayoutItem
            // 
            this.AddContentLayoutItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this.AddContentLayoutItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // 
            // EditLayoutControl
            // 
            this.EditLayoutControl.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.EditLayoutControl.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.EditLayoutControl.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.EditLayoutControl.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.EditLayoutControl.Controls.SetChildIndex(this.SaveEditButton, 0);
            this.EditLayoutControl.Controls.SetChildIndex(this.CancelEditButton, 0);
            // 
            // EditContentLayoutItem
            // 
            this.EditContentLayoutItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this.EditContentLayoutItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // 
            // WorkspaceControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "WorkspaceControl";
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            this.xtraTabControl.ResumeLayout(false);
            this.ViewTabPage.ResumeLayout(false);
            this.AddTabPage.ResumeLayout(false);
            this.EditTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ViewLayoutControl)).EndInit();
            this.ViewLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddLayoutControl)).EndInit();
            this.AddLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AddContentLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddContentLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditLayoutControl)).EndInit();
            this.EditLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EditContentLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditContentLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewNameLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewNameLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewDescriptionTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditNameLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditDescriptionTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditDescriptionLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddDescriptionTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddNameLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddDescriptionLayoutControlItem)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
