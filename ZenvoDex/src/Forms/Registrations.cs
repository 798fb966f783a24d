/*
 * A borderless registration dialog that picks its display language on load from the current UI
 * culture and re-translates its captions whenever the language combo changes. It also shows or
 * hides the company field by user type, and its result is OK only if the registered flag is set
 * when it closes. SetLanguage fills the combo, and the combo's change handler sets the thread UI
 * culture before UpdateFormLanguage reads the localized strings.
 */
using Calsaria.QuantifyImage;
using Calsaria.Quantify.WinUI.Properties;
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Calsaria.Quantify.WinUI.Presentations.Forms
{
    public partial class Registrations : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Only this flag decides whether closing reports OK; otherwise the form always reports
        /// Cancel.
        /// </summary>
        private bool registered = false;
        public Registrations()
        {
            InitializeComponent();

        }

        private void ExitSimpleButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void Registrations_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Overwrites whatever result the buttons set, so the flag alone controls what the
            // caller receives.
            DialogResult = DialogResult.Cancel;
            if (registered)
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void Registrations_Load(object sender, EventArgs e)
        {
            SetLanguage();

        }

        void SetLanguage()
        {
            // The text after the last space is dropped, so "English (United States)" becomes
            // "English". A native name with no space is kept whole.
            string lang = CultureInfo.CurrentUICulture.NativeName;

            if (lang.LastIndexOf(" ") > -1)
            {
                lang = lang.Substring(0, lang.LastIndexOf(" "));
            }

            LanguageComboBoxEdit.Properties.BeginUpdate();
            // Any name that is not among the combo's items falls back to "English".
            if (!LanguageComboBoxEdit.Properties.Items.Contains(lang))
                LanguageComboBoxEdit.EditValue = "English";
            else
                LanguageComboBoxEdit.EditValue = lang;
            LanguageComboBoxEdit.Properties.EndUpdate();
        }

        private void LanguageComboBoxEdit_SelectedValueChanged(object sender, EventArgs e)
        {
            // The culture is switched first so that the LanguageStrings lookups in
            // UpdateFormLanguage resolve in the chosen language.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(QuantifyWindowHelper.GetLanguageTwoLetters(LanguageComboBoxEdit.EditValue.ToString()));
            UpdateFormLanguage(LanguageComboBoxEdit.EditValue.ToString());
        }

        private void UpdateFormLanguage(string lang)
        {
            EmailAddressLayoutControlItem.Text = LanguageStrings.EMailAddress;
            PasswordLayoutControlItem.Text = LanguageStrings.Password;
            FirstNameLayoutControlItem.Text = LanguageStrings.FirstName;
            LastNameLayoutControlItem.Text = LanguageStrings.LastName;
            TitleLayoutControlItem.Text = LanguageStrings.Title;
            CompanyNameLayoutControlItem.Text = LanguageStrings.CompanyName;
            AddressLayoutControlItem.Text = LanguageStrings.Address;
            StateLayoutControlItem.Text = LanguageStrings.State;
            CountryLayoutControlItem.Text = LanguageStrings.Country;
            PhoneLayoutControlItem.Text = LanguageStrings.Phone;
            PromotionCodeLayoutControlItem.Text = LanguageStrings.PromotionCode;
            LanguageLayoutControlItem.Text = LanguageStrings.Language;
            RegisterSimpleButton.Text = LanguageStrings.Register;
            ExitSimpleButton.Text = LanguageStrings.Exit;
            Text = LanguageStrings.Registration;
        }


        private void RadioGroup1_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void UserTypeRadioGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 or 1 shows the company field, while index 2 or no selection (-1) hides it.
            // The validation provider skips hidden controls, so a hidden company field is not
            // required.
            switch (UserTypeRadioGroup.SelectedIndex)
            {
                case 0:
                    CompanyNameLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    break;
                case 1:
                    CompanyNameLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    break;
                case 2:
                    CompanyNameLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    break;
                default:
                    CompanyNameLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    break;
            }
        }
    }
}
