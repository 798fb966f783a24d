// Stand-in for DevExpress.XtraBars (BarManager, bars, bar items, links, popup menus): the bars become a MenuStrip and ToolStrips on the manager's form, written from their callers in ZenvoDex.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
    public delegate void ShortcutItemClickEventHandler(object sender, ShortcutItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link)
        {
            Item = item;
            Link = link;
        }

        public BarItem Item { get; private set; }
        public BarItemLink Link { get; private set; }
    }

    /// <summary>Raised by the manager before a shortcut clicks its item; Cancel leaves the key to the focused control.</summary>
    public class ShortcutItemClickEventArgs : CancelEventArgs
    {
        public ShortcutItemClickEventArgs(BarItem item, BarShortcut shortcut)
        {
            Item = item;
            Shortcut = shortcut;
        }

        public BarItem Item { get; private set; }
        public BarShortcut Shortcut { get; private set; }
    }

    [Flags]
    public enum BarLinkUserDefines { None = 0, Caption = 1, PaintStyle = 2, Width = 4, KeyTip = 8 }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    [Flags]
    public enum BarCanDockStyle { Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarItemEventFireMode { Default, Immediate, Postponed }

    public class BarShortcut
    {
        public BarShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; private set; }

        public override string ToString()
        {
            return new KeysConverter().ConvertToString(Key);
        }
    }

    /// <summary>A collection the designer fills with AddRange; the owner sees each added element.</summary>
    public class BarComponentCollection<T> : Collection<T>
    {
        readonly Action<T> m_added;

        internal BarComponentCollection(Action<T> added)
        {
            m_added = added;
        }

        public void AddRange(T[] items)
        {
            foreach (T item in items)
                Add(item);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            m_added?.Invoke(item);
        }
    }

    /// <summary>How one item appears in one bar, sub menu or popup menu.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
            Visible = true;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, BarItemPaintStyle paintStyle) : this(item)
        {
            UserDefines = userDefines;
            PaintStyle = paintStyle;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefines, bool beginGroup, BarItem item, bool visible) : this(item, beginGroup)
        {
            UserDefines = userDefines;
            Visible = visible;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string userCaption, bool beginGroup, bool visible, bool mostRecentlyUsed, int width)
            : this(userDefines, beginGroup, item, visible)
        {
            UserCaption = userCaption;
            Width = width;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string userCaption, bool beginGroup, bool visible, bool mostRecentlyUsed, int width, object userGlyph, BarItemPaintStyle paintStyle)
            : this(userDefines, item, userCaption, beginGroup, visible, mostRecentlyUsed, width)
        {
            PaintStyle = paintStyle;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string userCaption, bool beginGroup, bool visible, bool mostRecentlyUsed, int width, object userGlyph, BarItemPaintStyle paintStyle, string keyTip, string dropDownKeyTip)
            : this(userDefines, item, userCaption, beginGroup, visible, mostRecentlyUsed, width, userGlyph, paintStyle)
        {
            KeyTip = keyTip;
        }

        public BarItem Item { get; private set; }
        public BarLinkUserDefines UserDefines { get; private set; }
        public bool BeginGroup { get; private set; }
        public bool Visible { get; private set; }
        public string UserCaption { get; private set; }
        public int Width { get; private set; }
        public BarItemPaintStyle PaintStyle { get; private set; }
        public string KeyTip { get; private set; }
    }

    /// <summary>An item shown in one place; it owns the strip item that shows it.</summary>
    public class BarItemLink
    {
        internal BarItemLink(BarItem item, LinkPersistInfo info, bool inMenu)
        {
            Item = item;
            InMenu = inMenu;
            Visible = info == null || info.Visible;
            BeginGroup = info != null && info.BeginGroup;
            if (info != null && (info.UserDefines & BarLinkUserDefines.Width) != 0)
                Width = info.Width;
            // The link's UserCaption and KeyTip are never read here, so a link with the Caption
            // flag still shows the item's caption. In XtraBars that flag makes the link show its
            // UserCaption.
            PaintStyle = info != null && (info.UserDefines & BarLinkUserDefines.PaintStyle) != 0 ? info.PaintStyle : item.PaintStyle;
        }

        public BarItem Item { get; private set; }
        public bool Visible { get; private set; }
        public bool BeginGroup { get; private set; }
        public int Width { get; private set; }
        public BarItemPaintStyle PaintStyle { get; private set; }
        internal bool InMenu { get; private set; }
        internal ToolStripItem StripItem { get; set; }
    }

    public class BarItemImageOptions
    {
        readonly BarItem m_owner;
        int m_imageIndex = -1;
        Image m_image;

        internal BarItemImageOptions(BarItem owner)
        {
            m_owner = owner;
        }

        public int ImageIndex { get { return m_imageIndex; } set { m_imageIndex = value; m_owner.UpdateLinks(); } }
        public Image Image { get { return m_image; } set { m_image = value; m_owner.UpdateLinks(); } }
    }

    [DesignTimeVisible(false), ToolboxItem(false)]
    public abstract class BarItem : Component
    {
        readonly List<BarItemLink> m_links = new List<BarItemLink>();
        string m_caption = string.Empty;
        bool m_enabled = true;
        BarItemVisibility m_visibility = BarItemVisibility.Always;

        protected BarItem()
        {
            ImageOptions = new BarItemImageOptions(this);
        }

        public event ItemClickEventHandler ItemClick;

        public string Caption { get { return m_caption; } set { m_caption = value ?? string.Empty; UpdateLinks(); } }
        public bool Enabled { get { return m_enabled; } set { m_enabled = value; UpdateLinks(); } }
        public BarItemVisibility Visibility { get { return m_visibility; } set { m_visibility = value; UpdateLinks(); } }
        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarShortcut ItemShortcut { get; set; }
        public BarItemImageOptions ImageOptions { get; private set; }
        public BarManager Manager { get; internal set; }

        internal bool VisibleAtRuntime
        {
            get { return m_visibility == BarItemVisibility.Always || m_visibility == BarItemVisibility.OnlyInRuntime; }
        }

        internal void PerformClick()
        {
            OnClick(null);
        }

        internal virtual void OnClick(BarItemLink link)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));
        }

        internal ToolStripItem CreateLink(LinkPersistInfo info, bool inMenu, BarManager manager)
        {
            if (Manager == null)
                Manager = manager;
            BarItemLink link = new BarItemLink(this, info, inMenu);
            link.StripItem = CreateStripItem(link);
            link.StripItem.Tag = link;
            m_links.Add(link);
            UpdateStripItem(link);
            return link.StripItem;
        }

        internal void RemoveLink(BarItemLink link)
        {
            m_links.Remove(link);
        }

        protected abstract ToolStripItem CreateStripItem(BarItemLink link);

        /// <summary>Shows a check item's or a check button's state on its strip item.</summary>
        protected static void ShowChecked(ToolStripItem strip, bool value)
        {
            if (strip is ToolStripButton)
                ((ToolStripButton)strip).Checked = value;
            else if (strip is ToolStripMenuItem)
                ((ToolStripMenuItem)strip).Checked = value;
        }

        internal virtual void UpdateStripItem(BarItemLink link)
        {
            ToolStripItem strip = link.StripItem;
            Image image = ImageOptions.Image ?? BarManager.GetImage(Manager != null ? Manager.Images : null, ImageOptions.ImageIndex);
            if (!(strip is ToolStripControlHost))
            {
                strip.Text = m_caption;
                strip.Image = image;
                if (link.InMenu || link.PaintStyle == BarItemPaintStyle.CaptionGlyph || link.PaintStyle == BarItemPaintStyle.Caption)
                    strip.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                else
                    strip.DisplayStyle = image == null ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.Image;
            }
            strip.ToolTipText = m_caption;
            strip.Enabled = m_enabled;
            strip.Available = link.Visible && VisibleAtRuntime;
            ToolStripMenuItem menuItem = strip as ToolStripMenuItem;
            if (menuItem != null && ItemShortcut != null)
                menuItem.ShortcutKeyDisplayString = ItemShortcut.ToString();
            if (strip.Owner != null && strip.Owner.Parent is BarDockControl)
                strip.Owner.Parent.PerformLayout();
        }

        internal void UpdateLinks()
        {
            foreach (BarItemLink link in m_links.ToArray())
                UpdateStripItem(link);
        }

        /// <summary>Unchecks the other items of the manager that share the group index.</summary>
        internal void UncheckGroup(int groupIndex)
        {
            if (groupIndex == 0 || Manager == null)
                return;
            foreach (BarItem item in Manager.Items.ToArray())
                if (item != this)
                    item.UncheckInGroup(groupIndex);
        }

        internal virtual void UncheckInGroup(int groupIndex)
        {
        }
    }

    public class BarButtonItem : BarItem
    {
        bool m_down;

        public BarButtonStyle ButtonStyle { get; set; }
        public int GroupIndex { get; set; }
        public bool ActAsDropDown { get; set; }
        public PopupMenu DropDownControl { get; set; }

        /// <summary>Whether a button with the Check style is pressed.</summary>
        public bool Down
        {
            get { return m_down; }
            set
            {
                if (m_down == value)
                    return;
                m_down = value;
                if (value)
                    UncheckGroup(GroupIndex);
                UpdateLinks();
            }
        }

        protected override ToolStripItem CreateStripItem(BarItemLink link)
        {
            ToolStripItem strip;
            bool dropDown = (ButtonStyle == BarButtonStyle.DropDown || ButtonStyle == BarButtonStyle.CheckDropDown) && DropDownControl != null;
            if (link.InMenu)
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem();
                if (dropDown)
                    menuItem.DropDown = DropDownControl.GetDropDown();
                strip = menuItem;
            }
            else if (dropDown && ActAsDropDown)
                strip = new ToolStripDropDownButton { DropDown = DropDownControl.GetDropDown() };
            else if (dropDown)
                strip = new ToolStripSplitButton { DropDown = DropDownControl.GetDropDown() };
            else
                strip = new ToolStripButton();
            if (strip is ToolStripSplitButton)
                ((ToolStripSplitButton)strip).ButtonClick += delegate { OnClick(link); };
            else if (!(dropDown && (ActAsDropDown || link.InMenu)))
                strip.Click += delegate { OnClick(link); };
            return strip;
        }

        internal override void OnClick(BarItemLink link)
        {
            if (ButtonStyle == BarButtonStyle.Check || ButtonStyle == BarButtonStyle.CheckDropDown)
                Down = !Down;
            base.OnClick(link);
        }

        internal override void UpdateStripItem(BarItemLink link)
        {
            base.UpdateStripItem(link);
            ShowChecked(link.StripItem, m_down);
        }

        internal override void UncheckInGroup(int groupIndex)
        {
            if (GroupIndex == groupIndex)
                Down = false;
        }
    }

    /// <summary>
    /// Behaves exactly as a plain button in this stub. In XtraBars a large button draws a large
    /// glyph with its caption beneath it.
    /// </summary>
    public class BarLargeButtonItem : BarButtonItem
    {
    }

    public class BarCheckItem : BarItem
    {
        bool m_checked;

        public event ItemClickEventHandler CheckedChanged;

        public int GroupIndex { get; set; }

        /// <summary>Checking an item of a group (GroupIndex not 0) unchecks the others of that group.</summary>
        public bool Checked
        {
            get { return m_checked; }
            set
            {
                if (m_checked == value)
                    return;
                m_checked = value;
                if (value)
                    UncheckGroup(GroupIndex);
                UpdateLinks();
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null));
            }
        }

        protected override ToolStripItem CreateStripItem(BarItemLink link)
        {
            ToolStripItem strip = link.InMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            strip.Click += delegate { OnClick(link); };
            return strip;
        }

        internal override void OnClick(BarItemLink link)
        {
            Checked = !Checked;
            base.OnClick(link);
        }

        internal override void UpdateStripItem(BarItemLink link)
        {
            base.UpdateStripItem(link);
            ShowChecked(link.StripItem, m_checked);
        }

        internal override void UncheckInGroup(int groupIndex)
        {
            if (GroupIndex == groupIndex)
                Checked = false;
        }
    }

    /// <summary>
    /// Shown here as a check button in a tool bar or a checked menu item in a menu, not as the
    /// toggle switch that XtraBars draws.
    /// </summary>
    public class BarToggleSwitchItem : BarCheckItem
    {
    }

    public class BarStaticItem : BarItem
    {
        BarItemLinkAlignment m_alignment;

        public BarItemLinkAlignment Alignment { get { return m_alignment; } set { m_alignment = value; UpdateLinks(); } }

        protected override ToolStripItem CreateStripItem(BarItemLink link)
        {
            ToolStripLabel label = new ToolStripLabel();
            label.Click += delegate { OnClick(link); };
            return label;
        }

        internal override void UpdateStripItem(BarItemLink link)
        {
            base.UpdateStripItem(link);
            link.StripItem.DisplayStyle = link.StripItem.Image != null && !link.InMenu ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Text;
            link.StripItem.Alignment = m_alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
        }
    }

    /// <summary>A menu of links: a drop-down menu in a menu or a drop-down button in a tool bar.</summary>
    public class BarSubItem : BarItem
    {
        public BarSubItem()
        {
            LinksPersistInfo = new BarComponentCollection<LinkPersistInfo>(null);
        }

        public BarComponentCollection<LinkPersistInfo> LinksPersistInfo { get; private set; }

        protected override ToolStripItem CreateStripItem(BarItemLink link)
        {
            ToolStripDropDownItem strip = link.InMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            BarManager.AddLinks(strip.DropDownItems, LinksPersistInfo, true, Manager);
            return strip;
        }
    }

    /// <summary>
    /// Lists only the links given to it in this stub. In XtraBars this item fills itself with the
    /// available skins and applies the one picked.
    /// </summary>
    public class SkinBarSubItem : BarSubItem
    {
    }

    /// <summary>An editor from a repository item, hosted in a tool bar or a menu; its value is shared by all its links.</summary>
    public class BarEditItem : BarItem
    {
        readonly Dictionary<BarItemLink, BaseEdit> m_editors = new Dictionary<BarItemLink, BaseEdit>();
        object m_editValue;
        bool m_pushing;

        public event EventHandler EditValueChanged;

        public RepositoryItem Edit { get; set; }
        public int Width { get; set; }
        /// <summary>
        /// IEBehavior, AutoFillWidth, EditorShowMode and ItemClickFireMode are kept but never read
        /// here. In XtraBars, AutoFillWidth for one stretches the editor over the bar's free width,
        /// while here the editor keeps the width worked out in CreateStripItem.
        /// </summary>
        public bool IEBehavior { get; set; }
        public bool AutoFillWidth { get; set; }
        public EditorShowMode EditorShowMode { get; set; }
        public BarItemEventFireMode ItemClickFireMode { get; set; }

        public object EditValue
        {
            get { return m_editValue; }
            set
            {
                if (Equals(m_editValue, value))
                    return;
                m_editValue = value;
                m_pushing = true;
                try
                {
                    foreach (BaseEdit editor in m_editors.Values)
                        editor.EditValue = value;
                }
                finally
                {
                    m_pushing = false;
                }
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override ToolStripItem CreateStripItem(BarItemLink link)
        {
            RepositoryItem repository = Edit ?? new RepositoryItemTextEdit();
            BaseEdit editor = repository.CreateEditor();
            editor.EditValue = m_editValue;
            editor.EditValueChanged += delegate
            {
                if (!m_pushing)
                    EditValue = editor.EditValue;
            };
            editor.Click += delegate { OnClick(link); };
            m_editors[link] = editor;
            int width = link.Width > 0 ? link.Width : (Width > 0 ? Width : 100);
            editor.Width = width;
            // An editor keeps the editors' font, not the larger one of the tool bar, so its text fits its width.
            editor.Font = Control.DefaultFont;
            bool showCaption = link.InMenu || link.PaintStyle == BarItemPaintStyle.Caption || link.PaintStyle == BarItemPaintStyle.CaptionGlyph;
            if (!showCaption)
                return new ToolStripControlHost(editor) { AutoSize = false, Width = width, Height = editor.Height };
            Label label = new Label { AutoSize = true, Text = Caption, TextAlign = ContentAlignment.MiddleLeft };
            Panel panel = new Panel { Height = editor.Height };
            label.Top = (panel.Height - label.Height) / 2;
            editor.Dock = DockStyle.Right;
            panel.Controls.Add(editor);
            panel.Controls.Add(label);
            ToolStripControlHost host = new ToolStripControlHost(panel) { AutoSize = false, Height = panel.Height };
            // The label sizes to its text in the font it takes from the bar, the editor keeps its width; the host
            // takes the panel's minimum size.
            EventHandler fit = delegate
            {
                panel.MinimumSize = new Size(label.Width + 4 + width, panel.Height);
                host.Width = panel.MinimumSize.Width;
                if (host.Owner != null && host.Owner.Parent is BarDockControl)
                    host.Owner.Parent.PerformLayout();
            };
            label.SizeChanged += fit;
            fit(label, EventArgs.Empty);
            return host;
        }

        internal override void UpdateStripItem(BarItemLink link)
        {
            base.UpdateStripItem(link);
            Control hosted = ((ToolStripControlHost)link.StripItem).Control;
            Label label = hosted.Controls.OfType<Label>().FirstOrDefault();
            if (label != null)
                label.Text = Caption;
        }
    }

    public class BarOptions
    {
        /// <summary>
        /// Of these options only UseWholeRow is read (in BarDockControl.OnLayout). MultiLine and
        /// DrawSizeGrip are only stored, so a bar never wraps its links onto several lines and a
        /// status bar draws no size grip, as XtraBars does when they are set.
        /// </summary>
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
        public bool AllowRename { get; set; }
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DrawDragBorder { get; set; } = true;
        public bool DrawSizeGrip { get; set; }
    }

    /// <summary>A tool bar, the main menu or the status bar of a manager.</summary>
    public class Bar : Component
    {
        bool m_visible = true;
        string m_text = string.Empty;

        public Bar()
        {
            LinksPersistInfo = new BarComponentCollection<LinkPersistInfo>(null);
            OptionsBar = new BarOptions();
        }

        public string BarName { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        /// <summary>
        /// CanDockStyle, FloatLocation, FloatSize and Offset are kept but never read: a bar cannot
        /// be floated or moved at run time, and it is placed only by DockStyle, DockRow and
        /// DockCol.
        /// </summary>
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public Point FloatLocation { get; set; }
        public Size FloatSize { get; set; }
        public int Offset { get; set; }
        public BarOptions OptionsBar { get; private set; }
        public BarComponentCollection<LinkPersistInfo> LinksPersistInfo { get; private set; }
        public BarManager Manager { get; internal set; }
        internal ToolStrip Strip { get; set; }

        public string Text
        {
            get { return m_text; }
            set
            {
                m_text = value ?? string.Empty;
                if (Strip != null)
                    Strip.Text = m_text;
            }
        }

        public bool Visible
        {
            get { return m_visible; }
            set
            {
                m_visible = value;
                if (Strip != null)
                {
                    Strip.Visible = value;
                    if (Strip.Parent != null)
                        Strip.Parent.PerformLayout();
                }
            }
        }
    }

    /// <summary>The area on one side of the form that holds the bars docked there, row by row.</summary>
    public class BarDockControl : Panel
    {
        readonly List<Bar> m_bars = new List<Bar>();

        public BarManager Manager { get; set; }

        internal void AddBar(Bar bar)
        {
            m_bars.Add(bar);
            bar.Strip.Dock = DockStyle.None;
            bar.Strip.AutoSize = false;
            if (Dock == DockStyle.Left || Dock == DockStyle.Right)
                bar.Strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            Controls.Add(bar.Strip);
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            bool vertical = Dock == DockStyle.Left || Dock == DockStyle.Right;
            int room = vertical ? Height : Width;
            int position = 0;
            foreach (IGrouping<int, Bar> row in m_bars.Where(b => b.Visible).GroupBy(b => b.DockRow).OrderBy(g => g.Key))
            {
                int offset = 0;
                int thickness = 0;
                foreach (Bar bar in row.OrderBy(b => b.DockCol))
                {
                    ToolStrip strip = bar.Strip;
                    Size size = MeasureStrip(strip, vertical);
                    // A bar that does not fit after the bars before it in its row goes onto a new line.
                    if (offset > 0 && offset + (vertical ? size.Height : size.Width) > room)
                    {
                        position += thickness;
                        offset = 0;
                        thickness = 0;
                    }
                    bool whole = bar.OptionsBar.UseWholeRow || strip is MenuStrip;
                    if (vertical)
                    {
                        strip.Bounds = new Rectangle(position, offset, size.Width, whole ? Math.Max(Height - offset, size.Height) : size.Height);
                        offset += strip.Height;
                        thickness = Math.Max(thickness, size.Width);
                    }
                    else
                    {
                        strip.Bounds = new Rectangle(offset, position, whole ? Math.Max(Width - offset, size.Width) : size.Width, size.Height);
                        offset += strip.Width;
                        thickness = Math.Max(thickness, size.Height);
                    }
                    strip.PerformLayout();
                }
                position += thickness;
            }
            if (vertical)
                Width = position;
            else
                Height = position;
        }

        /// <summary>The size the strip's shown items need, laid out along the side.</summary>
        static Size MeasureStrip(ToolStrip strip, bool vertical)
        {
            int along = 0;
            int across = 0;
            foreach (ToolStripItem item in strip.Items)
            {
                if (!item.Available)
                    continue;
                Size size = item.AutoSize ? item.GetPreferredSize(Size.Empty) : item.Size;
                along += vertical ? size.Height + item.Margin.Vertical : size.Width + item.Margin.Horizontal;
                across = Math.Max(across, vertical ? size.Width + item.Margin.Horizontal : size.Height + item.Margin.Vertical);
            }
            if (strip.GripStyle == ToolStripGripStyle.Visible)
                along += 3 + strip.GripMargin.Horizontal;
            along += vertical ? strip.Padding.Vertical : strip.Padding.Horizontal;
            across += vertical ? strip.Padding.Horizontal : strip.Padding.Vertical;
            return vertical ? new Size(Math.Max(across, 25), Math.Max(along, 20)) : new Size(Math.Max(along, 20), Math.Max(across, 25));
        }
    }

    public class BarAndDockingControllerPropertiesBar
    {
        /// <summary>
        /// Of these settings only DefaultGlyphSize is read, setting each strip's ImageScalingSize
        /// in Build. Link lighting and large glyphs are not drawn.
        /// </summary>
        public bool AllowLinkLighting { get; set; } = true;
        public Size DefaultGlyphSize { get; set; } = new Size(16, 16);
        public Size DefaultLargeGlyphSize { get; set; } = new Size(32, 32);
    }

    /// <summary>Settings shared by a bar manager and a dock manager.</summary>
    public class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController() { }
        public BarAndDockingController(IContainer container) : this() { container?.Add(this); }

        public BarAndDockingControllerPropertiesBar PropertiesBar { get; } = new BarAndDockingControllerPropertiesBar();

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A context menu of links, shown by ShowPopup or as the drop-down of a button.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        ContextMenuStrip m_dropDown;

        public PopupMenu()
        {
            LinksPersistInfo = new BarComponentCollection<LinkPersistInfo>(null);
        }

        public PopupMenu(IContainer container) : this()
        {
            container?.Add(this);
        }

        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public BarComponentCollection<LinkPersistInfo> LinksPersistInfo { get; private set; }

        public void ShowPopup(Point screenPoint)
        {
            GetDropDown().Show(screenPoint);
        }

        /// <summary>The menu strip of the popup; its items are made again from the links each time it opens.</summary>
        internal ContextMenuStrip GetDropDown()
        {
            if (m_dropDown == null)
            {
                m_dropDown = new ContextMenuStrip();
                m_dropDown.Opening += delegate { Rebuild(); };
                Rebuild();
            }
            return m_dropDown;
        }

        void Rebuild()
        {
            foreach (ToolStripItem old in m_dropDown.Items.Cast<ToolStripItem>().ToArray())
            {
                BarItemLink link = old.Tag as BarItemLink;
                if (link != null)
                    link.Item.RemoveLink(link);
            }
            m_dropDown.Items.Clear();
            BarManager.AddLinks(m_dropDown.Items, LinksPersistInfo, true, Manager);
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_dropDown != null)
                m_dropDown.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Builds its bars when initialisation ends: the main menu bar becomes a MenuStrip, the others ToolStrips, each in the
    /// dock control of its side of Form (the dock controls added without a Dock take Top, Bottom, Left and Right in turn).
    /// Item shortcuts are handled through the form's KeyDown.
    /// </summary>
    public class BarManager : Component, ISupportInitialize
    {
        bool m_initializing;
        bool m_built;

        public BarManager()
        {
            Bars = new BarComponentCollection<Bar>(b => b.Manager = this);
            Items = new BarComponentCollection<BarItem>(i => i.Manager = this);
            RepositoryItems = new RepositoryItemCollection();
            DockControls = new BarComponentCollection<BarDockControl>(d => d.Manager = this);
        }

        public BarManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        public event ShortcutItemClickEventHandler ShortcutItemClick;

        public BarComponentCollection<Bar> Bars { get; private set; }
        public BarComponentCollection<BarItem> Items { get; private set; }
        public RepositoryItemCollection RepositoryItems { get; private set; }
        public BarComponentCollection<BarDockControl> DockControls { get; private set; }
        public Control Form { get; set; }
        public object Images { get; set; }
        public BarAndDockingController Controller { get; set; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public int MaxItemId { get; set; }

        public void BeginInit()
        {
            m_initializing = true;
        }

        public void EndInit()
        {
            m_initializing = false;
            Build();
        }

        internal static Image GetImage(object images, int index)
        {
            if (index < 0)
                return null;
            ImageCollection collection = images as ImageCollection;
            if (collection != null)
                return collection.Images[index];
            ImageList list = images as ImageList;
            if (list != null && index < list.Images.Count)
                return list.Images[index];
            return null;
        }

        internal static void AddLinks(ToolStripItemCollection target, IEnumerable<LinkPersistInfo> links, bool inMenu, BarManager manager)
        {
            foreach (LinkPersistInfo info in links)
            {
                if (info.Item == null)
                    continue;
                if (info.BeginGroup && target.Count > 0)
                    target.Add(new ToolStripSeparator());
                target.Add(info.Item.CreateLink(info, inMenu, manager));
            }
        }

        void Build()
        {
            if (m_built || m_initializing || Form == null)
                return;
            m_built = true;
            DockStyle[] sides = { DockStyle.Top, DockStyle.Bottom, DockStyle.Left, DockStyle.Right };
            for (int i = 0; i < DockControls.Count && i < sides.Length; i++)
                if (DockControls[i].Dock == DockStyle.None)
                    DockControls[i].Dock = sides[i];
            foreach (Bar bar in Bars.OrderBy(b => b.DockRow).ThenBy(b => b.DockCol))
            {
                ToolStrip strip = bar == MainMenu ? new MenuStrip() : new ToolStrip();
                strip.Text = bar.Text;
                strip.Visible = bar.Visible;
                if (bar == StatusBar || bar == MainMenu)
                    strip.GripStyle = ToolStripGripStyle.Hidden;
                if (Controller != null)
                    strip.ImageScalingSize = Controller.PropertiesBar.DefaultGlyphSize;
                bar.Strip = strip;
                AddLinks(strip.Items, bar.LinksPersistInfo, bar == MainMenu, this);
                GetDockControl(bar.DockStyle).AddBar(bar);
            }
            Form form = Form as Form;
            if (form != null)
                form.KeyPreview = true;
            Form.KeyDown += OnFormKeyDown;
        }

        BarDockControl GetDockControl(BarDockStyle style)
        {
            // None and Standalone fall through to Top here. In XtraBars, None means a floating bar
            // shown at FloatLocation, and Standalone a bar inside its own standalone dock control.
            DockStyle side = style == BarDockStyle.Left ? DockStyle.Left : style == BarDockStyle.Right ? DockStyle.Right
                : style == BarDockStyle.Bottom ? DockStyle.Bottom : DockStyle.Top;
            BarDockControl dock = DockControls.FirstOrDefault(d => d.Dock == side);
            if (dock == null)
            {
                dock = new BarDockControl { Dock = side };
                DockControls.Add(dock);
                Form.Controls.Add(dock);
            }
            return dock;
        }

        void OnFormKeyDown(object sender, KeyEventArgs e)
        {
            foreach (BarItem item in Items.ToArray())
            {
                if (item.ItemShortcut == null || item.ItemShortcut.Key != e.KeyData || !item.Enabled)
                    continue;
                ShortcutItemClickEventArgs args = new ShortcutItemClickEventArgs(item, item.ItemShortcut);
                ShortcutItemClick?.Invoke(this, args);
                if (args.Cancel)
                    return;
                item.PerformClick();
                e.Handled = true;
                e.SuppressKeyPress = true;
                return;
            }
        }
    }
}
