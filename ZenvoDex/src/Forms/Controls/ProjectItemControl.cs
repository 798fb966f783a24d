/*
 * Extends a project-explorer item control with a comment field for project items across its view,
 * add and edit tabs. BindData and BindAddItemData call the base binding first, then rebind the
 * comment editors to the Comment property of the current or pending added item. Item changes raise
 * ActiveProjectItemChanged, and new items are created in the XPO default session.
 */
namespace Calsaria.Quantify.WinUI.Presentations.Forms.Controls {
    using DevExpress.Utils;
    using DevExpress.Xpo;
    using Calsaria.Quantify.Framework;
    using Calsaria.Quantify.WinUI.Properties;
    using global::Quantify.Framework.DelegatesAndArguments;
    using global::Quantify.Framework.Domain;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class ProjectItemControl : ProjectExplorerItem {

        public event EventHandler<QProjectItemEventArgs> ActiveProjectItemChanged;

        private void InvokeActiveProjectItemChanged(QProjectItemEventArgs e) {
            // Copying the delegate first keeps a concurrent unsubscribe from nulling it between
            // the check and the call.
            var handler = ActiveProjectItemChanged;
            if (handler != null) {
                handler(this, e);
            }
        }

        private IContainer components;

        public ProjectItemControl() {
            InitializeComponent();
            // Runs after InitializeComponent and replaces the inherited delete-prompt text with a
            // localized string.
            m_DeleteDialogText = LanguageStrings.DeleteSequenceDialogText;
        }

        protected override void OnItemChanged() {
            // If CurrentItem is not a QProjectItem, the as-cast passes null in the event
            // arguments.
            InvokeActiveProjectItemChanged(new QProjectItemEventArgs(CurrentItem as QProjectItem));
        }

        protected override QProjectExplorerBaseItem CreateNewItem() {
            return new QProjectItem(Session.DefaultSession);
        }

        /// <summary>
        /// Binds the data.
        /// </summary>
        protected override void BindData() {
            base.BindData();

            // Bindings are cleared first because adding a second Text binding to the same control
            // throws.
            ViewCommentTextEdit.DataBindings.Clear();
            EditCommentTextEdit.DataBindings.Clear();

            // With no item, both editors are blanked so comment text from the previous item is not
            // left on screen.
            if (CurrentItem == null) {
                ViewCommentTextEdit.Text = string.Empty;
                EditCommentTextEdit.Text = string.Empty;
                return;
            }

            // Both editors bind to the same Comment property of one object, so a committed edit
            // also shows in the read-only view editor.
            ViewCommentTextEdit.DataBindings.Add(new Binding("Text", CurrentItem, "Comment"));
            EditCommentTextEdit.DataBindings.Add(new Binding("Text", CurrentItem, "Comment"));
        }

        /// <summary>
        /// Binds the add item data.
        /// </summary>
        protected override void BindAddItemData() {
            base.BindAddItemData();

            AddCommentTextEdit.DataBindings.Clear();
            // The add editor writes into m_AddedItem, not CurrentItem.
            AddCommentTextEdit.DataBindings.Add(new Binding("Text", m_AddedItem, "Comment"));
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
            ((System.ComponentModel.ISupportInitialize)(this.ViewCommentTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewCommentLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddCommentTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddCommentControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditCommentTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditCommentControlItem)).BeginInit();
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
            this.AddContentLayoutItem.AppearanceItemCaption.TextOptions.HAlignment = HorzAlignment.Center;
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
            this.EditContentLayoutItem.AppearanceItemCaption.TextOptions.HAlignment = HorzAlignment.Center;
            // 
            // ViewCommentTextEdit
            // 
            this.ViewCommentTextEdit.Properties.ReadOnly = true;
            // 
            // ViewCommentLayoutControlItem
            // 
            this.ViewCommentLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            // 
            // AddCommentControlItem
            // 
            this.AddCommentControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            // 
            // EditCommentControlItem
            // 
            this.EditCommentControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            // 
            // ProjectItemControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ProjectItemControl";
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
            ((System.ComponentModel.ISupportInitialize)(this.ViewCommentTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewCommentLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddCommentTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddCommentControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditCommentTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditCommentControlItem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
