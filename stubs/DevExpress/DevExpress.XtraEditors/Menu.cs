// Stand-in for DevExpress.Utils.Menu (DXMenuItem, DXSubMenuItem, DXPopupMenu), written from its callers in ZenvoDex.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    /// <summary>A component that shows menus for editors and grids (the bar manager).</summary>
    public interface IDXMenuManager
    {
    }

    public class DXMenuItem
    {
        public DXMenuItem() : this("") { }
        public DXMenuItem(string caption) { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) : this(caption) { if (click != null) Click += click; }

        public string Caption { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool BeginGroup { get; set; }

        public event EventHandler Click;

        public void OnClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>A tool strip item that raises this item's Click.</summary>
        public virtual ToolStripItem CreateToolStripItem()
        {
            ToolStripMenuItem item = new ToolStripMenuItem(Caption) { Enabled = Enabled, Visible = Visible, Tag = this };
            item.Click += delegate { OnClick(); };
            return item;
        }
    }

    public class DXMenuItemCollection : List<DXMenuItem>
    {
    }

    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem() { }
        public DXSubMenuItem(string caption) : base(caption) { }

        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();

        public override ToolStripItem CreateToolStripItem()
        {
            ToolStripMenuItem item = new ToolStripMenuItem(Caption) { Enabled = Enabled, Visible = Visible, Tag = this };
            // Children's BeginGroup is ignored at this level, so submenus get no separators,
            // unlike DevExpress menus, which honour BeginGroup at every level.
            foreach (DXMenuItem child in Items)
                item.DropDownItems.Add(child.CreateToolStripItem());
            return item;
        }
    }

    public class DXPopupMenu : DXSubMenuItem
    {
        /// <summary>Shows the items as a context menu at a point of the control.</summary>
        public void ShowPopup(Control control, System.Drawing.Point location)
        {
            ContextMenuStrip strip = new ContextMenuStrip();
            foreach (DXMenuItem item in Items)
            {
                if (item.BeginGroup && strip.Items.Count > 0)
                    strip.Items.Add(new ToolStripSeparator());
                strip.Items.Add(item.CreateToolStripItem());
            }
            strip.Closed += delegate { control.BeginInvoke((MethodInvoker)strip.Dispose); };
            strip.Show(control, location);
        }
    }
}
