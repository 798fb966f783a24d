namespace Calsaria.Quantify.WinUI.Presentations.Forms
{
    partial class Registrations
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
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule2 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule3 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule4 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule5 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule6 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule7 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule8 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule9 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Registrations));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.RegisterSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.ExitSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.LanguageComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.PromotionCodeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.countryComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.PhoneTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.StateTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.AddressTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.CompanyNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.PasswordTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.TitleTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.LastNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.EmailTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.FirstNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.UserTypeRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.RegistrationLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.CountryLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.StateLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.AddressLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.CompanyNameLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.TitleLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.LastNameLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.FirstNameLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.PhoneLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.PromotionCodeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.PasswordLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.EmailAddressLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.LanguageLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LanguageComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PromotionCodeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.countryComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PhoneTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StateTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddressTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CompanyNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PasswordTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TitleTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LastNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmailTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FirstNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserTypeRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RegistrationLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CountryLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StateLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddressLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CompanyNameLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TitleLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LastNameLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FirstNameLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PhoneLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PromotionCodeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PasswordLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmailAddressLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LanguageLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.RegisterSimpleButton);
            this.layoutControl1.Controls.Add(this.ExitSimpleButton);
            this.layoutControl1.Controls.Add(this.LanguageComboBoxEdit);
            this.layoutControl1.Controls.Add(this.PromotionCodeTextEdit);
            this.layoutControl1.Controls.Add(this.countryComboBoxEdit);
            this.layoutControl1.Controls.Add(this.PhoneTextEdit);
            this.layoutControl1.Controls.Add(this.StateTextEdit);
            this.layoutControl1.Controls.Add(this.AddressTextEdit);
            this.layoutControl1.Controls.Add(this.CompanyNameTextEdit);
            this.layoutControl1.Controls.Add(this.PasswordTextEdit);
            this.layoutControl1.Controls.Add(this.TitleTextEdit);
            this.layoutControl1.Controls.Add(this.LastNameTextEdit);
            this.layoutControl1.Controls.Add(this.EmailTextEdit);
            this.layoutControl1.Controls.Add(this.FirstNameTextEdit);
            this.layoutControl1.Controls.Add(this.UserTypeRadioGroup);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsFocus.AllowFocusControlOnActivatedTabPage = true;
            this.layoutControl1.OptionsFocus.MoveFocusDirection = DevExpress.XtraLayout.MoveFocusDirection.DownThenAcross;
            this.layoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControl1.Root = this.RegistrationLayoutControlGroup;
            this.layoutControl1.Size = new System.Drawing.Size(667, 463);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // RegisterSimpleButton
            // 
            this.RegisterSimpleButton.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RegisterSimpleButton.Appearance.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.RegisterSimpleButton.Appearance.Options.UseFont = true;
            this.RegisterSimpleButton.Appearance.Options.UseForeColor = true;
            this.RegisterSimpleButton.Location = new System.Drawing.Point(349, 331);
            this.RegisterSimpleButton.Name = "RegisterSimpleButton";
            this.RegisterSimpleButton.Size = new System.Drawing.Size(262, 36);
            this.RegisterSimpleButton.StyleController = this.layoutControl1;
            this.RegisterSimpleButton.TabIndex = 13;
            this.RegisterSimpleButton.Text = "REGISTER";
            // 
            // ExitSimpleButton
            // 
            this.ExitSimpleButton.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExitSimpleButton.Appearance.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.ExitSimpleButton.Appearance.Options.UseFont = true;
            this.ExitSimpleButton.Appearance.Options.UseForeColor = true;
            this.ExitSimpleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ExitSimpleButton.Location = new System.Drawing.Point(510, 383);
            this.ExitSimpleButton.Name = "ExitSimpleButton";
            this.ExitSimpleButton.Size = new System.Drawing.Size(101, 36);
            this.ExitSimpleButton.StyleController = this.layoutControl1;
            this.ExitSimpleButton.TabIndex = 14;
            this.ExitSimpleButton.Text = "EXIT";
            this.ExitSimpleButton.Click += new System.EventHandler(this.ExitSimpleButton_Click);
            // 
            // LanguageComboBoxEdit
            // 
            this.LanguageComboBoxEdit.Location = new System.Drawing.Point(494, 121);
            this.LanguageComboBoxEdit.Name = "LanguageComboBoxEdit";
            this.LanguageComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.LanguageComboBoxEdit.Properties.Items.AddRange(new object[] {
            "Dansk",
            "Deutsch",
            "English",
            "Español",
            "Français",
            "Italiano",
            "Nederlands",
            "Norsk",
            "Portuguese",
            "Suomalainen",
            "Svensk"});
            this.LanguageComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.LanguageComboBoxEdit.Size = new System.Drawing.Size(117, 26);
            this.LanguageComboBoxEdit.StyleController = this.layoutControl1;
            this.LanguageComboBoxEdit.TabIndex = 9;
            this.LanguageComboBoxEdit.SelectedValueChanged += new System.EventHandler(this.LanguageComboBoxEdit_SelectedValueChanged);
            // 
            // PromotionCodeTextEdit
            // 
            this.PromotionCodeTextEdit.Location = new System.Drawing.Point(494, 247);
            this.PromotionCodeTextEdit.Name = "PromotionCodeTextEdit";
            this.PromotionCodeTextEdit.Properties.MaxLength = 99;
            this.PromotionCodeTextEdit.Size = new System.Drawing.Size(117, 26);
            this.PromotionCodeTextEdit.StyleController = this.layoutControl1;
            this.PromotionCodeTextEdit.TabIndex = 12;
            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.AnyOf;
            conditionValidationRule1.ErrorText = "The promotion code is not valid";
            this.dxValidationProvider1.SetValidationRule(this.PromotionCodeTextEdit, conditionValidationRule1);
            // 
            // countryComboBoxEdit
            // 
            this.countryComboBoxEdit.Location = new System.Drawing.Point(201, 383);
            this.countryComboBoxEdit.Name = "countryComboBoxEdit";
            this.countryComboBoxEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.countryComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.countryComboBoxEdit.Properties.Items.AddRange(new object[] {
            "Afghanestan",
            "Al Arabiyah as Suudiyah",
            "Al Bahrayn",
            "Al Imarat al Arabiyah al Muttahidah",
            "Al Jaza'ir",
            "Al Kuwayt",
            "Al Maghrib",
            "Al Urdun",
            "Al Yaman",
            "American Samoa",
            "Andorra",
            "Angola",
            "Anguilla",
            "Antarctica",
            "Antigua and Barbuda",
            "Aomen",
            "Aotearoa",
            "Argentina",
            "Aruba",
            "Aṣ-Ṣaḥrā’ al-Gharbīyah",
            "As-Sudan",
            "Australia",
            "Azarbaycan",
            "Bahamas",
            "Bangladesh",
            "Barbados",
            "Belau",
            "Belgique/Belgie",
            "Belize",
            "Benin",
            "Bermuda",
            "Bharat",
            "Bhutan",
            "Bod",
            "Bolivia",
            "Bosna i Hercegovina",
            "Botswana",
            "Brasil",
            "Bulgaria",
            "Burkina Faso",
            "Burundi",
            "Byelarus",
            "Cabo Verde",
            "Cameroon",
            "Canada",
            "Cayman Islands",
            "Ceska Republika",
            "Chile",
            "Choson",
            "Christmas Island",
            "Cocos (Keeling) Islands",
            "Colombia",
            "Comores",
            "Cook Islands",
            "Costa Rica",
            "Cote d'Ivoire",
            "Crna Gora",
            "Cuba",
            "Danmark",
            "Dawlat Qatar",
            "Deutschland",
            "Dhivehi Raajje",
            "Djibouti",
            "Dominica",
            "Dominicana, Republica",
            "Ecuador",
            "Eesti Vabariik",
            "Éire",
            "El Salvador",
            "Ellas or Ellada",
            "España",
            "Estados Unidos Mexicanos",
            "Fiji",
            "Filastin",
            "Foroyar",
            "France",
            "Gabon",
            "Ghana",
            "Gibraltar",
            "Great Britain",
            "Grenada",
            "Guadeloupe",
            "Guam",
            "Guatemala",
            "Guinea Ecuatorial",
            "Guine-Bissau",
            "Guinee",
            "Guyana",
            "Guyane",
            "Hagere Ertra",
            "Haiti",
            "Han-guk",
            "Hayastan",
            "Honduras",
            "Hrvatska",
            "Ile de la Réunion",
            "Indonesia",
            "Iran",
            "Iraq",
            "Islas Malvinas",
            "Italia",
            "Ityop'iya",
            "Jamaica",
            "Jamhuri ya Muungano wa Tanzania",
            "Jumhurii Tojikiston",
            "Kalaallit Nunaat",
            "Kampuchea",
            "Kenya",
            "Kibris, Kypros",
            "Kiribati, Kiribas",
            "Kosovo",
            "Kyrgyz Respublikasy",
            "Lao",
            "Latvija",
            "Lesotho",
            "Liberia",
            "Libiyah",
            "Liechtenstein",
            "Lietuva",
            "Lubnan",
            "Luxembourg, Letzebuerg",
            "Lyoveldio Island",
            "Madagascar",
            "Magyarorszag",
            "Makedonija",
            "Malawi",
            "Malaysia",
            "Mali",
            "Malta",
            "Marshall Islands",
            "Martinique",
            "Mauritius",
            "Mayotte",
            "Micronesia",
            "Misr",
            "Mocambique",
            "Moldova",
            "Monaco",
            "Mongol Uls",
            "Montserrat",
            "Muritaniyah",
            "Myanma Naingngandaw",
            "Namibia",
            "Nauru",
            "Nederland/Holland",
            "Nederlandse Antillen",
            "Negara Brunei Darussalam",
            "Nepal",
            "Nicaragua",
            "Niger",
            "Nigeria",
            "Nippon",
            "Niue",
            "Norge",
            "Northern Mariana Islands",
            "Nouvelle-Calédonie",
            "Pakistan",
            "Panama",
            "Papua Niu Gini",
            "Paraguay",
            "Peru",
            "Pilipinas",
            "Pitcairn Island",
            "Polska",
            "Polynésie Française",
            "Portugal",
            "Prathet Thai",
            "Puerto Rico",
            "Qazaqstan",
            "Republica Oriental del Uruguay",
            "Republique Centrafricaine",
            "République Démocratique du Congo",
            "République du Congo",
            "Republique Togolaise",
            "Romania",
            "Rossiya",
            "Rwanda",
            "Saint Lucia",
            "Sak'art'velo",
            "Saltanat Uman",
            "Samoa",
            "San Marino",
            "Sao Tome e Principe",
            "Schweiz (German)",
            "Senegal",
            "Seychelles",
            "Shqiperia",
            "Sierra Leone",
            "Singapore",
            "Slovenija",
            "Slovensko",
            "Solomon Islands",
            "Somalia",
            "South Africa",
            "South Sudan",
            "Srbija",
            "Sri Lanka",
            "Status Civitatis Vaticanæ",
            "Status Civitatis Vaticanæ",
            "Suisse (French)",
            "Suomen Tasavalta",
            "Suriname",
            "Suriyah",
            "Sverige",
            "Svizzera (Italian)",
            "Swaziland",
            "T'ai-wan",
            "Tchad",
            "Terres Australes et Antarctiques Françaises",
            "The Gambia",
            "Timor",
            "Timor",
            "Tokelau",
            "Tonga",
            "Trinidad, Tobago",
            "Tunis",
            "Turkiye",
            "Turkmenistan",
            "Turks and Caicos Islands",
            "Tuvalu",
            "Uganda",
            "Ukrayina",
            "United Kingdom",
            "United States",
            "Uzbekiston Respublikasi",
            "Vanuatu",
            "Venezuela",
            "Viet Nam",
            "Virgin Islands",
            "Wallis et Futuna",
            "Xianggang",
            "Yisra'el",
            "Zambia",
            "Zhong Guo",
            "Zimbabwe",
            "Österreich"});
            this.countryComboBoxEdit.Size = new System.Drawing.Size(108, 26);
            this.countryComboBoxEdit.StyleController = this.layoutControl1;
            this.countryComboBoxEdit.TabIndex = 7;
            conditionValidationRule2.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule2.ErrorText = " ";
            conditionValidationRule2.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
            this.dxValidationProvider1.SetValidationRule(this.countryComboBoxEdit, conditionValidationRule2);
            // 
            // PhoneTextEdit
            // 
            this.PhoneTextEdit.Location = new System.Drawing.Point(494, 289);
            this.PhoneTextEdit.Name = "PhoneTextEdit";
            this.PhoneTextEdit.Properties.Mask.EditMask = "f0";
            this.PhoneTextEdit.Properties.Mask.IgnoreMaskBlank = false;
            this.PhoneTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.PhoneTextEdit.Size = new System.Drawing.Size(117, 26);
            this.PhoneTextEdit.StyleController = this.layoutControl1;
            this.PhoneTextEdit.TabIndex = 8;
            conditionValidationRule3.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule3.ErrorText = " ";
            conditionValidationRule3.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
            this.dxValidationProvider1.SetValidationRule(this.PhoneTextEdit, conditionValidationRule3);
            // 
            // StateTextEdit
            // 
            this.StateTextEdit.Location = new System.Drawing.Point(201, 331);
            this.StateTextEdit.Name = "StateTextEdit";
            this.StateTextEdit.Properties.MaxLength = 99;
            this.StateTextEdit.Size = new System.Drawing.Size(108, 26);
            this.StateTextEdit.StyleController = this.layoutControl1;
            this.StateTextEdit.TabIndex = 6;
            // 
            // AddressTextEdit
            // 
            this.AddressTextEdit.Location = new System.Drawing.Point(201, 289);
            this.AddressTextEdit.Name = "AddressTextEdit";
            this.AddressTextEdit.Properties.Mask.IgnoreMaskBlank = false;
            this.AddressTextEdit.Properties.MaxLength = 99;
            this.AddressTextEdit.Size = new System.Drawing.Size(108, 26);
            this.AddressTextEdit.StyleController = this.layoutControl1;
            this.AddressTextEdit.TabIndex = 5;
            conditionValidationRule4.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule4.ErrorText = " ";
            conditionValidationRule4.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
            this.dxValidationProvider1.SetValidationRule(this.AddressTextEdit, conditionValidationRule4);
            // 
            // CompanyNameTextEdit
            // 
            this.CompanyNameTextEdit.Location = new System.Drawing.Point(201, 247);
            this.CompanyNameTextEdit.Name = "CompanyNameTextEdit";
            this.CompanyNameTextEdit.Properties.Mask.IgnoreMaskBlank = false;
            this.CompanyNameTextEdit.Properties.MaxLength = 99;
            this.CompanyNameTextEdit.Size = new System.Drawing.Size(108, 26);
            this.CompanyNameTextEdit.StyleController = this.layoutControl1;
            this.CompanyNameTextEdit.TabIndex = 4;
            conditionValidationRule5.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule5.ErrorText = " ";
            conditionValidationRule5.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
            this.dxValidationProvider1.SetValidationRule(this.CompanyNameTextEdit, conditionValidationRule5);
            // 
            // PasswordTextEdit
            // 
            this.PasswordTextEdit.Location = new System.Drawing.Point(494, 205);
            this.PasswordTextEdit.Name = "PasswordTextEdit";
            this.PasswordTextEdit.Properties.Mask.IgnoreMaskBlank = false;
            this.PasswordTextEdit.Properties.MaxLength = 99;
            this.PasswordTextEdit.Properties.PasswordChar = '*';
            this.PasswordTextEdit.Size = new System.Drawing.Size(117, 26);
            this.PasswordTextEdit.StyleController = this.layoutControl1;
            this.PasswordTextEdit.TabIndex = 11;
            conditionValidationRule6.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule6.ErrorText = " ";
            conditionValidationRule6.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
            this.dxValidationProvider1.SetValidationRule(this.PasswordTextEdit, conditionValidationRule6);
            // 
            // TitleTextEdit
            // 
            this.TitleTextEdit.Location = new System.Drawing.Point(201, 205);
            this.TitleTextEdit.Name = "TitleTextEdit";
            this.TitleTextEdit.Properties.Mask.IgnoreMaskBlank = false;
            this.TitleTextEdit.Properties.MaxLength = 99;
            this.TitleTextEdit.Size = new System.Drawing.Size(108, 26);
            this.TitleTextEdit.StyleController = this.layoutControl1;
            this.TitleTextEdit.TabIndex = 3;
            // 
            // LastNameTextEdit
            // 
            this.LastNameTextEdit.Location = new System.Drawing.Point(201, 163);
            this.LastNameTextEdit.Name = "LastNameTextEdit";
            this.LastNameTextEdit.Properties.Mask.IgnoreMaskBlank = false;
            this.LastNameTextEdit.Properties.MaxLength = 99;
            this.LastNameTextEdit.Size = new System.Drawing.Size(108, 26);
            this.LastNameTextEdit.StyleController = this.layoutControl1;
            this.LastNameTextEdit.TabIndex = 2;
            conditionValidationRule7.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule7.ErrorText = " ";
            conditionValidationRule7.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
            this.dxValidationProvider1.SetValidationRule(this.LastNameTextEdit, conditionValidationRule7);
            // 
            // EmailTextEdit
            // 
            this.EmailTextEdit.Location = new System.Drawing.Point(494, 163);
            this.EmailTextEdit.Name = "EmailTextEdit";
            this.EmailTextEdit.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Strong;
            this.EmailTextEdit.Properties.Mask.EditMask = "[_a-z0-9-]+(\\.[_a-z0-9-]+)*@[a-z0-9-]+(\\.[a-z0-9-]+)*(\\.[a-z]{2,4})";
            this.EmailTextEdit.Properties.Mask.IgnoreMaskBlank = false;
            this.EmailTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.EmailTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.EmailTextEdit.Size = new System.Drawing.Size(117, 26);
            this.EmailTextEdit.StyleController = this.layoutControl1;
            this.EmailTextEdit.TabIndex = 10;
            conditionValidationRule8.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule8.ErrorText = " ";
            conditionValidationRule8.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
            this.dxValidationProvider1.SetValidationRule(this.EmailTextEdit, conditionValidationRule8);
            // 
            // FirstNameTextEdit
            // 
            this.FirstNameTextEdit.Location = new System.Drawing.Point(201, 121);
            this.FirstNameTextEdit.Name = "FirstNameTextEdit";
            this.FirstNameTextEdit.Properties.Mask.IgnoreMaskBlank = false;
            this.FirstNameTextEdit.Properties.MaxLength = 99;
            this.FirstNameTextEdit.Size = new System.Drawing.Size(108, 26);
            this.FirstNameTextEdit.StyleController = this.layoutControl1;
            this.FirstNameTextEdit.TabIndex = 1;
            conditionValidationRule9.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule9.ErrorText = " ";
            conditionValidationRule9.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
            this.dxValidationProvider1.SetValidationRule(this.FirstNameTextEdit, conditionValidationRule9);
            // 
            // UserTypeRadioGroup
            // 
            this.UserTypeRadioGroup.Location = new System.Drawing.Point(201, 82);
            this.UserTypeRadioGroup.Name = "UserTypeRadioGroup";
            this.UserTypeRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Commercial"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Non-commercial research"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Private")});
            this.UserTypeRadioGroup.Size = new System.Drawing.Size(410, 29);
            this.UserTypeRadioGroup.StyleController = this.layoutControl1;
            this.UserTypeRadioGroup.TabIndex = 15;
            this.UserTypeRadioGroup.SelectedIndexChanged += new System.EventHandler(this.UserTypeRadioGroup_SelectedIndexChanged);
            this.UserTypeRadioGroup.EditValueChanged += new System.EventHandler(this.RadioGroup1_EditValueChanged);
            // 
            // RegistrationLayoutControlGroup
            // 
            this.RegistrationLayoutControlGroup.BackgroundImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("RegistrationLayoutControlGroup.BackgroundImageOptions.Image")));
            this.RegistrationLayoutControlGroup.BackgroundImageOptions.Layout = System.Windows.Forms.ImageLayout.None;
            this.RegistrationLayoutControlGroup.BackgroundImageOptions.Visible = true;
            this.RegistrationLayoutControlGroup.CustomizationFormText = "RegsitrationLayoutControlGroup";
            this.RegistrationLayoutControlGroup.DefaultLayoutType = DevExpress.XtraLayout.Utils.LayoutType.Vertical;
            this.RegistrationLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.RegistrationLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem2,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.emptySpaceItem4,
            this.emptySpaceItem5,
            this.CountryLayoutControlItem,
            this.StateLayoutControlItem,
            this.AddressLayoutControlItem,
            this.CompanyNameLayoutControlItem,
            this.TitleLayoutControlItem,
            this.LastNameLayoutControlItem,
            this.FirstNameLayoutControlItem,
            this.PhoneLayoutControlItem,
            this.PromotionCodeLayoutControlItem,
            this.PasswordLayoutControlItem,
            this.EmailAddressLayoutControlItem,
            this.LanguageLayoutControlItem,
            this.emptySpaceItem3,
            this.layoutControlItem1,
            this.emptySpaceItem1});
            this.RegistrationLayoutControlGroup.Name = "RegistrationLayoutControlGroup";
            this.RegistrationLayoutControlGroup.Size = new System.Drawing.Size(667, 463);
            this.RegistrationLayoutControlGroup.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(635, 64);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.ExitSimpleButton;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(474, 359);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 40, 8, 8);
            this.layoutControlItem2.Size = new System.Drawing.Size(161, 52);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.RegisterSimpleButton;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(313, 307);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 40, 8, 8);
            this.layoutControlItem3.Size = new System.Drawing.Size(322, 52);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.emptySpaceItem4.AppearanceItemCaption.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.emptySpaceItem4.AppearanceItemCaption.Options.UseFont = true;
            this.emptySpaceItem4.AppearanceItemCaption.Options.UseForeColor = true;
            this.emptySpaceItem4.CustomizationFormText = "Copyright © 2020 Contoso Vision Corporation";
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 411);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(635, 10);
            this.emptySpaceItem4.Text = "Copyright © 2020 Contoso Vision Corporation";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(142, 0);
            this.emptySpaceItem4.TextVisible = true;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.emptySpaceItem5.AppearanceItemCaption.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.emptySpaceItem5.AppearanceItemCaption.Options.UseFont = true;
            this.emptySpaceItem5.AppearanceItemCaption.Options.UseForeColor = true;
            this.emptySpaceItem5.CustomizationFormText = "All rights reserved";
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 421);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(635, 10);
            this.emptySpaceItem5.Text = "All rights reserved";
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(142, 0);
            this.emptySpaceItem5.TextVisible = true;
            // 
            // CountryLayoutControlItem
            // 
            this.CountryLayoutControlItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CountryLayoutControlItem.AppearanceItemCaption.ForeColor = System.Drawing.Color.White;
            this.CountryLayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
            this.CountryLayoutControlItem.AppearanceItemCaption.Options.UseForeColor = true;
            this.CountryLayoutControlItem.Control = this.countryComboBoxEdit;
            this.CountryLayoutControlItem.CustomizationFormText = "Country";
            this.CountryLayoutControlItem.Location = new System.Drawing.Point(0, 359);
            this.CountryLayoutControlItem.Name = "CountryLayoutControlItem";
            this.CountryLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(40, 20, 8, 8);
            this.CountryLayoutControlItem.Size = new System.Drawing.Size(313, 52);
            this.CountryLayoutControlItem.Text = "Country";
            this.CountryLayoutControlItem.TextSize = new System.Drawing.Size(142, 23);
            // 
            // StateLayoutControlItem
            // 
            this.StateLayoutControlItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StateLayoutControlItem.AppearanceItemCaption.ForeColor = System.Drawing.Color.White;
            this.StateLayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
            this.StateLayoutControlItem.AppearanceItemCaption.Options.UseForeColor = true;
            this.StateLayoutControlItem.Control = this.StateTextEdit;
            this.StateLayoutControlItem.CustomizationFormText = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.State;
            this.StateLayoutControlItem.Location = new System.Drawing.Point(0, 307);
            this.StateLayoutControlItem.Name = "StateLayoutControlItem";
            this.StateLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(40, 20, 8, 8);
            this.StateLayoutControlItem.Size = new System.Drawing.Size(313, 52);
            this.StateLayoutControlItem.Text = "State";
            this.StateLayoutControlItem.TextSize = new System.Drawing.Size(142, 23);
            // 
            // AddressLayoutControlItem
            // 
            this.AddressLayoutControlItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AddressLayoutControlItem.AppearanceItemCaption.ForeColor = System.Drawing.Color.White;
            this.AddressLayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
            this.AddressLayoutControlItem.AppearanceItemCaption.Options.UseForeColor = true;
            this.AddressLayoutControlItem.Control = this.AddressTextEdit;
            this.AddressLayoutControlItem.CustomizationFormText = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.Address;
            this.AddressLayoutControlItem.Location = new System.Drawing.Point(0, 265);
            this.AddressLayoutControlItem.Name = "AddressLayoutControlItem";
            this.AddressLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(40, 20, 8, 8);
            this.AddressLayoutControlItem.Size = new System.Drawing.Size(313, 42);
            this.AddressLayoutControlItem.Text = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.Address;
            this.AddressLayoutControlItem.TextSize = new System.Drawing.Size(142, 23);
            // 
            // CompanyNameLayoutControlItem
            // 
            this.CompanyNameLayoutControlItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CompanyNameLayoutControlItem.AppearanceItemCaption.ForeColor = System.Drawing.Color.White;
            this.CompanyNameLayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
            this.CompanyNameLayoutControlItem.AppearanceItemCaption.Options.UseForeColor = true;
            this.CompanyNameLayoutControlItem.Control = this.CompanyNameTextEdit;
            this.CompanyNameLayoutControlItem.CustomizationFormText = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.CompanyName;
            this.CompanyNameLayoutControlItem.Location = new System.Drawing.Point(0, 223);
            this.CompanyNameLayoutControlItem.Name = "CompanyNameLayoutControlItem";
            this.CompanyNameLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(40, 8, 8, 8);
            this.CompanyNameLayoutControlItem.Size = new System.Drawing.Size(301, 42);
            this.CompanyNameLayoutControlItem.Text = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.CompanyName;
            this.CompanyNameLayoutControlItem.TextSize = new System.Drawing.Size(142, 23);
            // 
            // TitleLayoutControlItem
            // 
            this.TitleLayoutControlItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TitleLayoutControlItem.AppearanceItemCaption.ForeColor = System.Drawing.Color.White;
            this.TitleLayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
            this.TitleLayoutControlItem.AppearanceItemCaption.Options.UseForeColor = true;
            this.TitleLayoutControlItem.Control = this.TitleTextEdit;
            this.TitleLayoutControlItem.CustomizationFormText = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.Title;
            this.TitleLayoutControlItem.Location = new System.Drawing.Point(0, 181);
            this.TitleLayoutControlItem.Name = "TitleLayoutControlItem";
            this.TitleLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(40, 20, 8, 8);
            this.TitleLayoutControlItem.Size = new System.Drawing.Size(313, 42);
            this.TitleLayoutControlItem.Text = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.Title;
            this.TitleLayoutControlItem.TextSize = new System.Drawing.Size(142, 23);
            // 
            // LastNameLayoutControlItem
            // 
            this.LastNameLayoutControlItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LastNameLayoutControlItem.AppearanceItemCaption.ForeColor = System.Drawing.Color.White;
            this.LastNameLayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
            this.LastNameLayoutControlItem.AppearanceItemCaption.Options.UseForeColor = true;
            this.LastNameLayoutControlItem.Control = this.LastNameTextEdit;
            this.LastNameLayoutControlItem.CustomizationFormText = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.LastName;
            this.LastNameLayoutControlItem.Location = new System.Drawing.Point(0, 139);
            this.LastNameLayoutControlItem.Name = "LastNameLayoutControlItem";
            this.LastNameLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(40, 20, 8, 8);
            this.LastNameLayoutControlItem.Size = new System.Drawing.Size(313, 42);
            this.LastNameLayoutControlItem.Text = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.LastName;
            this.LastNameLayoutControlItem.TextSize = new System.Drawing.Size(142, 23);
            // 
            // FirstNameLayoutControlItem
            // 
            this.FirstNameLayoutControlItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FirstNameLayoutControlItem.AppearanceItemCaption.ForeColor = System.Drawing.Color.White;
            this.FirstNameLayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
            this.FirstNameLayoutControlItem.AppearanceItemCaption.Options.UseForeColor = true;
            this.FirstNameLayoutControlItem.Control = this.FirstNameTextEdit;
            this.FirstNameLayoutControlItem.CustomizationFormText = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.FirstName;
            this.FirstNameLayoutControlItem.Location = new System.Drawing.Point(0, 97);
            this.FirstNameLayoutControlItem.Name = "FirstNameLayoutControlItem";
            this.FirstNameLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(40, 20, 8, 8);
            this.FirstNameLayoutControlItem.Size = new System.Drawing.Size(313, 42);
            this.FirstNameLayoutControlItem.Text = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.FirstName;
            this.FirstNameLayoutControlItem.TextSize = new System.Drawing.Size(142, 23);
            // 
            // PhoneLayoutControlItem
            // 
            this.PhoneLayoutControlItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PhoneLayoutControlItem.AppearanceItemCaption.ForeColor = System.Drawing.Color.White;
            this.PhoneLayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
            this.PhoneLayoutControlItem.AppearanceItemCaption.Options.UseForeColor = true;
            this.PhoneLayoutControlItem.Control = this.PhoneTextEdit;
            this.PhoneLayoutControlItem.CustomizationFormText = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.Phone;
            this.PhoneLayoutControlItem.Location = new System.Drawing.Point(313, 265);
            this.PhoneLayoutControlItem.Name = "PhoneLayoutControlItem";
            this.PhoneLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 40, 8, 8);
            this.PhoneLayoutControlItem.Size = new System.Drawing.Size(322, 42);
            this.PhoneLayoutControlItem.Text = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.Phone;
            this.PhoneLayoutControlItem.TextSize = new System.Drawing.Size(142, 23);
            // 
            // PromotionCodeLayoutControlItem
            // 
            this.PromotionCodeLayoutControlItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PromotionCodeLayoutControlItem.AppearanceItemCaption.ForeColor = System.Drawing.Color.White;
            this.PromotionCodeLayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
            this.PromotionCodeLayoutControlItem.AppearanceItemCaption.Options.UseForeColor = true;
            this.PromotionCodeLayoutControlItem.Control = this.PromotionCodeTextEdit;
            this.PromotionCodeLayoutControlItem.CustomizationFormText = "Promotion Code";
            this.PromotionCodeLayoutControlItem.Location = new System.Drawing.Point(313, 223);
            this.PromotionCodeLayoutControlItem.Name = "PromotionCodeLayoutControlItem";
            this.PromotionCodeLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 40, 8, 8);
            this.PromotionCodeLayoutControlItem.Size = new System.Drawing.Size(322, 42);
            this.PromotionCodeLayoutControlItem.Text = "Promotion Code";
            this.PromotionCodeLayoutControlItem.TextSize = new System.Drawing.Size(142, 23);
            this.PromotionCodeLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // PasswordLayoutControlItem
            // 
            this.PasswordLayoutControlItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PasswordLayoutControlItem.AppearanceItemCaption.ForeColor = System.Drawing.Color.White;
            this.PasswordLayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
            this.PasswordLayoutControlItem.AppearanceItemCaption.Options.UseForeColor = true;
            this.PasswordLayoutControlItem.Control = this.PasswordTextEdit;
            this.PasswordLayoutControlItem.CustomizationFormText = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.Password;
            this.PasswordLayoutControlItem.Location = new System.Drawing.Point(313, 181);
            this.PasswordLayoutControlItem.Name = "PasswordLayoutControlItem";
            this.PasswordLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 40, 8, 8);
            this.PasswordLayoutControlItem.Size = new System.Drawing.Size(322, 42);
            this.PasswordLayoutControlItem.Text = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.Password;
            this.PasswordLayoutControlItem.TextSize = new System.Drawing.Size(142, 23);
            // 
            // EmailAddressLayoutControlItem
            // 
            this.EmailAddressLayoutControlItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EmailAddressLayoutControlItem.AppearanceItemCaption.ForeColor = System.Drawing.Color.White;
            this.EmailAddressLayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
            this.EmailAddressLayoutControlItem.AppearanceItemCaption.Options.UseForeColor = true;
            this.EmailAddressLayoutControlItem.Control = this.EmailTextEdit;
            this.EmailAddressLayoutControlItem.CustomizationFormText = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.EMailAddress;
            this.EmailAddressLayoutControlItem.Location = new System.Drawing.Point(313, 139);
            this.EmailAddressLayoutControlItem.Name = "EmailAddressLayoutControlItem";
            this.EmailAddressLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 40, 8, 8);
            this.EmailAddressLayoutControlItem.Size = new System.Drawing.Size(322, 42);
            this.EmailAddressLayoutControlItem.Text = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.EMailAddress;
            this.EmailAddressLayoutControlItem.TextSize = new System.Drawing.Size(142, 23);
            // 
            // LanguageLayoutControlItem
            // 
            this.LanguageLayoutControlItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LanguageLayoutControlItem.AppearanceItemCaption.ForeColor = System.Drawing.Color.White;
            this.LanguageLayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
            this.LanguageLayoutControlItem.AppearanceItemCaption.Options.UseForeColor = true;
            this.LanguageLayoutControlItem.Control = this.LanguageComboBoxEdit;
            this.LanguageLayoutControlItem.CustomizationFormText = "Language";
            this.LanguageLayoutControlItem.Location = new System.Drawing.Point(313, 97);
            this.LanguageLayoutControlItem.Name = "LanguageLayoutControlItem";
            this.LanguageLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 40, 8, 8);
            this.LanguageLayoutControlItem.Size = new System.Drawing.Size(322, 42);
            this.LanguageLayoutControlItem.Text = "Language";
            this.LanguageLayoutControlItem.TextSize = new System.Drawing.Size(142, 23);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(313, 359);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(161, 52);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 9.75F);
            this.layoutControlItem1.AppearanceItemCaption.ForeColor = System.Drawing.Color.White;
            this.layoutControlItem1.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem1.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem1.Control = this.UserTypeRadioGroup;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 64);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(40, 40, 2, 2);
            this.layoutControlItem1.Size = new System.Drawing.Size(635, 33);
            this.layoutControlItem1.Text = "User type";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(142, 23);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(301, 223);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(12, 42);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // dxValidationProvider1
            // 
            this.dxValidationProvider1.ValidateHiddenControls = false;
            // 
            // Registrations
            // 
            this.AcceptButton = this.RegisterSimpleButton;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ExitSimpleButton;
            this.ClientSize = new System.Drawing.Size(667, 463);
            this.Controls.Add(this.layoutControl1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Registrations";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Registration";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Registrations_FormClosed);
            this.Load += new System.EventHandler(this.Registrations_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LanguageComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PromotionCodeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.countryComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PhoneTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StateTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddressTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CompanyNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PasswordTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TitleTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LastNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmailTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FirstNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserTypeRadioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RegistrationLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CountryLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StateLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddressLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CompanyNameLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TitleLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LastNameLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FirstNameLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PhoneLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PromotionCodeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PasswordLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmailAddressLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LanguageLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup RegistrationLayoutControlGroup;
        private DevExpress.XtraEditors.TextEdit EmailTextEdit;
        private DevExpress.XtraEditors.TextEdit FirstNameTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem EmailAddressLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem FirstNameLayoutControlItem;
        private DevExpress.XtraEditors.TextEdit CompanyNameTextEdit;
        private DevExpress.XtraEditors.TextEdit PasswordTextEdit;
        private DevExpress.XtraEditors.TextEdit TitleTextEdit;
        private DevExpress.XtraEditors.TextEdit LastNameTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem LastNameLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem TitleLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem PasswordLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem CompanyNameLayoutControlItem;
        private DevExpress.XtraEditors.TextEdit PhoneTextEdit;
        private DevExpress.XtraEditors.TextEdit StateTextEdit;
        private DevExpress.XtraEditors.TextEdit AddressTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem AddressLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem StateLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem PhoneLayoutControlItem;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
        private DevExpress.XtraEditors.ComboBoxEdit countryComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem CountryLayoutControlItem;
        private DevExpress.XtraEditors.TextEdit PromotionCodeTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem PromotionCodeLayoutControlItem;
        private DevExpress.XtraEditors.ComboBoxEdit LanguageComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem LanguageLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.SimpleButton RegisterSimpleButton;
        private DevExpress.XtraEditors.SimpleButton ExitSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraEditors.RadioGroup UserTypeRadioGroup;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
