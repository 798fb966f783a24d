/*
 * Lets the user pick which image extensions are associated with the application, and whether this
 * dialog should be shown again. On load, the list is filled from
 * FileAssociationManager.ImageExtensionList, with each entry checked if it is currently
 * associated. The show checkbox is read from the database settings. OK writes the checked entries
 * back as the new associated list and then closes. The show setting is saved in FormClosing, so it
 * is stored on Cancel as well as on OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Calsaria.Quantify.WinUI.Presentations.PresentationHelpers;

namespace Calsaria.Quantify.WinUI.Presentations.Forms
{
    public partial class FileAssociationForm : DevExpress.XtraEditors.XtraForm
    {
        public FileAssociationForm()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the controls it sets texts on are created
            // there.
            Globalisation();
        }

        #region GUI METHODS

        private void Globalisation()
        {
            Text = Properties.LanguageStrings.FileAssociationFormDialogTitle;
            selectAllButton.Text = Properties.LanguageStrings.SelectAll;
            ClearButton.Text = Properties.LanguageStrings.ClearButton;
            cancelButton.Text = Properties.LanguageStrings.Cancel;
            showCheckBox.Text = Properties.LanguageStrings.ShowCheckBox;
            okButton.Text = Properties.LanguageStrings.OK;
            cancelButton.Text = Properties.LanguageStrings.Cancel;
        }

        private void FileAssociationForm_Load(object sender, EventArgs e)
        {
            foreach (string extension in FileAssociationManager.ImageExtensionList)
            {
                this.fileExtCheckedListBox.Items.Add(extension);

                // Items.Count - 1 is the index of the entry just added, so each extension gets its
                // checked state right after it is inserted.
                this.fileExtCheckedListBox.SetItemChecked(this.fileExtCheckedListBox.Items.Count - 1,
                    FileAssociationManager.IsAssociatedExtension(extension));
            }

            showCheckBox.Checked = Application.DatabaseSettings.GetShowFileAssociationDialog();
        }

        private void FileAssociationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            UpdateShowFileAssociacionDialogParameter();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            UpdateFilesAssociation();

            // DialogResult is set before Close so the caller sees OK rather than the default
            // result.
            this.DialogResult = DialogResult.OK;

            this.Close();
        }

        private void selectAllButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.fileExtCheckedListBox.Items.Count; i++)
                this.fileExtCheckedListBox.SetItemChecked(i, true);
        }

        private void clearButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.fileExtCheckedListBox.Items.Count; i++)
                this.fileExtCheckedListBox.SetItemChecked(i, false);
        }

        #endregion

        #region GUI UPDATE METHODS

        private void UpdateFilesAssociation()
        {
            List<string> newAssociatedExtensionList = new List<string>();

            foreach (var item in fileExtCheckedListBox.CheckedItems)
            {
                newAssociatedExtensionList.Add(item.ToString());
            }

            // Replaces the whole list with the checked entries; if none are checked, an empty list
            // is assigned.
            FileAssociationManager.AssociatedExtensionList = newAssociatedExtensionList;
        }

        private void UpdateShowFileAssociacionDialogParameter()
        {
            Application.DatabaseSettings.SetShowFileAssociationDialog(this.showCheckBox.Checked);
        }

        #endregion
    }
}
