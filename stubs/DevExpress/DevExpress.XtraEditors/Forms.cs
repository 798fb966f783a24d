// Stand-in for the DevExpress.XtraEditors forms and plain controls (XtraForm, XtraUserControl, buttons, labels, panels, split container, message box), written from their callers in ZenvoDex.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        public XtraForm()
        {
            Appearance = new AppearanceObject();
            Appearance.Bind(this);
        }

        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Bind(this);
        }

        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public static class XtraMessageBox
    {
        /// <summary>
        /// Each overload hands its arguments to the Windows Forms MessageBox, so the system dialog
        /// appears instead of the skinned dialog that DevExpress draws for XtraMessageBox.
        /// </summary>
        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
        public static DialogResult Show(IWin32Window owner, string text) { return MessageBox.Show(owner, text); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(owner, text, caption, buttons, icon); }
    }

    public class BaseButton : Button
    {
        public BaseButton()
        {
            Appearance = new AppearanceObject();
            Appearance.Bind(this);
        }

        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public IStyleController StyleController { get; set; }
        public bool AllowFocus { get { return GetStyle(ControlStyles.Selectable); } set { SetStyle(ControlStyles.Selectable, value); } }

        public BorderStyles ButtonStyle
        {
            // Reading the style back gives only Flat or Default. Flat, UltraFlat and NoBorder all
            // come back as Flat, and every other style comes back as Default, whereas DevExpress
            // returns the style that was set.
            get { return FlatStyle == FlatStyle.Flat ? BorderStyles.Flat : BorderStyles.Default; }
            set { FlatStyle = value == BorderStyles.Flat || value == BorderStyles.UltraFlat || value == BorderStyles.NoBorder ? FlatStyle.Flat : FlatStyle.Standard; }
        }
    }

    public class SimpleButton : BaseButton
    {
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance = new AppearanceObject();
            Appearance.Bind(this);
            Appearance.Changed += delegate
            {
                if (Appearance.Options.UseTextOptions)
                    TextAlign = Appearance.TextOptions.ToContentAlignment();
            };
        }

        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        BorderStyles m_borderStyle;

        public PanelControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Bind(this);
        }

        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public new BorderStyles BorderStyle
        {
            get { return m_borderStyle; }
            set
            {
                m_borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None
                    : value == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        public CheckedListBoxControl()
        {
            CheckOnClick = true;
            Appearance = new AppearanceObject();
            Appearance.Bind(this);
        }

        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class HScrollBar : System.Windows.Forms.HScrollBar
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public enum SplitFixedPanel { None, Panel1, Panel2 }

    /// <summary>One side of a SplitContainerControl.</summary>
    public class SplitGroupPanel : PanelControl
    {
        int m_minSize;

        internal SplitContainer Owner;
        internal bool IsPanel1;

        public int MinSize
        {
            get { return m_minSize; }
            set
            {
                m_minSize = value;
                if (Owner != null)
                {
                    if (IsPanel1)
                        Owner.Panel1MinSize = value;
                    else
                        Owner.Panel2MinSize = value;
                }
            }
        }
    }

    /// <summary>Two panels with a movable splitter, on a Windows Forms SplitContainer.</summary>
    public class SplitContainerControl : Control, ISupportInitialize
    {
        readonly SplitContainer m_split = new SplitContainer { Dock = DockStyle.Fill };
        SplitFixedPanel m_fixedPanel = SplitFixedPanel.Panel1;

        public SplitContainerControl()
        {
            Panel1 = new SplitGroupPanel { Dock = DockStyle.Fill, Owner = m_split, IsPanel1 = true, BorderStyle = BorderStyles.NoBorder };
            Panel2 = new SplitGroupPanel { Dock = DockStyle.Fill, Owner = m_split, BorderStyle = BorderStyles.NoBorder };
            m_split.Panel1.Controls.Add(Panel1);
            m_split.Panel2.Controls.Add(Panel2);
            m_split.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            Controls.Add(m_split);
            Size = new Size(400, 300);
        }

        public SplitGroupPanel Panel1 { get; }
        public SplitGroupPanel Panel2 { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public bool AlwaysScrollActiveControlIntoView { get; set; } = true;

        /// <summary>True puts the panels side by side, false one above the other.</summary>
        public bool Horizontal
        {
            get { return m_split.Orientation == Orientation.Vertical; }
            set { m_split.Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        }

        public int SplitterPosition
        {
            get { return m_split.SplitterDistance; }
            set
            {
                int max = (Horizontal ? m_split.Width : m_split.Height) - m_split.SplitterWidth;
                if (value >= 0 && value <= Math.Max(0, max))
                    m_split.SplitterDistance = value;
            }
        }

        public SplitFixedPanel FixedPanel
        {
            get { return m_fixedPanel; }
            set
            {
                m_fixedPanel = value;
                m_split.FixedPanel = value == SplitFixedPanel.Panel1 ? System.Windows.Forms.FixedPanel.Panel1
                    : value == SplitFixedPanel.Panel2 ? System.Windows.Forms.FixedPanel.Panel2 : System.Windows.Forms.FixedPanel.None;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
