// Stand-in for DevExpress.Utils (appearance, formats, image collection, tool tips), written from its callers in ZenvoDex.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, NoWrap, Wrap }
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }

    public struct PointFloat
    {
        public PointFloat(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }

    /// <summary>Format of a displayed value: FormatString is a .NET format applied to the value.</summary>
    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }

        public string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value)
                return "";
            if (FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString))
            {
                IFormattable f = value as IFormattable;
                if (f != null)
                    return FormatString.Contains("{") ? string.Format(FormatString, value) : f.ToString(FormatString, null);
            }
            return Convert.ToString(value);
        }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }

        public ContentAlignment ToContentAlignment()
        {
            int col = HAlignment == HorzAlignment.Center ? 1 : HAlignment == HorzAlignment.Far ? 2 : 0;
            int row = VAlignment == VertAlignment.Top ? 0 : VAlignment == VertAlignment.Bottom ? 2 : 1;
            return (ContentAlignment)(1 << (row * 4 + col));
        }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseImage { get; set; }
        public bool UseTextOptions { get; set; }
    }

    /// <summary>Colours and font of a painted element; a control it belongs to applies the used values.</summary>
    public class AppearanceObject
    {
        Color m_backColor = Color.Empty, m_backColor2 = Color.Empty, m_borderColor = Color.Empty, m_foreColor = Color.Empty;
        Font m_font;

        public event EventHandler Changed;

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Color BackColor { get { return m_backColor; } set { m_backColor = value; Options.UseBackColor = true; OnChanged(); } }
        /// <summary>
        /// BackColor2 is kept but never painted, since ApplyTo uses BackColor alone. DevExpress
        /// paints a gradient from BackColor to BackColor2 where the element supports it.
        /// </summary>
        public Color BackColor2 { get { return m_backColor2; } set { m_backColor2 = value; OnChanged(); } }
        public Color BorderColor { get { return m_borderColor; } set { m_borderColor = value; Options.UseBorderColor = true; OnChanged(); } }
        public Color ForeColor { get { return m_foreColor; } set { m_foreColor = value; Options.UseForeColor = true; OnChanged(); } }
        public Font Font { get { return m_font; } set { m_font = value; Options.UseFont = true; OnChanged(); } }
        public Image Image { get; set; }

        void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Applies the set colours and font to a Windows Forms control.</summary>
        public void ApplyTo(Control control)
        {
            if (control == null)
                return;
            // A colour with alpha below 255 is skipped because a Windows Forms control without
            // transparent-background support throws on such a BackColor. DevExpress paints these
            // colours blended.
            if (!m_backColor.IsEmpty && m_backColor.A == 255)
                control.BackColor = m_backColor;
            if (!m_foreColor.IsEmpty)
                control.ForeColor = m_foreColor;
            if (m_font != null)
                control.Font = m_font;
        }

        /// <summary>Sets the control's colours and font whenever this appearance changes.</summary>
        public void Bind(Control control)
        {
            Changed += delegate { ApplyTo(control); };
        }
    }

    /// <summary>Appearances of one element in its normal, hovered, pressed and selected states.</summary>
    public class StateAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Selected { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();
    }

    /// <summary>Image list saved in a form's resources.</summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
        public List<Image> Images { get; } = new List<Image>();
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { Images = new Images(this); }
        public ImageCollection(IContainer container) : this() { container?.Add(this); }

        public Images Images { get; }
        public Size ImageSize { get; set; } = new Size(16, 16);

        public ImageCollectionStreamer ImageStream
        {
            get
            {
                ImageCollectionStreamer s = new ImageCollectionStreamer();
                s.Images.AddRange(Images.List);
                return s;
            }
            set
            {
                Images.Clear();
                if (value != null)
                    foreach (Image image in value.Images)
                        Images.Add(image);
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The images of an ImageCollection with their key names. A key set past the end adds blank placeholders.</summary>
    public class Images : IEnumerable
    {
        readonly ImageCollection m_owner;
        internal readonly List<Image> List = new List<Image>();
        readonly List<string> m_keys = new List<string>();

        internal Images(ImageCollection owner) { m_owner = owner; }

        public int Count => List.Count;
        public Image this[int index] => index >= 0 && index < List.Count ? List[index] : null;
        public Image this[string key] => this[m_keys.IndexOf(key)];
        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }

        public void Add(Image image) { List.Add(image); m_keys.Add(""); }
        public void Add(Image image, string key) { List.Add(image); m_keys.Add(key); }
        public void Clear() { List.Clear(); m_keys.Clear(); }
        public int IndexOf(string key) { return m_keys.IndexOf(key); }

        public void SetKeyName(int index, string name)
        {
            while (List.Count <= index)
                Add(new Bitmap(m_owner.ImageSize.Width, m_owner.ImageSize.Height));
            m_keys[index] = name;
        }

        public ImageList ToImageList()
        {
            ImageList list = new ImageList { ImageSize = m_owner.ImageSize, ColorDepth = ColorDepth.Depth32Bit };
            foreach (Image image in List)
                list.Images.Add(image);
            return list;
        }
    }

    public class BaseToolTipItem
    {
        public string Text { get; set; } = "";
        public int LeftIndent { get; set; }
    }

    public class ToolTipItem : BaseToolTipItem { }
    public class ToolTipTitleItem : BaseToolTipItem { }
    public class ToolTipSeparatorItem : BaseToolTipItem { }

    public class SuperToolTip
    {
        public List<BaseToolTipItem> Items { get; } = new List<BaseToolTipItem>();

        /// <summary>The tool tip as plain text, one line per item.</summary>
        public override string ToString()
        {
            List<string> lines = new List<string>();
            foreach (BaseToolTipItem item in Items)
                lines.Add(new string(' ', item.LeftIndent / 3) + item.Text);
            return string.Join(Environment.NewLine, lines);
        }
    }

    /// <summary>Shows tool tips of controls through a Windows Forms ToolTip.</summary>
    public class ToolTipController : Component
    {
        readonly ToolTip m_toolTip = new ToolTip();

        public ToolTipController() { }
        public ToolTipController(IContainer container) { container?.Add(this); }

        public void SetToolTip(Control control, string text) { m_toolTip.SetToolTip(control, text); }
        /// <summary>
        /// The super tip becomes plain text, one line per item indented by LeftIndent / 3 spaces,
        /// shown by a Windows Forms ToolTip. DevExpress draws titles, separators and indents
        /// itself.
        /// </summary>
        public void SetSuperTip(Control control, SuperToolTip tip) { m_toolTip.SetToolTip(control, tip?.ToString()); }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.Utils.Animation
{
    public interface IWaitingIndicatorProperties
    {
        string Caption { get; set; }
        string Description { get; set; }
    }
}
