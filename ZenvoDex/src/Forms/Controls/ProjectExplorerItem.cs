/*
 * Drives an explorer panel that lists items from a data source, shows one as the current item, and
 * adds, edits or deletes items through three tab pages whose headers are hidden. Choosing in the
 * lookup, assigning DataSource or finishing an add or delete all go through CurrentItem, which
 * refreshes the lookup, the buttons and the bindings. Add and Edit switch to their tab and raise
 * StartedEditOrAdd; saving or cancelling returns to the view tab and raises FinishedEditOrAdd.
 * Saving first writes the editors into the bound item, then requires a non-blank name before
 * anything is stored.
 */
namespace Calsaria.Quantify.WinUI.Presentations.Forms.Controls
{
    using System;
    using System.Collections;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using Calsaria.Quantify.WinUI.Properties;
    using global::Quantify.Framework.Domain;

    /// <summary>
    /// Explorer panel for one level of items (workspaces, projects or courses). The view tab picks
    /// the current item from DataSource and shows it; the add and edit tabs change it. Add and
    /// edit are framed by StartedEditOrAdd and FinishedEditOrAdd.
    /// </summary>
    public abstract class ProjectExplorerItem : XtraUserControl
    {
        /// <summary>
        /// Shown in the yes/no box before a delete; subclasses fill it.
        /// </summary>
        protected string m_DeleteDialogText;

        /// <summary>
        /// The item being added, from Add until it is saved or dropped.
        /// </summary>
        protected QProjectExplorerBaseItem m_AddedItem;

        /// <summary>
        /// Backing field that CurrentItem, ShowCurrentItem and the lookup handler all read.
        /// </summary>
        private QProjectExplorerBaseItem m_CurrentItem;
        private object m_DataSource;
        /// <summary>
        /// True while the code itself sets the lookup's EditValue, so
        /// ViewNameLookUpEdit_EditValueChanged does not treat that as the user picking an item and
        /// re-enter the CurrentItem setter.
        /// </summary>
        private bool m_ShowingItem;

        /// <summary>
        /// Raised after the panel has switched to the add or edit tab.
        /// </summary>
        public event EventHandler StartedEditOrAdd;
        /// <summary>
        /// Raised after the panel is back on the view tab, whether the change was saved or
        /// cancelled.
        /// </summary>
        public event EventHandler FinishedEditOrAdd;
        /// <summary>
        /// The panel has no unit editor of its own; the event is offered for subclasses that do.
        /// </summary>
        public event EventHandler UnitChanged;

        /// <summary>
        /// Only builds the designer controls; nothing is bound until DataSource or CurrentItem is
        /// set.
        /// </summary>
        protected ProjectExplorerItem()
        {
            InitializeComponent();
        }

        public QProjectExplorerBaseItem CurrentItem
        {
            get { return m_CurrentItem; }
            // The setter does not compare with the old value, so assigning the same item rebinds
            // the editors and calls OnItemChanged again.
            set
            {
                m_CurrentItem = value;
                ShowCurrentItem();
                OnItemChanged();
            }
        }

        /// <summary>
        /// The items to choose from, usually an XPCollection. Setting it makes its first item the
        /// current one (null when it is null or empty).
        /// </summary>
        public object DataSource
        {
            get { return m_DataSource; }
            set
            {
                m_DataSource = value;
                // The lookup is refreshed before the first item is chosen, so the EditValue set
                // through CurrentItem refers to an item already in the lookup's list.
                RefreshItemList();
                QProjectExplorerBaseItem first = null;
                IEnumerable items = value as IEnumerable;
                if (items != null)
                {
                    foreach (object item in items)
                    {
                        // Only the first element is looked at: if it is not a
                        // QProjectExplorerBaseItem, the as cast gives null and the current item
                        // becomes null.
                        first = item as QProjectExplorerBaseItem;
                        break;
                    }
                }
                CurrentItem = first;
            }
        }

        /// <summary>
        /// Called after CurrentItem changed.
        /// </summary>
        protected virtual void OnItemChanged()
        {
        }

        /// <summary>
        /// Called on every press of Add; the item it returns is bound to the add editors and saved
        /// only by SaveAddButton_Click.
        /// </summary>
        protected abstract QProjectExplorerBaseItem CreateNewItem();

        /// <summary>
        /// Binds the view and edit editors to CurrentItem, or blanks them when there is none.
        /// </summary>
        protected virtual void BindData()
        {
            // Removing the old bindings first matters: WinForms rejects a second binding to the
            // same Text property, and the editors would otherwise stay tied to the previous item.
            ViewDescriptionTextEdit.DataBindings.Clear();
            EditNameTextEdit.DataBindings.Clear();
            EditDescriptionTextEdit.DataBindings.Clear();

            // With no item the editors are cleared by hand, since no binding will write to them.
            if (CurrentItem == null)
            {
                ViewDescriptionTextEdit.Text = string.Empty;
                EditNameTextEdit.Text = string.Empty;
                EditDescriptionTextEdit.Text = string.Empty;
                return;
            }

            ViewDescriptionTextEdit.DataBindings.Add(new Binding("Text", CurrentItem, "Description"));
            EditNameTextEdit.DataBindings.Add(new Binding("Text", CurrentItem, "Name"));
            EditDescriptionTextEdit.DataBindings.Add(new Binding("Text", CurrentItem, "Description"));
        }

        /// <summary>
        /// Binds the add editors to m_AddedItem.
        /// </summary>
        protected virtual void BindAddItemData()
        {
            AddNameTextEdit.DataBindings.Clear();
            AddDescriptionTextEdit.DataBindings.Clear();
            AddNameTextEdit.DataBindings.Add(new Binding("Text", m_AddedItem, "Name"));
            AddDescriptionTextEdit.DataBindings.Add(new Binding("Text", m_AddedItem, "Description"));
        }

        /// <summary>
        /// Subclasses call this to raise UnitChanged.
        /// </summary>
        protected virtual void OnUnitChanged()
        {
            EventHandler handler = UnitChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private void ShowCurrentItem()
        {
            m_ShowingItem = true;
            // The lookup's EditValue is set under the m_ShowingItem guard, so the lookup does not
            // raise a second round of CurrentItem changes.
            ViewNameLookUpEdit.EditValue = m_CurrentItem;
            m_ShowingItem = false;
            // Edit and Delete act on the current item, so they stay disabled while there is none.
            EditButton.Enabled = m_CurrentItem != null;
            DeleteButton.Enabled = m_CurrentItem != null;
            BindData();
        }

        /// <summary>
        /// Hands the list to the lookup again, so added, renamed and deleted items show.
        /// </summary>
        private void RefreshItemList()
        {
            m_ShowingItem = true;
            // The lookup is cleared first so it reloads its list even when m_DataSource is the
            // same collection as before, which is what shows renamed or removed items.
            ViewNameLookUpEdit.Properties.DataSource = null;
            ViewNameLookUpEdit.Properties.DataSource = m_DataSource;
            ViewNameLookUpEdit.EditValue = m_CurrentItem;
            m_ShowingItem = false;
        }

        private void ViewNameLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            // The reference comparison also stops a pick of the item already shown from rebinding
            // it.
            if (!m_ShowingItem && ViewNameLookUpEdit.EditValue != m_CurrentItem)
                CurrentItem = ViewNameLookUpEdit.EditValue as QProjectExplorerBaseItem;
        }

        private void StartEditOrAdd(DevExpress.XtraTab.XtraTabPage page)
        {
            // Errors left by an earlier failed save would otherwise still show on the editors.
            dxErrorProvider.ClearErrors();
            // With the tab headers hidden, the user cannot switch pages; only StartEditOrAdd and
            // FinishEditOrAdd do.
            xtraTabControl.SelectedTabPage = page;
            EventHandler handler = StartedEditOrAdd;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private void FinishEditOrAdd()
        {
            xtraTabControl.SelectedTabPage = ViewTabPage;
            EventHandler handler = FinishedEditOrAdd;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Writes what the editors of a tab hold into the objects they are bound to.
        /// </summary>
        private static void WriteBindings(Control layout)
        {
            // Only the layout's direct children are visited, which is where the designer puts the
            // editors of each tab.
            foreach (Control control in layout.Controls)
            {
                // Writing explicitly makes the bound item hold the editors' current text before
                // HasName reads it.
                foreach (Binding binding in control.DataBindings)
                    binding.WriteValue();
            }
        }

        /// <summary>
        /// An item needs a name; the error shows beside the name editor.
        /// </summary>
        private bool HasName(QProjectExplorerBaseItem item, Control nameEditor)
        {
            // Blank and whitespace-only names both fail: a name of three spaces is refused the
            // same as an empty one.
            if (string.IsNullOrWhiteSpace(item.Name))
            {
                dxErrorProvider.SetError(nameEditor, LanguageStrings.Validate_EmptyName);
                return false;
            }
            return true;
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            // A new item is made on every press of Add, so an earlier cancelled one is not reused.
            m_AddedItem = CreateNewItem();
            BindAddItemData();
            StartEditOrAdd(AddTabPage);
        }

        /// <summary>
        /// The new item joins DataSource (which links it to its parent for an association
        /// collection), is saved and becomes the current item.
        /// </summary>
        private void SaveAddButton_Click(object sender, EventArgs e)
        {
            // If the name check fails the method returns here, the panel stays on the add tab and
            // nothing is added or saved.
            WriteBindings(AddLayoutControl);
            if (!HasName(m_AddedItem, AddNameTextEdit))
                return;

            // Added to the list before Save, as the summary above requires; a DataSource that is
            // not an IList is left unchanged, and the item is only saved.
            IList list = m_DataSource as IList;
            if (list != null)
                list.Add(m_AddedItem);
            m_AddedItem.Save();

            // Kept in a local because m_AddedItem is cleared before FinishedEditOrAdd is raised,
            // so handlers never see an added item that is already saved.
            QProjectExplorerBaseItem added = m_AddedItem;
            m_AddedItem = null;
            FinishEditOrAdd();
            // The lookup must reread the list before CurrentItem is set, or the new item would not
            // be among its entries.
            RefreshItemList();
            CurrentItem = added;
        }

        /// <summary>
        /// The new item was never saved, so dropping it leaves nothing behind.
        /// </summary>
        private void CancelAddButton_Click(object sender, EventArgs e)
        {
            // Removing the bindings keeps the add editors from writing into the dropped item
            // later.
            AddNameTextEdit.DataBindings.Clear();
            AddDescriptionTextEdit.DataBindings.Clear();
            m_AddedItem = null;
            FinishEditOrAdd();
        }

        private void EditButton_Click(object sender, EventArgs e)
        {
            if (CurrentItem == null)
                return;
            // BeginEdit comes before binding, so CancelEditButton_Click can restore the values the
            // item had at this point.
            CurrentItem.BeginEdit();
            BindData();
            StartEditOrAdd(EditTabPage);
        }

        private void SaveEditButton_Click(object sender, EventArgs e)
        {
            // A failed name check returns with the edit still open, leaving the user on the edit
            // tab to correct it.
            WriteBindings(EditLayoutControl);
            if (!HasName(CurrentItem, EditNameTextEdit))
                return;

            // EndEdit accepts the changes before Save stores them; the lookup is then refreshed so
            // a new name shows in it.
            CurrentItem.EndEdit();
            CurrentItem.Save();
            FinishEditOrAdd();
            RefreshItemList();
            BindData();
        }

        /// <summary>
        /// Puts back the values the item had when Edit was pressed.
        /// </summary>
        private void CancelEditButton_Click(object sender, EventArgs e)
        {
            // There is no null check here; the edit tab is reached only through EditButton_Click,
            // which returns when there is no current item.
            CurrentItem.CancelEdit();
            FinishEditOrAdd();
            BindData();
        }

        /// <summary>
        /// Asks with m_DeleteDialogText, deletes the current item and moves to the first one left.
        /// </summary>
        private void DeleteButton_Click(object sender, EventArgs e)
        {
            if (CurrentItem == null)
                return;
            if (XtraMessageBox.Show(m_DeleteDialogText, LanguageStrings.Delete, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // Removed from the list before Delete, so the collection no longer holds the item when
            // it is deleted.
            QProjectExplorerBaseItem item = CurrentItem;
            IList list = m_DataSource as IList;
            if (list != null)
                list.Remove(item);
            item.Delete();

            // Reassigning the same source reruns the DataSource setter: the lookup reloads and the
            // first remaining item, or null, becomes current.
            DataSource = m_DataSource;
        }

        /// <summary>
        /// Holds dxErrorProvider, which the designer creates with this container.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposing the container also disposes dxErrorProvider.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the view, add and edit tabs, each with a layout of editors and buttons, and wires
        /// the button and lookup handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.ViewTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.ViewLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.AddTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.AddLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.AddContentLayoutItem = new DevExpress.XtraLayout.LayoutControlGroup();
            this.EditTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.EditLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.EditContentLayoutItem = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ViewNameLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.ViewNameLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.ViewDescriptionTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ViewCommentTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.ViewCommentLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.AddButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.EditButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.DeleteButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.AddNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.AddNameLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.AddDescriptionTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.AddDescriptionLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.AddCommentTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.AddCommentControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.SaveAddButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.CancelAddButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.EditNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.EditNameLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.EditDescriptionTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.EditDescriptionLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.EditCommentTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.EditCommentControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.SaveEditButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.CancelEditButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.dxErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.xtraTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // ViewTabPage
            // 
            this.ViewTabPage.Controls.Add(this.ViewLayoutControl);
            this.ViewTabPage.Name = "ViewTabPage";
            // 
            // ViewLayoutControl
            // 
            this.ViewLayoutControl.Controls.Add(this.ViewNameLookUpEdit);
            this.ViewLayoutControl.Controls.Add(this.ViewDescriptionTextEdit);
            this.ViewLayoutControl.Controls.Add(this.ViewCommentTextEdit);
            this.ViewLayoutControl.Controls.Add(this.AddButton);
            this.ViewLayoutControl.Controls.Add(this.EditButton);
            this.ViewLayoutControl.Controls.Add(this.DeleteButton);
            this.ViewLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ViewLayoutControl.Name = "ViewLayoutControl";
            this.ViewLayoutControl.Root = this.layoutControlGroup3;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ViewNameLayoutControlItem,
            this.layoutControlItem8,
            this.ViewCommentLayoutControlItem,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(300, 98);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // AddTabPage
            // 
            this.AddTabPage.Controls.Add(this.AddLayoutControl);
            this.AddTabPage.Name = "AddTabPage";
            // 
            // AddLayoutControl
            // 
            this.AddLayoutControl.Controls.Add(this.AddNameTextEdit);
            this.AddLayoutControl.Controls.Add(this.AddDescriptionTextEdit);
            this.AddLayoutControl.Controls.Add(this.AddCommentTextEdit);
            this.AddLayoutControl.Controls.Add(this.SaveAddButton);
            this.AddLayoutControl.Controls.Add(this.CancelAddButton);
            this.AddLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AddLayoutControl.Name = "AddLayoutControl";
            this.AddLayoutControl.Root = this.layoutControlGroup1;
            // 
            // AddContentLayoutItem
            // 
            this.AddContentLayoutItem.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.AddNameLayoutControlItem,
            this.AddDescriptionLayoutControlItem,
            this.AddCommentControlItem});
            this.AddContentLayoutItem.Location = new System.Drawing.Point(0, 0);
            this.AddContentLayoutItem.Name = "AddContentLayoutItem";
            this.AddContentLayoutItem.Size = new System.Drawing.Size(300, 72);
            this.AddContentLayoutItem.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.AddContentLayoutItem,
            this.layoutControlItem4,
            this.layoutControlItem5});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(300, 98);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // EditTabPage
            // 
            this.EditTabPage.Controls.Add(this.EditLayoutControl);
            this.EditTabPage.Name = "EditTabPage";
            // 
            // EditLayoutControl
            // 
            this.EditLayoutControl.Controls.Add(this.EditNameTextEdit);
            this.EditLayoutControl.Controls.Add(this.EditDescriptionTextEdit);
            this.EditLayoutControl.Controls.Add(this.EditCommentTextEdit);
            this.EditLayoutControl.Controls.Add(this.SaveEditButton);
            this.EditLayoutControl.Controls.Add(this.CancelEditButton);
            this.EditLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EditLayoutControl.Name = "EditLayoutControl";
            this.EditLayoutControl.Root = this.layoutControlGroup2;
            // 
            // EditContentLayoutItem
            // 
            this.EditContentLayoutItem.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.EditNameLayoutControlItem,
            this.EditDescriptionLayoutControlItem,
            this.EditCommentControlItem});
            this.EditContentLayoutItem.Location = new System.Drawing.Point(0, 0);
            this.EditContentLayoutItem.Name = "EditContentLayoutItem";
            this.EditContentLayoutItem.Size = new System.Drawing.Size(300, 72);
            this.EditContentLayoutItem.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.EditContentLayoutItem,
            this.layoutControlItem6,
            this.layoutControlItem7});
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(300, 98);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // ViewNameLookUpEdit
            // 
            this.ViewNameLookUpEdit.Name = "ViewNameLookUpEdit";
            this.ViewNameLookUpEdit.Properties.DisplayMember = "Name";
            this.ViewNameLookUpEdit.EditValueChanged += new System.EventHandler(this.ViewNameLookUpEdit_EditValueChanged);
            // 
            // ViewNameLayoutControlItem
            // 
            this.ViewNameLayoutControlItem.Control = this.ViewNameLookUpEdit;
            this.ViewNameLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.ViewNameLayoutControlItem.Name = "ViewNameLayoutControlItem";
            this.ViewNameLayoutControlItem.Size = new System.Drawing.Size(300, 24);
            this.ViewNameLayoutControlItem.Text = LanguageStrings.Name;
            // 
            // ViewDescriptionTextEdit
            // 
            this.ViewDescriptionTextEdit.Name = "ViewDescriptionTextEdit";
            this.ViewDescriptionTextEdit.Properties.ReadOnly = true;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.ViewDescriptionTextEdit;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(300, 24);
            this.layoutControlItem8.Text = LanguageStrings.Description;
            // 
            // ViewCommentTextEdit
            // 
            this.ViewCommentTextEdit.Name = "ViewCommentTextEdit";
            this.ViewCommentTextEdit.Properties.ReadOnly = true;
            // 
            // ViewCommentLayoutControlItem
            // 
            this.ViewCommentLayoutControlItem.Control = this.ViewCommentTextEdit;
            this.ViewCommentLayoutControlItem.Location = new System.Drawing.Point(0, 48);
            this.ViewCommentLayoutControlItem.Name = "ViewCommentLayoutControlItem";
            this.ViewCommentLayoutControlItem.Size = new System.Drawing.Size(300, 24);
            this.ViewCommentLayoutControlItem.Text = "Comment";
            // 
            // AddButton
            // 
            this.AddButton.Name = "AddButton";
            this.AddButton.Text = "Add";
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.AddButton;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem1.TextVisible = false;
            // 
            // EditButton
            // 
            this.EditButton.Name = "EditButton";
            this.EditButton.Text = LanguageStrings.Edit;
            this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.EditButton;
            this.layoutControlItem2.Location = new System.Drawing.Point(100, 72);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem2.TextVisible = false;
            // 
            // DeleteButton
            // 
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Text = LanguageStrings.Delete;
            this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.DeleteButton;
            this.layoutControlItem3.Location = new System.Drawing.Point(200, 72);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem3.TextVisible = false;
            // 
            // AddNameTextEdit
            // 
            this.AddNameTextEdit.Name = "AddNameTextEdit";
            // 
            // AddNameLayoutControlItem
            // 
            this.AddNameLayoutControlItem.Control = this.AddNameTextEdit;
            this.AddNameLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.AddNameLayoutControlItem.Name = "AddNameLayoutControlItem";
            this.AddNameLayoutControlItem.Size = new System.Drawing.Size(300, 24);
            this.AddNameLayoutControlItem.Text = LanguageStrings.Name;
            // 
            // AddDescriptionTextEdit
            // 
            this.AddDescriptionTextEdit.Name = "AddDescriptionTextEdit";
            // 
            // AddDescriptionLayoutControlItem
            // 
            this.AddDescriptionLayoutControlItem.Control = this.AddDescriptionTextEdit;
            this.AddDescriptionLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.AddDescriptionLayoutControlItem.Name = "AddDescriptionLayoutControlItem";
            this.AddDescriptionLayoutControlItem.Size = new System.Drawing.Size(300, 24);
            this.AddDescriptionLayoutControlItem.Text = LanguageStrings.Description;
            // 
            // AddCommentTextEdit
            // 
            this.AddCommentTextEdit.Name = "AddCommentTextEdit";
            // 
            // AddCommentControlItem
            // 
            this.AddCommentControlItem.Control = this.AddCommentTextEdit;
            this.AddCommentControlItem.Location = new System.Drawing.Point(0, 48);
            this.AddCommentControlItem.Name = "AddCommentControlItem";
            this.AddCommentControlItem.Size = new System.Drawing.Size(300, 24);
            this.AddCommentControlItem.Text = "Comment";
            // 
            // SaveAddButton
            // 
            this.SaveAddButton.Name = "SaveAddButton";
            this.SaveAddButton.Text = LanguageStrings.OK;
            this.SaveAddButton.Click += new System.EventHandler(this.SaveAddButton_Click);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.SaveAddButton;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(150, 26);
            this.layoutControlItem4.TextVisible = false;
            // 
            // CancelAddButton
            // 
            this.CancelAddButton.Name = "CancelAddButton";
            this.CancelAddButton.Text = LanguageStrings.Cancel;
            this.CancelAddButton.Click += new System.EventHandler(this.CancelAddButton_Click);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.CancelAddButton;
            this.layoutControlItem5.Location = new System.Drawing.Point(150, 72);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(150, 26);
            this.layoutControlItem5.TextVisible = false;
            // 
            // EditNameTextEdit
            // 
            this.EditNameTextEdit.Name = "EditNameTextEdit";
            // 
            // EditNameLayoutControlItem
            // 
            this.EditNameLayoutControlItem.Control = this.EditNameTextEdit;
            this.EditNameLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.EditNameLayoutControlItem.Name = "EditNameLayoutControlItem";
            this.EditNameLayoutControlItem.Size = new System.Drawing.Size(300, 24);
            this.EditNameLayoutControlItem.Text = LanguageStrings.Name;
            // 
            // EditDescriptionTextEdit
            // 
            this.EditDescriptionTextEdit.Name = "EditDescriptionTextEdit";
            // 
            // EditDescriptionLayoutControlItem
            // 
            this.EditDescriptionLayoutControlItem.Control = this.EditDescriptionTextEdit;
            this.EditDescriptionLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.EditDescriptionLayoutControlItem.Name = "EditDescriptionLayoutControlItem";
            this.EditDescriptionLayoutControlItem.Size = new System.Drawing.Size(300, 24);
            this.EditDescriptionLayoutControlItem.Text = LanguageStrings.Description;
            // 
            // EditCommentTextEdit
            // 
            this.EditCommentTextEdit.Name = "EditCommentTextEdit";
            // 
            // EditCommentControlItem
            // 
            this.EditCommentControlItem.Control = this.EditCommentTextEdit;
            this.EditCommentControlItem.Location = new System.Drawing.Point(0, 48);
            this.EditCommentControlItem.Name = "EditCommentControlItem";
            this.EditCommentControlItem.Size = new System.Drawing.Size(300, 24);
            this.EditCommentControlItem.Text = "Comment";
            // 
            // SaveEditButton
            // 
            this.SaveEditButton.Name = "SaveEditButton";
            this.SaveEditButton.Text = LanguageStrings.OK;
            this.SaveEditButton.Click += new System.EventHandler(this.SaveEditButton_Click);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.SaveEditButton;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(150, 26);
            this.layoutControlItem6.TextVisible = false;
            // 
            // CancelEditButton
            // 
            this.CancelEditButton.Name = "CancelEditButton";
            this.CancelEditButton.Text = LanguageStrings.Cancel;
            this.CancelEditButton.Click += new System.EventHandler(this.CancelEditButton_Click);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.CancelEditButton;
            this.layoutControlItem7.Location = new System.Drawing.Point(150, 72);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(150, 26);
            this.layoutControlItem7.TextVisible = false;
            // 
            // xtraTabControl
            // 
            this.xtraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.ViewTabPage,
            this.AddTabPage,
            this.EditTabPage});
            // 
            // ProjectExplorerItem
            // 
            this.Controls.Add(this.xtraTabControl);
            this.Name = "ProjectExplorerItem";
            this.Size = new System.Drawing.Size(300, 124);
            this.xtraTabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Its tab headers are hidden, so SelectedTabPage set in code is the only way between view,
        /// add and edit.
        /// </summary>
        protected DevExpress.XtraTab.XtraTabControl xtraTabControl;
        protected DevExpress.XtraTab.XtraTabPage ViewTabPage;
        protected DevExpress.XtraLayout.LayoutControl ViewLayoutControl;
        protected DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        protected DevExpress.XtraTab.XtraTabPage AddTabPage;
        protected DevExpress.XtraLayout.LayoutControl AddLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        protected DevExpress.XtraLayout.LayoutControlGroup AddContentLayoutItem;
        protected DevExpress.XtraTab.XtraTabPage EditTabPage;
        protected DevExpress.XtraLayout.LayoutControl EditLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        protected DevExpress.XtraLayout.LayoutControlGroup EditContentLayoutItem;
        /// <summary>
        /// Shows items by their Name property; its EditValue is the item object itself.
        /// </summary>
        protected DevExpress.XtraEditors.LookUpEdit ViewNameLookUpEdit;
        protected DevExpress.XtraLayout.LayoutControlItem ViewNameLayoutControlItem;
        protected DevExpress.XtraEditors.TextEdit ViewDescriptionTextEdit;
        protected DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        protected DevExpress.XtraEditors.TextEdit ViewCommentTextEdit;
        protected DevExpress.XtraLayout.LayoutControlItem ViewCommentLayoutControlItem;
        protected DevExpress.XtraEditors.SimpleButton AddButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        protected DevExpress.XtraEditors.SimpleButton EditButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        protected DevExpress.XtraEditors.SimpleButton DeleteButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        protected DevExpress.XtraEditors.TextEdit AddNameTextEdit;
        protected DevExpress.XtraLayout.LayoutControlItem AddNameLayoutControlItem;
        protected DevExpress.XtraEditors.TextEdit AddDescriptionTextEdit;
        protected DevExpress.XtraLayout.LayoutControlItem AddDescriptionLayoutControlItem;
        protected DevExpress.XtraEditors.TextEdit AddCommentTextEdit;
        protected DevExpress.XtraLayout.LayoutControlItem AddCommentControlItem;
        protected DevExpress.XtraEditors.SimpleButton SaveAddButton;
        protected DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        protected DevExpress.XtraEditors.SimpleButton CancelAddButton;
        protected DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        protected DevExpress.XtraEditors.TextEdit EditNameTextEdit;
        protected DevExpress.XtraLayout.LayoutControlItem EditNameLayoutControlItem;
        protected DevExpress.XtraEditors.TextEdit EditDescriptionTextEdit;
        protected DevExpress.XtraLayout.LayoutControlItem EditDescriptionLayoutControlItem;
        protected DevExpress.XtraEditors.TextEdit EditCommentTextEdit;
        protected DevExpress.XtraLayout.LayoutControlItem EditCommentControlItem;
        protected DevExpress.XtraEditors.SimpleButton SaveEditButton;
        protected DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        protected DevExpress.XtraEditors.SimpleButton CancelEditButton;
        protected DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        /// <summary>
        /// HasName sets its error beside the name editor, and StartEditOrAdd clears it.
        /// </summary>
        protected DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider;
    }
}
