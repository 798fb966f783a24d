// Stand-in for DevExpress.XtraBars.Docking (DockManager, DockPanel, ControlContainer): panels docked to a side of the form, or tabbed in a container panel, written from their callers in ZenvoDex.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Docking.Helpers
{
    public enum DockMode { Standard, VS2005 }
}

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }

    public class DockingOptions
    {
        public bool ShowCloseButton { get; set; } = true;
    }

    public class DockPanelOptions
    {
        public bool ShowAutoHideButton { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
    }

    public class DockPanelCollection : Collection<DockPanel>
    {
        public void AddRange(DockPanel[] panels)
        {
            foreach (DockPanel panel in panels)
                Add(panel);
        }
    }

    /// <summary>Keeps the root panels of a form; at the end of initialisation it puts those not yet on the form onto it.</summary>
    public class DockManager : Component, ISupportInitialize
    {
        public DockManager() { }
        public DockManager(IContainer container) : this() { container?.Add(this); }

        public BarAndDockingController Controller { get; set; }
        /// <summary>
        /// The mode is stored but ignored here; in DevExpress it changes how docked panels look and
        /// behave.
        /// </summary>
        public Helpers.DockMode DockMode { get; set; }
        public DockingOptions DockingOptions { get; } = new DockingOptions();
        public Control Form { get; set; }
        public object Images { get; set; }
        public DockPanelCollection RootPanels { get; } = new DockPanelCollection();
        public StringCollection TopZIndexControls { get; } = new StringCollection();

        public void BeginInit() { }

        public void EndInit()
        {
            foreach (DockPanel panel in RootPanels)
            {
                panel.DockManager = this;
                if (Form != null && panel.Parent == null)
                    Form.Controls.Add(panel);
                if (panel.Parent != null && panel.Dock != DockingStyle.Fill && panel.Dock != DockingStyle.Float)
                {
                    // A splitter on the panel's inner edge lets the user resize it.
                    Splitter splitter = new Splitter { Dock = ((Control)panel).Dock };
                    panel.Parent.Controls.Add(splitter);
                    panel.Parent.Controls.SetChildIndex(splitter, panel.Parent.Controls.GetChildIndex(panel));
                }
            }
        }
    }

    /// <summary>The client area of a dock panel.</summary>
    public class ControlContainer : Panel
    {
        public ControlContainer()
        {
            Dock = DockStyle.Fill;
        }
    }

    /// <summary>
    /// A panel with a caption docked to a side of its parent (Dock), or filling it. With Tabbed set the child dock
    /// panels become the pages of a tab control; ActiveChild is the page shown.
    /// </summary>
    public class DockPanel : Panel
    {
        readonly Label m_header;
        TabControl m_tabs;
        DockingStyle m_dock = DockingStyle.Float;
        Size m_originalSize;
        bool m_tabbed;
        DockPanel m_activeChild;

        public DockPanel()
        {
            // The caption is a plain label with no buttons, so ShowCloseButton and
            // ShowAutoHideButton in Options have no effect in this stub; DevExpress draws these
            // buttons in the panel caption as the options set them.
            m_header = new Label { Dock = DockStyle.Top, Height = 20, TextAlign = ContentAlignment.MiddleLeft, BackColor = SystemColors.ActiveCaption, ForeColor = SystemColors.ActiveCaptionText };
            Controls.Add(m_header);
            Appearance.Changed += delegate { ApplyAppearance(); };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DockPanelOptions Options { get; } = new DockPanelOptions();
        public bool FloatVertical { get; set; }
        public Guid ID { get; set; }
        public DockManager DockManager { get; internal set; }

        public new DockingStyle Dock
        {
            get { return m_dock; }
            set
            {
                m_dock = value;
                switch (value)
                {
                    case DockingStyle.Top: base.Dock = DockStyle.Top; break;
                    case DockingStyle.Bottom: base.Dock = DockStyle.Bottom; break;
                    case DockingStyle.Left: base.Dock = DockStyle.Left; break;
                    case DockingStyle.Right: base.Dock = DockStyle.Right; break;
                    case DockingStyle.Fill: base.Dock = DockStyle.Fill; break;
                    // Float maps to DockStyle.None, so the panel stays inside its parent;
                    // DevExpress instead moves a floating panel into a separate float window.
                    default: base.Dock = DockStyle.None; break;
                }
                ApplyOriginalSize();
            }
        }

        /// <summary>The width of a panel docked left or right, the height of one docked top or bottom.</summary>
        public Size OriginalSize
        {
            get { return m_originalSize; }
            set
            {
                m_originalSize = value;
                ApplyOriginalSize();
            }
        }

        public bool Tabbed
        {
            get { return m_tabbed; }
            set
            {
                m_tabbed = value;
                ArrangeTabs();
                UpdateHeader();
            }
        }

        public DockPanel ActiveChild
        {
            get
            {
                if (m_tabs != null && m_tabs.SelectedTab != null)
                    return m_tabs.SelectedTab.Controls.OfType<DockPanel>().FirstOrDefault();
                return m_activeChild;
            }
            set
            {
                m_activeChild = value;
                if (m_tabs != null && value != null && value.Parent is TabPage && value.Parent.Parent == m_tabs)
                    m_tabs.SelectedTab = (TabPage)value.Parent;
            }
        }

        void ApplyOriginalSize()
        {
            if (m_dock == DockingStyle.Left || m_dock == DockingStyle.Right)
                Width = m_originalSize.Width;
            else if (m_dock == DockingStyle.Top || m_dock == DockingStyle.Bottom)
                Height = m_originalSize.Height;
        }

        void ApplyAppearance()
        {
            if (Appearance.Options.UseBackColor)
                BackColor = Appearance.BackColor;
        }

        void ArrangeTabs()
        {
            if (!m_tabbed)
                return;
            if (m_tabs == null)
            {
                m_tabs = new TabControl { Dock = DockStyle.Fill };
                Controls.Add(m_tabs);
                m_tabs.BringToFront();
            }
            foreach (DockPanel panel in Controls.OfType<DockPanel>().ToArray())
            {
                TabPage page = new TabPage(panel.Text);
                page.Controls.Add(panel);
                panel.Dock = DockingStyle.Fill;
                m_tabs.TabPages.Add(page);
            }
            ActiveChild = m_activeChild;
        }

        void UpdateHeader()
        {
            m_header.Text = Text;
            m_header.Visible = !m_tabbed && !(Parent is TabPage);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control == m_header)
                return;
            m_header.SendToBack();
            if (m_tabbed && e.Control is DockPanel)
                ArrangeTabs();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            UpdateHeader();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            UpdateHeader();
            if (Parent is TabPage)
                Parent.Text = Text;
        }
    }
}
