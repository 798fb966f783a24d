// Stand-in for DevExpress.XtraEditors.Repository (editor settings shared by bar items, grid columns and editors), written from its callers in ZenvoDex.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Settings of an editor. CreateEditor makes an editor that uses these settings; the item's
    /// EditValueChanged is raised (sender: the editor) whenever such an editor's value changes.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        int m_updateLock;
        bool m_readOnly;

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        /// <summary>Raised when a setting that editors show changes.</summary>
        public event EventHandler PropertiesChanged;

        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public bool AutoHeight { get; set; } = true;
        public bool ReadOnly { get { return m_readOnly; } set { m_readOnly = value; OnPropertiesChanged(); } }
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public virtual string EditorTypeName => "BaseEdit";

        /// <summary>
        /// An in-place editor (for a bar item or a grid cell) using these settings. Its first
        /// EditValue, the owner's value, is taken without raising events.
        /// </summary>
        public BaseEdit CreateEditor()
        {
            BaseEdit editor = CreateEditorInstance();
            editor.TakesInitialValue = true;
            return editor;
        }

        protected internal virtual BaseEdit CreateEditorInstance()
        {
            return new TextEdit(new RepositoryItemTextEdit());
        }

        /// <summary>The text an editor with these settings shows for a value.</summary>
        public virtual string GetDisplayText(object value)
        {
            return DisplayFormat.GetDisplayText(value);
        }

        public void BeginInit() { }
        public void EndInit() { }
        public void BeginUpdate() { m_updateLock++; }

        public void EndUpdate()
        {
            if (m_updateLock > 0)
                m_updateLock--;
            OnPropertiesChanged();
        }

        protected void OnPropertiesChanged()
        {
            if (m_updateLock == 0)
                PropertiesChanged?.Invoke(this, EventArgs.Empty);
        }

        protected internal virtual void RaiseEditValueChanged(object editor)
        {
            EditValueChanged?.Invoke(editor, EventArgs.Empty);
        }

        protected internal virtual void RaiseEditValueChanging(object editor, ChangingEventArgs e)
        {
            EditValueChanging?.Invoke(editor, e);
        }
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (RepositoryItem item in items)
                Add(item);
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        int m_maxLength;
        char m_passwordChar;

        public int MaxLength { get { return m_maxLength; } set { m_maxLength = value; OnPropertiesChanged(); } }
        public char PasswordChar { get { return m_passwordChar; } set { m_passwordChar = value; OnPropertiesChanged(); } }
        public MaskProperties Mask { get; } = new MaskProperties();
        public string NullText { get; set; } = "";
        public override string EditorTypeName => "TextEdit";
        protected internal override BaseEdit CreateEditorInstance() { return new TextEdit(this); }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public override string EditorTypeName => "MemoEdit";
        protected internal override BaseEdit CreateEditorInstance() { return new MemoEdit(this); }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles m_textEditStyle;

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get { return m_textEditStyle; } set { m_textEditStyle = value; OnPropertiesChanged(); } }
        /// <summary>
        /// This class has no CreateEditorInstance of its own, so CreateEditor here gives the
        /// TextEdit of RepositoryItemTextEdit, with none of the item's Buttons. DevExpress gives a
        /// ButtonEdit for this item.
        /// </summary>
        public override string EditorTypeName => "ButtonEdit";
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        decimal m_minValue, m_maxValue;
        bool m_isFloatValue = true;

        public decimal MinValue { get { return m_minValue; } set { m_minValue = value; OnPropertiesChanged(); } }
        public decimal MaxValue { get { return m_maxValue; } set { m_maxValue = value; OnPropertiesChanged(); } }
        public bool IsFloatValue { get { return m_isFloatValue; } set { m_isFloatValue = value; OnPropertiesChanged(); } }
        public decimal Increment { get; set; } = 1m;
        public override string EditorTypeName => "SpinEdit";
        protected internal override BaseEdit CreateEditorInstance() { return new SpinEdit(this); }

        /// <summary>The value as a decimal held in MinValue..MaxValue (no limits when both are 0).</summary>
        public decimal Fit(decimal value)
        {
            if (!IsFloatValue)
                value = Math.Round(value);
            if (MinValue != 0 || MaxValue != 0)
                value = Math.Max(MinValue, Math.Min(MaxValue, value));
            return value;
        }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox()
        {
            Items.Changed += delegate { OnPropertiesChanged(); };
        }

        public virtual ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        /// <summary>The items the editor lists.</summary>
        protected internal virtual System.Collections.IList ItemList => Items;
        public int DropDownRows { get; set; } = 7;
        public override string EditorTypeName => "ComboBoxEdit";
        protected internal override BaseEdit CreateEditorInstance() { return new ComboBoxEdit(this); }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        readonly ImageComboBoxItemCollection m_items = new ImageComboBoxItemCollection();

        public RepositoryItemImageComboBox()
        {
            m_items.Changed += delegate { OnPropertiesChanged(); };
        }

        public new ImageComboBoxItemCollection Items => m_items;
        protected internal override System.Collections.IList ItemList => m_items;
        public object SmallImages { get; set; }
        public override string EditorTypeName => "ImageComboBoxEdit";
        protected internal override BaseEdit CreateEditorInstance() { return new ImageComboBoxEdit(this); }

        public override string GetDisplayText(object value)
        {
            ImageComboBoxItem item = m_items.GetItem(value);
            return item != null ? item.Description : base.GetDisplayText(value);
        }
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemButtonEdit
    {
        public Collection<CheckedListBoxItem> Items { get; } = new Collection<CheckedListBoxItem>();
        public char SeparatorChar { get; set; } = ',';
        public override string EditorTypeName => "CheckedComboBoxEdit";
        protected internal override BaseEdit CreateEditorInstance() { return new CheckedComboBoxEdit(this); }
    }

    public class RepositoryItemColorEdit : RepositoryItemButtonEdit
    {
        public override string EditorTypeName => "ColorEdit";
        protected internal override BaseEdit CreateEditorInstance() { return new ColorEdit(this); }

        public override string GetDisplayText(object value)
        {
            return value is Color ? ((Color)value).Name : base.GetDisplayText(value);
        }
    }

    public class RepositoryItemColorPickEdit : RepositoryItemColorEdit
    {
        public override string EditorTypeName => "ColorPickEdit";
        protected internal override BaseEdit CreateEditorInstance() { return new ColorPickEdit(this); }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        object m_dataSource;

        public object DataSource { get { return m_dataSource; } set { m_dataSource = value; OnPropertiesChanged(); } }
        public string DisplayMember { get; set; } = "";
        public string ValueMember { get; set; } = "";
        public override string EditorTypeName => "LookUpEdit";
        protected internal override BaseEdit CreateEditorInstance() { return new LookUpEdit(this); }

        /// <summary>The DisplayMember of the row whose ValueMember is the value (the row itself when no ValueMember).</summary>
        public override string GetDisplayText(object value)
        {
            object row = value;
            System.Collections.IList list = System.Windows.Forms.ListBindingHelper.GetList(m_dataSource) as System.Collections.IList;
            if (list != null && !string.IsNullOrEmpty(ValueMember))
            {
                row = null;
                foreach (object r in list)
                    if (Equals(TypeDescriptor.GetProperties(r)[ValueMember]?.GetValue(r), value))
                        row = r;
            }
            PropertyDescriptor display = row == null || string.IsNullOrEmpty(DisplayMember) ? null : TypeDescriptor.GetProperties(row)[DisplayMember];
            return display != null ? Convert.ToString(display.GetValue(row)) : base.GetDisplayText(row);
        }
    }

    public class RepositoryItemImageEdit : RepositoryItemButtonEdit
    {
        public PictureSizeMode SizeMode { get; set; } = PictureSizeMode.Zoom;
        public override string EditorTypeName => "ImageEdit";
        /// <summary>
        /// This gives a PictureEdit. In DevExpress, RepositoryItemImageEdit gives an ImageEdit,
        /// which is a button editor with a picture drop-down.
        /// </summary>
        protected internal override BaseEdit CreateEditorInstance() { return new PictureEdit(this); }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode m_sizeMode;

        public PictureSizeMode SizeMode { get { return m_sizeMode; } set { m_sizeMode = value; OnPropertiesChanged(); } }
        public override string EditorTypeName => "PictureEdit";
        protected internal override BaseEdit CreateEditorInstance() { return new PictureEdit(this); }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string m_caption = "";

        public string Caption { get { return m_caption; } set { m_caption = value; OnPropertiesChanged(); } }
        public override string EditorTypeName => "CheckEdit";
        protected internal override BaseEdit CreateEditorInstance() { return new CheckEdit(this); }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup()
        {
            Items.Changed += delegate { OnPropertiesChanged(); };
        }

        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get; set; }
        public override string EditorTypeName => "RadioGroup";
        protected internal override BaseEdit CreateEditorInstance() { return new RadioGroup(this); }

        public override string GetDisplayText(object value)
        {
            int i = Items.GetItemIndexByValue(value);
            return i >= 0 ? Items[i].Description : base.GetDisplayText(value);
        }
    }

    public class RepositoryItemTrackBar : RepositoryItem
    {
        int m_minimum, m_maximum = 10;

        public int Minimum { get { return m_minimum; } set { m_minimum = value; OnPropertiesChanged(); } }
        public int Maximum { get { return m_maximum; } set { m_maximum = value; OnPropertiesChanged(); } }
        public int TickFrequency { get; set; } = 1;
        public int SmallChange { get; set; } = 1;
        public int LargeChange { get; set; } = 5;
        public bool ShowLabels { get; set; }
        public AppearanceObject LabelAppearance { get; } = new AppearanceObject();
        public override string EditorTypeName => "TrackBarControl";
        protected internal override BaseEdit CreateEditorInstance() { return new TrackBarControl(this); }
    }

    public class RepositoryItemZoomTrackBar : RepositoryItemTrackBar
    {
        public int Middle { get; set; } = 5;
        public override string EditorTypeName => "ZoomTrackBarControl";
        protected internal override BaseEdit CreateEditorInstance() { return new ZoomTrackBarControl(this); }
    }
}
