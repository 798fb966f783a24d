// Stand-in for the DevExpress.XtraEditors editors (BaseEdit and its descendants), each built on the closest Windows Forms control; written from its callers in ZenvoDex.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A component that gives editors a common look (the layout control).</summary>
    public interface IStyleController
    {
    }

    /// <summary>
    /// An editor: a container holding a Windows Forms control. EditValue is the edited value; a
    /// change, by code or by the user, raises EditValueChanged and the Properties' EditValueChanged.
    /// </summary>
    [DefaultEvent("EditValueChanged")]
    public class BaseEdit : Control
    {
        readonly RepositoryItem m_properties;
        object m_editValue;
        bool m_updating;
        Control m_inner;

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        internal BaseEdit(RepositoryItem properties)
        {
            m_properties = properties;
            m_properties.PropertiesChanged += delegate { RefreshProperties(); };
            m_properties.Appearance.Changed += delegate { m_properties.Appearance.ApplyTo(m_inner); };
            Size = new Size(100, 20);
        }

        public RepositoryItem Properties => m_properties;
        public IDXMenuManager MenuManager { get; set; }
        /// <summary>
        /// MenuManager and StyleController are only stored, and nothing in this stub reads them, so
        /// a style controller gives the editor no look, unlike DevExpress.
        /// </summary>
        public IStyleController StyleController { get; set; }
        /// <summary>
        /// ErrorText is only stored, so setting it shows no error icon inside the editor the way
        /// DevExpress does.
        /// </summary>
        public string ErrorText { get; set; } = "";
        public bool IsModified { get; set; }
        protected Control InnerControl => m_inner;
        protected bool Updating => m_updating;

        [Bindable(true)]
        public virtual object EditValue
        {
            get { return m_editValue; }
            set { SetEditValue(value, false); }
        }

        public override string Text
        {
            get { return m_properties.GetDisplayText(EditValue); }
            set { EditValue = value; }
        }

        /// <summary>The value after the editor's own conversion (a spin edit holds decimals).</summary>
        protected virtual object ConvertEditValue(object value)
        {
            return value;
        }

        /// <summary>The editor's starting value, taken without events.</summary>
        protected void InitEditValue(object value)
        {
            m_editValue = ConvertEditValue(value);
            UpdateInner();
        }

        /// <summary>Set for in-place editors until their first value (or their window) arrives.</summary>
        internal bool TakesInitialValue;

        protected void SetEditValue(object value, bool byUser)
        {
            value = ConvertEditValue(value);
            if (Equals(m_editValue, value))
                return;
            if (TakesInitialValue && !byUser)
            {
                TakesInitialValue = false;
                m_editValue = value;
                UpdateInner();
                return;
            }
            TakesInitialValue = false;
            ChangingEventArgs e = new ChangingEventArgs(m_editValue, value);
            m_properties.RaiseEditValueChanging(this, e);
            EditValueChanging?.Invoke(this, e);
            if (e.Cancel)
            {
                UpdateInner();
                return;
            }
            m_editValue = e.NewValue;
            if (byUser)
                IsModified = true;
            UpdateInner();
            OnEditValueChanged();
        }

        protected virtual void OnEditValueChanged()
        {
            // Data bindings on Text learn of the change through TextChanged.
            OnTextChanged(EventArgs.Empty);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            m_properties.RaiseEditValueChanged(this);
        }

        /// <summary>Places the Windows Forms control that does the editing.</summary>
        protected void SetInnerControl(Control inner)
        {
            m_inner = inner;
            inner.Dock = DockStyle.Fill;
            // Keys typed into the inner control are the editor's keys.
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
            Controls.Add(inner);
            m_properties.Appearance.ApplyTo(inner);
        }

        void UpdateInner()
        {
            if (m_inner == null)
                return;
            m_updating = true;
            try
            {
                ShowEditValue();
            }
            finally
            {
                m_updating = false;
            }
        }

        /// <summary>Shows EditValue in the inner control.</summary>
        protected virtual void ShowEditValue() { }

        /// <summary>Takes over changed Properties.</summary>
        protected virtual void RefreshProperties()
        {
            UpdateInner();
        }

        /// <summary>Called by the inner control when the user changed the value.</summary>
        protected void OnUserValue(object value)
        {
            if (!m_updating)
                SetEditValue(value, true);
        }

        /// <summary>Raises Validating and Validated; false when a handler cancels.</summary>
        public virtual bool DoValidate()
        {
            CancelEventArgs e = new CancelEventArgs();
            OnValidating(e);
            if (e.Cancel)
                return false;
            OnValidated(EventArgs.Empty);
            IsModified = false;
            return true;
        }

        public void SelectAll()
        {
            (m_inner as TextBoxBase)?.SelectAll();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            TakesInitialValue = false;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            m_inner?.Focus();
        }
    }

    public class TextEdit : BaseEdit
    {
        readonly TextBox m_textBox;

        public TextEdit() : this(new RepositoryItemTextEdit()) { }

        internal TextEdit(RepositoryItemTextEdit properties) : base(properties)
        {
            m_textBox = CreateTextBox();
            m_textBox.TextChanged += delegate { OnUserValue(m_textBox.Text); };
            m_textBox.KeyPress += TextBox_KeyPress;
            m_textBox.Validating += TextBox_Validating;
            SetInnerControl(m_textBox);
            RefreshProperties();
        }

        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;

        protected virtual TextBox CreateTextBox()
        {
            return new TextBox();
        }

        protected override void ShowEditValue()
        {
            m_textBox.Text = Convert.ToString(EditValue, CultureInfo.CurrentCulture);
        }

        protected override void RefreshProperties()
        {
            m_textBox.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
            m_textBox.PasswordChar = Properties.PasswordChar;
            m_textBox.ReadOnly = Properties.ReadOnly;
            base.RefreshProperties();
        }

        /// <summary>
        /// A numeric mask here only drops typed characters other than digits, signs and separators,
        /// and does not format the text while typing as a DevExpress numeric mask does.
        /// </summary>
        void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A numeric mask takes only digits, signs and separators.
            if (Properties.Mask.MaskType == MaskType.Numeric && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)
                && "-+.,".IndexOf(e.KeyChar) < 0)
                e.Handled = true;
        }

        void TextBox_Validating(object sender, CancelEventArgs e)
        {
            if (!Properties.Mask.IsMatch(m_textBox.Text))
            {
                ErrorText = "Invalid value";
                e.Cancel = true;
            }
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() : this(new RepositoryItemMemoEdit()) { }
        internal MemoEdit(RepositoryItemMemoEdit properties) : base(properties) { }

        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;

        protected override TextBox CreateTextBox()
        {
            return new TextBox { Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical };
        }
    }

    /// <summary>A number editor on a NumericUpDown; EditValue is a decimal.</summary>
    public class SpinEdit : BaseEdit
    {
        readonly NumericUpDown m_upDown = new NumericUpDown();

        public SpinEdit() : this(new RepositoryItemSpinEdit()) { }

        internal SpinEdit(RepositoryItemSpinEdit properties) : base(properties)
        {
            m_upDown.ValueChanged += delegate { OnUserValue(m_upDown.Value); };
            SetInnerControl(m_upDown);
            RefreshProperties();
            InitEditValue(0m);
        }

        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;

        public decimal Value
        {
            get { return (decimal)ConvertEditValue(EditValue); }
            set { EditValue = value; }
        }

        protected override object ConvertEditValue(object value)
        {
            decimal d = 0m;
            if (value != null && value != DBNull.Value && !(value is string && ((string)value).Length == 0))
                d = Convert.ToDecimal(value, CultureInfo.CurrentCulture);
            return Properties.Fit(d);
        }

        protected override void RefreshProperties()
        {
            bool limited = Properties.MinValue != 0 || Properties.MaxValue != 0;
            m_upDown.Minimum = limited ? Properties.MinValue : decimal.MinValue;
            m_upDown.Maximum = limited ? Properties.MaxValue : decimal.MaxValue;
            m_upDown.Increment = Properties.Increment;
            m_upDown.DecimalPlaces = Properties.IsFloatValue ? DecimalPlaces(Properties.EditFormat.FormatString) : 0;
            m_upDown.ReadOnly = Properties.ReadOnly;
            base.RefreshProperties();
        }

        static int DecimalPlaces(string format)
        {
            format = format ?? "";
            int dot = format.IndexOf('.');
            if (dot >= 0)
                return format.Length - dot - 1;
            int n;
            if (format.Length > 1 && "nNfF".IndexOf(format[0]) >= 0 && int.TryParse(format.Substring(1), out n))
                return n;
            return 2;
        }

        protected override void ShowEditValue()
        {
            decimal d = Value;
            m_upDown.Value = Math.Max(m_upDown.Minimum, Math.Min(m_upDown.Maximum, d));
        }
    }

    /// <summary>A list editor on a ComboBox; EditValue is the chosen item (or the typed text).</summary>
    public class ComboBoxEdit : BaseEdit
    {
        readonly ComboBox m_combo = new ComboBox();
        int m_lastIndex = -1;

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        public ComboBoxEdit() : this(new RepositoryItemComboBox()) { }

        internal ComboBoxEdit(RepositoryItemComboBox properties) : base(properties)
        {
            m_combo.SelectedIndexChanged += delegate
            {
                if (m_combo.SelectedIndex >= 0)
                    OnUserValue(ValueOfItem(m_combo.SelectedItem));
            };
            m_combo.TextChanged += delegate
            {
                if (m_combo.DropDownStyle == ComboBoxStyle.DropDown && m_combo.SelectedIndex < 0)
                    OnUserValue(m_combo.Text);
            };
            SetInnerControl(m_combo);
            RefreshProperties();
        }

        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;

        public int SelectedIndex
        {
            get { return IndexOfValue(EditValue); }
            set { EditValue = value >= 0 && value < Properties.ItemList.Count ? ValueOfItem(Properties.ItemList[value]) : null; }
        }

        public object SelectedItem
        {
            get { int i = SelectedIndex; return i >= 0 ? Properties.ItemList[i] : null; }
            set { SelectedIndex = Properties.ItemList.IndexOf(value); }
        }

        protected virtual object ValueOfItem(object item)
        {
            return item;
        }

        protected int IndexOfValue(object value)
        {
            IList items = Properties.ItemList;
            for (int i = 0; i < items.Count; i++)
                if (Equals(ValueOfItem(items[i]), value))
                    return i;
            return -1;
        }

        protected override void RefreshProperties()
        {
            m_combo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            m_combo.Enabled = !Properties.ReadOnly;
            m_combo.BeginUpdate();
            m_combo.Items.Clear();
            foreach (object item in Properties.ItemList)
                m_combo.Items.Add(item);
            m_combo.EndUpdate();
            base.RefreshProperties();
        }

        protected override void ShowEditValue()
        {
            int i = IndexOfValue(EditValue);
            m_combo.SelectedIndex = i < m_combo.Items.Count ? i : -1;
            if (i < 0 && m_combo.DropDownStyle == ComboBoxStyle.DropDown)
                m_combo.Text = Properties.GetDisplayText(EditValue);
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            int index = SelectedIndex;
            if (index != m_lastIndex)
            {
                m_lastIndex = index;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
            SelectedValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A combo box whose items are ImageComboBoxItems; EditValue is the chosen item's Value.</summary>
    public class ImageComboBoxEdit : ComboBoxEdit
    {
        public ImageComboBoxEdit() : this(new RepositoryItemImageComboBox()) { }
        internal ImageComboBoxEdit(RepositoryItemImageComboBox properties) : base(properties) { }

        public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)base.Properties;

        protected override object ValueOfItem(object item)
        {
            ImageComboBoxItem i = item as ImageComboBoxItem;
            return i != null ? i.Value : item;
        }
    }

    /// <summary>A list editor bound to a data source; EditValue is the ValueMember of the chosen row.</summary>
    public class LookUpEdit : BaseEdit
    {
        /// <summary>
        /// A plain drop-down list showing DisplayMember stands in for DevExpress's lookup popup,
        /// which shows the data source's fields in columns.
        /// </summary>
        readonly ComboBox m_combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

        public LookUpEdit() : this(new RepositoryItemLookUpEdit()) { }

        internal LookUpEdit(RepositoryItemLookUpEdit properties) : base(properties)
        {
            // Only the user's choice changes EditValue; the list selecting its first row when it is bound does not.
            m_combo.SelectionChangeCommitted += delegate
            {
                if (m_combo.SelectedIndex >= 0)
                    OnUserValue(string.IsNullOrEmpty(Properties.ValueMember) ? m_combo.SelectedItem : m_combo.SelectedValue);
            };
            m_combo.DataSourceChanged += delegate { RefreshValue(); };
            m_combo.BindingContextChanged += delegate { RefreshValue(); };
            SetInnerControl(m_combo);
        }

        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;

        protected override void RefreshProperties()
        {
            m_combo.DataSource = null;
            m_combo.DisplayMember = Properties.DisplayMember;
            m_combo.ValueMember = Properties.ValueMember;
            m_combo.DataSource = Properties.DataSource;
            m_combo.Enabled = !Properties.ReadOnly;
            base.RefreshProperties();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            RefreshProperties();
        }

        void RefreshValue()
        {
            base.RefreshProperties();
        }

        protected override void ShowEditValue()
        {
            if (m_combo.DataSource == null)
                return;
            if (EditValue == null)
                m_combo.SelectedIndex = -1;
            else if (string.IsNullOrEmpty(Properties.ValueMember))
                m_combo.SelectedItem = EditValue;
            else if (EditValue == null)
                m_combo.SelectedIndex = -1;
            else
                m_combo.SelectedValue = EditValue;
        }
    }

    /// <summary>A check box; EditValue is a bool.</summary>
    public class CheckEdit : BaseEdit
    {
        readonly CheckBox m_check = new CheckBox();

        public event EventHandler CheckedChanged;

        public CheckEdit() : this(new RepositoryItemCheckEdit()) { }

        internal CheckEdit(RepositoryItemCheckEdit properties) : base(properties)
        {
            m_check.CheckedChanged += delegate { OnUserValue(m_check.Checked); };
            SetInnerControl(m_check);
            InitEditValue(false);
            RefreshProperties();
        }

        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;

        public bool Checked
        {
            get { return EditValue is bool && (bool)EditValue; }
            set { EditValue = value; }
        }

        public override string Text
        {
            get { return Properties.Caption; }
            set { Properties.Caption = value; }
        }

        /// <summary>
        /// Only true and false are kept: this conversion uses none of the checked, unchecked or
        /// grayed values that DevExpress lets RepositoryItemCheckEdit set, and gives no grayed
        /// state.
        /// </summary>
        protected override object ConvertEditValue(object value)
        {
            return value != null && value != DBNull.Value && Convert.ToBoolean(value);
        }

        protected override void RefreshProperties()
        {
            m_check.Text = Properties.Caption;
            m_check.AutoCheck = !Properties.ReadOnly;
            base.RefreshProperties();
        }

        protected override void ShowEditValue()
        {
            m_check.Checked = Checked;
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>Radio buttons made from Properties.Items; EditValue is the chosen item's Value.</summary>
    public class RadioGroup : BaseEdit
    {
        readonly Panel m_panel = new Panel();

        public event EventHandler SelectedIndexChanged;

        public RadioGroup() : this(new RepositoryItemRadioGroup()) { }

        internal RadioGroup(RepositoryItemRadioGroup properties) : base(properties)
        {
            m_panel.Layout += Panel_Layout;
            SetInnerControl(m_panel);
            RefreshProperties();
        }

        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;

        public int SelectedIndex
        {
            get { return Properties.Items.GetItemIndexByValue(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
        }

        protected override void RefreshProperties()
        {
            m_panel.Controls.Clear();
            foreach (RadioGroupItem item in Properties.Items)
            {
                RadioButton button = new RadioButton { Text = item.Description, Tag = item, Enabled = item.Enabled && !Properties.ReadOnly };
                button.CheckedChanged += delegate
                {
                    if (button.Checked)
                        OnUserValue(((RadioGroupItem)button.Tag).Value);
                };
                m_panel.Controls.Add(button);
            }
            base.RefreshProperties();
        }

        /// <summary>The items in equal cells, Properties.Columns per row (all in one row when 0).</summary>
        void Panel_Layout(object sender, LayoutEventArgs e)
        {
            int count = m_panel.Controls.Count;
            if (count == 0)
                return;
            int columns = Properties.Columns > 0 ? Math.Min(Properties.Columns, count) : count;
            int rows = (count + columns - 1) / columns;
            int width = m_panel.ClientSize.Width / columns, height = m_panel.ClientSize.Height / rows;
            for (int i = 0; i < count; i++)
                m_panel.Controls[i].SetBounds(i % columns * width, i / columns * height, width, height);
        }

        protected override void ShowEditValue()
        {
            int index = SelectedIndex;
            for (int i = 0; i < m_panel.Controls.Count; i++)
                ((RadioButton)m_panel.Controls[i]).Checked = i == index;
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A colour editor: a button filled with the colour, naming it, that opens a ColorDialog; EditValue is a Color.</summary>
    public class ColorEdit : BaseEdit
    {
        /// <summary>
        /// DevExpress's ColorEdit drops down palettes of colours, where this stub opens a dialog
        /// instead.
        /// </summary>
        readonly Button m_button = new Button { FlatStyle = FlatStyle.Flat };

        public ColorEdit() : this(new RepositoryItemColorEdit()) { }

        internal ColorEdit(RepositoryItemColorEdit properties) : base(properties)
        {
            m_button.Click += delegate
            {
                if (Properties.ReadOnly)
                    return;
                using (ColorDialog dialog = new ColorDialog { Color = Color })
                    if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                        OnUserValue(dialog.Color);
            };
            m_button.Paint += Button_Paint;
            SetInnerControl(m_button);
            InitEditValue(Color.Empty);
        }

        public new RepositoryItemColorEdit Properties => (RepositoryItemColorEdit)base.Properties;

        public Color Color
        {
            get { return EditValue is Color ? (Color)EditValue : Color.Empty; }
            set { EditValue = value; }
        }

        protected override object ConvertEditValue(object value)
        {
            if (value is int)
                return Color.FromArgb((int)value);
            if (value is string)
                return ColorTranslator.FromHtml((string)value);
            return value is Color ? value : Color.Empty;
        }

        /// <summary>Fills the box with the colour, with black or white writing to stand out on it.</summary>
        protected override void ShowEditValue()
        {
            Color color = Color;
            m_button.BackColor = color.IsEmpty ? Color.Empty : Color.FromArgb(color.R, color.G, color.B);
            m_button.ForeColor = color.IsEmpty || color.R * 299 + color.G * 587 + color.B * 114 > 128000 ? Color.Black : Color.White;
            m_button.Invalidate();
        }

        /// <summary>Writes the colour's name, or its R, G, B when it has none (drawn here, as a short flat button may leave its own text out).</summary>
        void Button_Paint(object sender, PaintEventArgs e)
        {
            Color color = Color;
            if (color.IsEmpty)
                return;
            string text = color.IsNamedColor ? color.Name : color.R + ", " + color.G + ", " + color.B;
            TextRenderer.DrawText(e.Graphics, text, m_button.Font, m_button.ClientRectangle, m_button.ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }

    /// <summary>
    /// ColorPickEdit adds nothing to ColorEdit here, so it opens the same ColorDialog rather than
    /// DevExpress's colour-picker popup.
    /// </summary>
    public class ColorPickEdit : ColorEdit
    {
        public ColorPickEdit() : this(new RepositoryItemColorPickEdit()) { }
        internal ColorPickEdit(RepositoryItemColorPickEdit properties) : base(properties) { }

        public new RepositoryItemColorPickEdit Properties => (RepositoryItemColorPickEdit)base.Properties;
    }

    /// <summary>A drop-down of check items; EditValue is the checked values joined by the separator.</summary>
    public class CheckedComboBoxEdit : BaseEdit
    {
        readonly Button m_button = new Button { TextAlign = ContentAlignment.MiddleLeft };

        public CheckedComboBoxEdit() : this(new RepositoryItemCheckedComboBoxEdit()) { }

        internal CheckedComboBoxEdit(RepositoryItemCheckedComboBoxEdit properties) : base(properties)
        {
            m_button.Click += Button_Click;
            SetInnerControl(m_button);
        }

        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;

        void Button_Click(object sender, EventArgs e)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (CheckedListBoxItem item in Properties.Items)
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem(item.ToString()) { CheckOnClick = true, Checked = item.CheckState == CheckState.Checked, Tag = item };
                // Each click changes EditValue at once, whereas DevExpress's checked combo box
                // applies the checks when its popup is closed with OK.
                menuItem.CheckedChanged += delegate
                {
                    ((CheckedListBoxItem)menuItem.Tag).CheckState = menuItem.Checked ? CheckState.Checked : CheckState.Unchecked;
                    OnUserValue(CheckedText());
                };
                menu.Items.Add(menuItem);
            }
            menu.Show(m_button, new Point(0, m_button.Height));
        }

        string CheckedText()
        {
            System.Collections.Generic.List<string> values = new System.Collections.Generic.List<string>();
            foreach (CheckedListBoxItem item in Properties.Items)
                if (item.CheckState == CheckState.Checked)
                    values.Add(Convert.ToString(item.Value));
            return string.Join(Properties.SeparatorChar + " ", values);
        }

        protected override void ShowEditValue()
        {
            string[] values = Convert.ToString(EditValue).Split(Properties.SeparatorChar);
            foreach (CheckedListBoxItem item in Properties.Items)
                item.CheckState = Array.Exists(values, v => v.Trim() == Convert.ToString(item.Value)) ? CheckState.Checked : CheckState.Unchecked;
            m_button.Text = Convert.ToString(EditValue);
        }
    }

    /// <summary>Shows an image; EditValue is an Image or the bytes of one.</summary>
    public class PictureEdit : BaseEdit
    {
        /// <summary>
        /// The picture is only shown, with no context menu to load, save, copy, paste or delete an
        /// image, which DevExpress's PictureEdit offers.
        /// </summary>
        readonly PictureBox m_picture = new PictureBox();

        public PictureEdit() : this(new RepositoryItemPictureEdit()) { }

        internal PictureEdit(RepositoryItem properties) : base(properties)
        {
            SetInnerControl(m_picture);
            RefreshProperties();
        }

        public new RepositoryItemPictureEdit Properties => base.Properties as RepositoryItemPictureEdit;

        public Image Image
        {
            get { return m_picture.Image; }
            set { EditValue = value; }
        }

        /// <summary>The image of a value that is an Image or the bytes of an image file.</summary>
        public static Image ToImage(object value)
        {
            Image image = value as Image;
            byte[] bytes = value as byte[];
            if (image == null && bytes != null && bytes.Length > 0)
            {
                try
                {
                    image = Image.FromStream(new System.IO.MemoryStream(bytes));
                }
                catch (ArgumentException)
                {
                    image = null;
                }
            }
            return image;
        }

        protected override void RefreshProperties()
        {
            PictureSizeMode mode = Properties != null ? Properties.SizeMode : ((RepositoryItemImageEdit)base.Properties).SizeMode;
            m_picture.SizeMode = mode == PictureSizeMode.Zoom || mode == PictureSizeMode.Squeeze ? PictureBoxSizeMode.Zoom
                : mode == PictureSizeMode.Clip ? PictureBoxSizeMode.Normal : PictureBoxSizeMode.StretchImage;
            base.RefreshProperties();
        }

        protected override void ShowEditValue()
        {
            m_picture.Image = ToImage(EditValue);
        }
    }

    /// <summary>A track bar; EditValue is the int position.</summary>
    public class TrackBarControl : BaseEdit
    {
        readonly TrackBar m_trackBar = new TrackBar();

        public TrackBarControl() : this(new RepositoryItemTrackBar()) { }

        internal TrackBarControl(RepositoryItemTrackBar properties) : base(properties)
        {
            m_trackBar.ValueChanged += delegate { OnUserValue(m_trackBar.Value); };
            SetInnerControl(m_trackBar);
            RefreshProperties();
            InitEditValue(properties.Minimum);
        }

        public new RepositoryItemTrackBar Properties => (RepositoryItemTrackBar)base.Properties;

        public int Value
        {
            get { return (int)ConvertEditValue(EditValue); }
            set { EditValue = value; }
        }

        protected override object ConvertEditValue(object value)
        {
            int i = value == null || value == DBNull.Value || (value is string && ((string)value).Length == 0) ? 0 : Convert.ToInt32(value, CultureInfo.CurrentCulture);
            return Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, i));
        }

        protected override void RefreshProperties()
        {
            m_trackBar.Minimum = Properties.Minimum;
            m_trackBar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
            m_trackBar.TickFrequency = Math.Max(1, Properties.TickFrequency);
            m_trackBar.SmallChange = Properties.SmallChange;
            m_trackBar.LargeChange = Properties.LargeChange;
            m_trackBar.Enabled = !Properties.ReadOnly;
            base.RefreshProperties();
        }

        protected override void ShowEditValue()
        {
            m_trackBar.Value = Math.Max(m_trackBar.Minimum, Math.Min(m_trackBar.Maximum, Value));
        }
    }

    /// <summary>
    /// ZoomTrackBarControl behaves as a plain TrackBarControl here, without DevExpress's zoom-style
    /// bar with its plus and minus buttons.
    /// </summary>
    public class ZoomTrackBarControl : TrackBarControl
    {
        public ZoomTrackBarControl() : this(new RepositoryItemZoomTrackBar()) { }
        internal ZoomTrackBarControl(RepositoryItemZoomTrackBar properties) : base(properties) { }

        public new RepositoryItemZoomTrackBar Properties => (RepositoryItemZoomTrackBar)base.Properties;
    }
}
