// Stand-in for DevExpress.XtraLayout (layout control, groups, items, tabbed groups), written from its callers in ZenvoDex.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
    public enum LayoutType { Horizontal, Vertical }

    /// <summary>Space around an item's content: left, right, top, bottom.</summary>
    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }
        public Padding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }
}

namespace DevExpress.XtraLayout
{
    public enum MoveFocusDirection { AcrossThenDown, DownThenAcross }

    public class BackgroundImageOptions
    {
        public Image Image { get; set; }
        public ImageLayout Layout { get; set; } = ImageLayout.Tile;
        public bool Visible { get; set; }
    }

    public class OptionsFocus
    {
        public MoveFocusDirection MoveFocusDirection { get; set; }
        public bool AllowFocusControlOnActivatedTabPage { get; set; }
        public bool EnableAutoTabOrder { get; set; } = true;
    }

    public class OptionsView
    {
        public bool UseDefaultDragAndDropRendering { get; set; } = true;
        public bool DrawItemBorders { get; set; }
    }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class LayoutAppearanceCollection
    {
        public AppearanceObject Control { get; } = new AppearanceObject();
        public AppearanceObject ControlDisabled { get; } = new AppearanceObject();
        public AppearanceObject DisabledLayoutGroupCaption { get; } = new AppearanceObject();
        public AppearanceObject DisabledLayoutItem { get; } = new AppearanceObject();
    }

    /// <summary>An area of a layout group. Location and Size are the designed place within the group.</summary>
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        string m_text = "";
        bool m_textVisible = true;
        LayoutVisibility m_visibility = LayoutVisibility.Always;

        public string Name { get; set; } = "";
        public string CustomizationFormText { get; set; } = "";
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size TextSize { get; set; }
        public int TextToControlDistance { get; set; } = 5;
        public bool AllowHotTrack { get; set; }
        public Utils.Padding Padding { get; set; } = new Utils.Padding(2);
        public Utils.Padding Spacing { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public LayoutGroup Parent { get; internal set; }
        public object Tag { get; set; }

        public string Text { get { return m_text; } set { m_text = value ?? ""; Changed(); } }
        public bool TextVisible { get { return m_textVisible; } set { m_textVisible = value; Changed(); } }
        public LayoutVisibility Visibility { get { return m_visibility; } set { m_visibility = value; Changed(); } }
        public bool Visible => m_visibility == LayoutVisibility.Always || m_visibility == LayoutVisibility.OnlyInRuntime;

        public LayoutControl Owner
        {
            get
            {
                BaseLayoutItem item = this;
                while (item.Parent != null)
                    item = item.Parent;
                return item.m_owner;
            }
        }

        internal LayoutControl m_owner;

        protected void Changed()
        {
            Owner?.PerformLayout();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        Control m_control;

        public Control Control
        {
            get { return m_control; }
            set { m_control = value; Changed(); }
        }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
        public EmptySpaceItem() { TextVisible = false; }
    }

    /// <summary>
    /// A plain area with no behaviour of its own: unlike a DevExpress splitter, the user cannot
    /// drag it to resize the items beside it.
    /// </summary>
    public class SplitterItem : BaseLayoutItem
    {
    }

    public class LayoutGroupItemCollection : Collection<BaseLayoutItem>
    {
        readonly BaseLayoutItem m_owner;

        internal LayoutGroupItemCollection(BaseLayoutItem owner) { m_owner = owner; }

        public void AddRange(BaseLayoutItem[] items)
        {
            foreach (BaseLayoutItem item in items)
                Add(item);
        }

        protected override void InsertItem(int index, BaseLayoutItem item)
        {
            base.InsertItem(index, item);
            item.Parent = m_owner as LayoutGroup ?? (m_owner as TabbedGroup)?.Parent;
            m_owner.Owner?.PerformLayout();
        }

        protected override void RemoveItem(int index)
        {
            LayoutControl owner = m_owner.Owner;
            base.RemoveItem(index);
            owner?.PerformLayout();
        }
    }

    public class LayoutGroup : BaseLayoutItem
    {
        public LayoutGroup()
        {
            Items = new LayoutGroupItemCollection(this);
        }

        public LayoutGroupItemCollection Items { get; }
        public LayoutType DefaultLayoutType { get; set; } = LayoutType.Vertical;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; } = DefaultBoolean.Default;
        public bool GroupBordersVisible { get; set; } = true;
        public BackgroundImageOptions BackgroundImageOptions { get; } = new BackgroundImageOptions();
        public AppearanceObject AppearanceGroup { get; } = new AppearanceObject();
    }

    public class LayoutControlGroup : LayoutGroup
    {
    }

    /// <summary>Groups shown as tab pages, one page at a time.</summary>
    public class TabbedGroup : BaseLayoutItem
    {
        int m_selectedIndex;

        /// <summary>
        /// Raised with EventArgs.Empty here; in DevExpress this event passes
        /// LayoutTabPageChangedEventArgs, which carry the previous and the new page.
        /// </summary>
        public event EventHandler SelectedPageChanged;

        public TabbedGroup()
        {
            TabPages = new LayoutGroupItemCollection(this);
        }

        public LayoutGroupItemCollection TabPages { get; }

        public int SelectedTabPageIndex
        {
            get { return m_selectedIndex; }
            set
            {
                if (m_selectedIndex == value)
                    return;
                m_selectedIndex = value;
                Changed();
                SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public LayoutGroup SelectedTabPage
        {
            get { return m_selectedIndex >= 0 && m_selectedIndex < TabPages.Count ? TabPages[m_selectedIndex] as LayoutGroup : null; }
            set { SelectedTabPageIndex = TabPages.IndexOf(value); }
        }
    }

    public class TabbedControlGroup : TabbedGroup
    {
    }

    /// <summary>
    /// Places the controls of its items. A group whose items have designed places scales them to
    /// the room it gets; items without places stack (vertical groups) or sit side by side.
    /// Hidden items hide their controls; a tabbed group shows a TabControl.
    /// </summary>
    public class LayoutControl : ScrollableControl, ISupportInitialize, IStyleController
    {
        LayoutControlGroup m_root;
        readonly Dictionary<BaseLayoutItem, Label> m_captions = new Dictionary<BaseLayoutItem, Label>();
        readonly Dictionary<TabbedGroup, TabControl> m_tabs = new Dictionary<TabbedGroup, TabControl>();
        bool m_arranging;

        public LayoutControl()
        {
            AutoScroll = true;
            Root = new LayoutControlGroup { Name = "Root", TextVisible = false };
        }

        /// <summary>
        /// None of the layout code here reads OptionsFocus, OptionsView, OptionsCustomizationForm
        /// or Appearance, so setting them changes nothing on screen, whereas DevExpress applies
        /// them to focus order, item borders and appearance.
        /// </summary>
        public OptionsFocus OptionsFocus { get; } = new OptionsFocus();
        public OptionsView OptionsView { get; } = new OptionsView();
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public LayoutAppearanceCollection Appearance { get; } = new LayoutAppearanceCollection();

        public LayoutControlGroup Root
        {
            get { return m_root; }
            set
            {
                if (m_root != null)
                    m_root.m_owner = null;
                m_root = value;
                if (m_root != null)
                    m_root.m_owner = this;
                PerformLayout();
            }
        }

        public LayoutControlItem AddItem(string text, Control control)
        {
            if (control.Parent != this)
                Controls.Add(control);
            LayoutControlItem item = new LayoutControlItem { Text = text, Control = control };
            Root.Items.Add(item);
            return item;
        }

        public void BeginInit() { }
        public void EndInit() { PerformLayout(); }
        public void BeginUpdate() { SuspendLayout(); }
        public void EndUpdate() { ResumeLayout(true); }

        /// <summary>
        /// Captions here are real Label child controls, cached per item in m_captions and placed by
        /// ArrangeGroup and ArrangeItem. DevExpress paints item and group captions onto the layout
        /// control itself. Any child control that no visible item places in a pass is set
        /// invisible.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (m_root == null || m_arranging)
                return;
            m_arranging = true;
            try
            {
                if (m_root.BackgroundImageOptions.Visible)
                {
                    BackgroundImage = m_root.BackgroundImageOptions.Image;
                    BackgroundImageLayout = m_root.BackgroundImageOptions.Layout;
                }
                HashSet<Control> shown = new HashSet<Control>();
                // Rooms shorter than the design scroll instead of squeezing the editors.
                int designHeight = DesignedSize(m_root).Height;
                Rectangle room = ClientRectangle;
                if (designHeight > room.Height)
                {
                    AutoScrollMinSize = new Size(0, designHeight);
                    room = new Rectangle(AutoScrollPosition.X, AutoScrollPosition.Y, ClientSize.Width - (VScroll ? 0 : SystemInformation.VerticalScrollBarWidth), designHeight);
                }
                else
                    AutoScrollMinSize = Size.Empty;
                ArrangeGroup(m_root, this, room, shown);
                foreach (Control c in Controls)
                    if (!shown.Contains(c))
                        c.Visible = false;
            }
            finally
            {
                m_arranging = false;
            }
        }

        void ArrangeGroup(LayoutGroup group, Control host, Rectangle bounds, HashSet<Control> shown, bool isTabPage = false)
        {
            // A visible group border gets only a bold caption label 20 pixels high, with no frame
            // drawn around the group, unlike DevExpress, which draws a group box border and
            // caption bar.
            if (group != m_root && !isTabPage && group.TextVisible && group.GroupBordersVisible && group.Text.Length > 0)
            {
                Label caption = Caption(group, host);
                if (!caption.Font.Bold)
                    caption.Font = new Font(Font, FontStyle.Bold);
                caption.SetBounds(bounds.X + 2, bounds.Y, bounds.Width - 4, 20);
                shown.Add(caption);
                bounds = new Rectangle(bounds.X, bounds.Y + 20, bounds.Width, Math.Max(0, bounds.Height - 20));
            }
            List<BaseLayoutItem> items = new List<BaseLayoutItem>();
            foreach (BaseLayoutItem item in group.Items)
                if (item.Visible)
                    items.Add(item);
            if (items.Count == 0)
                return;

            Size design = DesignedSize(group);
            if (!design.IsEmpty)
            {
                int width = design.Width, height = design.Height;
                double sx = (double)bounds.Width / width, sy = Math.Max(1.0, (double)bounds.Height / height);
                foreach (BaseLayoutItem item in items)
                {
                    Rectangle r = new Rectangle(bounds.X + (int)(item.Location.X * sx), bounds.Y + (int)(item.Location.Y * sy),
                        (int)Math.Ceiling(item.Size.Width * sx), (int)Math.Ceiling(item.Size.Height * sy));
                    ArrangeItem(item, host, r, shown);
                }
                return;
            }

            bool vertical = group.DefaultLayoutType == LayoutType.Vertical;
            if (!vertical)
            {
                int w = bounds.Width / items.Count;
                for (int i = 0; i < items.Count; i++)
                    ArrangeItem(items[i], host, new Rectangle(bounds.X + i * w, bounds.Y, w, bounds.Height), shown);
                return;
            }
            // Stacked: each item takes its control's height; empty space and groups share the rest.
            int fixedHeight = 0, stretch = 0;
            foreach (BaseLayoutItem item in items)
            {
                int h = FixedHeight(item);
                if (h < 0)
                    stretch++;
                else
                    fixedHeight += h;
            }
            int rest = stretch > 0 ? Math.Max(0, bounds.Height - fixedHeight) / stretch : 0;
            int y = bounds.Y;
            foreach (BaseLayoutItem item in items)
            {
                int h = FixedHeight(item);
                if (h < 0)
                    h = rest;
                ArrangeItem(item, host, new Rectangle(bounds.X, y, bounds.Width, h), shown);
                y += h;
            }
        }

        /// <summary>The room the group's shown items were designed for; empty when they have no designed places.</summary>
        static Size DesignedSize(LayoutGroup group)
        {
            int width = 0, height = 0;
            foreach (BaseLayoutItem item in group.Items)
            {
                if (!item.Visible)
                    continue;
                if (item.Size.Width <= 0 || item.Size.Height <= 0)
                    return Size.Empty;
                width = Math.Max(width, item.Location.X + item.Size.Width);
                height = Math.Max(height, item.Location.Y + item.Size.Height);
            }
            return new Size(width, height);
        }

        static int FixedHeight(BaseLayoutItem item)
        {
            LayoutControlItem ci = item as LayoutControlItem;
            if (ci == null || ci.Control == null)
                return -1;
            return ci.Control.Height + ci.Padding.Top + ci.Padding.Bottom;
        }

        void ArrangeItem(BaseLayoutItem item, Control host, Rectangle r, HashSet<Control> shown)
        {
            LayoutGroup group = item as LayoutGroup;
            if (group != null)
            {
                ArrangeGroup(group, host, r, shown);
                return;
            }
            TabbedGroup tabbed = item as TabbedGroup;
            if (tabbed != null)
            {
                ArrangeTabs(tabbed, host, r, shown);
                return;
            }
            r = new Rectangle(r.X + item.Padding.Left, r.Y + item.Padding.Top,
                Math.Max(0, r.Width - item.Padding.Left - item.Padding.Right), Math.Max(0, r.Height - item.Padding.Top - item.Padding.Bottom));
            if (item.TextVisible && item.Text.Length > 0)
            {
                Label caption = Caption(item, host);
                int textWidth = item.TextSize.Width > 0 ? item.TextSize.Width : TextRenderer.MeasureText(item.Text, caption.Font).Width + 4;
                bool captionOnly = !(item is LayoutControlItem) || ((LayoutControlItem)item).Control == null;
                // The caption label is at least 14 pixels high, even when the item is squeezed to
                // less than that.
                caption.SetBounds(r.X, r.Y, captionOnly ? r.Width : Math.Min(textWidth, r.Width), Math.Max(r.Height, 14));
                shown.Add(caption);
                int used = Math.Min(textWidth + item.TextToControlDistance, r.Width);
                r = new Rectangle(r.X + used, r.Y, r.Width - used, r.Height);
            }
            Control control = (item as LayoutControlItem)?.Control;
            if (control == null)
                return;
            if (control.Parent != host)
                control.Parent = host;
            control.Bounds = r;
            control.Visible = true;
            shown.Add(control);
        }

        void ArrangeTabs(TabbedGroup tabbed, Control host, Rectangle r, HashSet<Control> shown)
        {
            TabControl tabs;
            if (!m_tabs.TryGetValue(tabbed, out tabs))
            {
                tabs = new TabControl();
                // The tab strip is a Windows Forms TabControl. Picking a tab copies its index back
                // to SelectedTabPageIndex, but only when the pick does not happen inside a layout
                // pass.
                tabs.SelectedIndexChanged += delegate
                {
                    if (!m_arranging)
                        tabbed.SelectedTabPageIndex = tabs.SelectedIndex;
                };
                m_tabs[tabbed] = tabs;
            }
            if (tabs.Parent != host)
                tabs.Parent = host;
            tabs.Bounds = r;
            tabs.Visible = true;
            shown.Add(tabs);
            List<LayoutGroup> pages = new List<LayoutGroup>();
            foreach (BaseLayoutItem page in tabbed.TabPages)
                if (page.Visible && page is LayoutGroup)
                    pages.Add((LayoutGroup)page);
            while (tabs.TabPages.Count > pages.Count)
                tabs.TabPages.RemoveAt(tabs.TabPages.Count - 1);
            while (tabs.TabPages.Count < pages.Count)
                tabs.TabPages.Add(new TabPage());
            for (int i = 0; i < pages.Count; i++)
            {
                TabPage tabPage = tabs.TabPages[i];
                tabPage.Text = pages[i].Text;
                if (tabPage.Tag == null)
                {
                    tabPage.Tag = pages[i];
                    tabPage.Resize += delegate
                    {
                        if (!m_arranging)
                            PerformLayout();
                    };
                }
                HashSet<Control> pageShown = new HashSet<Control>();
                Rectangle pageBounds = tabPage.ClientRectangle.IsEmpty ? new Rectangle(Point.Empty, tabs.DisplayRectangle.Size) : tabPage.ClientRectangle;
                ArrangeGroup(pages[i], tabPage, pageBounds, pageShown, true);
                foreach (Control c in tabPage.Controls)
                    if (!pageShown.Contains(c))
                        c.Visible = false;
                foreach (Control c in pageShown)
                    shown.Add(c);
            }
            int selected = pages.IndexOf(tabbed.SelectedTabPage);
            if (selected >= 0 && tabs.SelectedIndex != selected)
                tabs.SelectedIndex = selected;
        }

        Label Caption(BaseLayoutItem item, Control host)
        {
            Label label;
            if (!m_captions.TryGetValue(item, out label))
            {
                label = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft, BackColor = Color.Transparent };
                m_captions[item] = label;
            }
            label.Text = item.Text;
            item.AppearanceItemCaption.ApplyTo(label);
            if (item.AppearanceItemCaption.Options.UseTextOptions)
                label.TextAlign = item.AppearanceItemCaption.TextOptions.ToContentAlignment();
            if (label.Parent != host)
                label.Parent = host;
            label.Visible = true;
            return label;
        }
    }
}
