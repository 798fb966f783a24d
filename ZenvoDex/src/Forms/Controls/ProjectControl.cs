/*
 * Provides a project list control that adds new projects to the default XPO session. It raises
 * ActiveProjectChanged with the current project whenever the base class calls OnItemChanged. The
 * constructor sets the text of the delete dialog and hides the comment items in the layout.
 */
namespace Calsaria.Quantify.WinUI.Presentations.Forms.Controls
{
    public class ProjectControl : ProjectExplorerItem
    {
        private System.ComponentModel.IContainer components;

        public event System.EventHandler<global::Quantify.Framework.DelegatesAndArguments.QProjectEventArgs> ActiveProjectChanged;

        private void InvokeActiveProjectChanged(global::Quantify.Framework.DelegatesAndArguments.QProjectEventArgs e)
        {
            // The handler is copied to a local first, so a subscriber leaving between the null
            // check and the call cannot cause a null call.
            System.EventHandler<global::Quantify.Framework.DelegatesAndArguments.QProjectEventArgs> handler = this.ActiveProjectChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public ProjectControl()
        {
            this.InitializeComponent();

            this.m_DeleteDialogText = Calsaria.Quantify.WinUI.Properties.LanguageStrings.DeleteProjectDialogText;

            this.ViewCommentLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // The view-comment item is also taken out of its group, while the add and edit comment
            // items are only hidden.
            this.layoutControlGroup3.Items.RemoveAt(this.layoutControlGroup3.Items.IndexOf(this.ViewCommentLayoutControlItem));
            this.AddCommentControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.EditCommentControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        protected override global::Quantify.Framework.Domain.QProjectExplorerBaseItem CreateNewItem()
        {
            return new Calsaria.Quantify.Framework.QProject(DevExpress.Xpo.Session.DefaultSession);
        }

        protected override void OnItemChanged()
        {
            // When the current item is not a QProject, the cast yields null and the event carries
            // no project.
            this.InvokeActiveProjectChanged(new global::Quantify.Framework.DelegatesAndArguments.QProjectEventArgs(this.CurrentItem as Calsaria.Quantify.Framework.QProject));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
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
            this.EditContentLayoutItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this.EditContentLayoutItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            // 
            // ProjectControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ProjectControl";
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
    }
}
