// Stand-in for the DevExpress.XtraEditors tile control (TileControl, TileGroup, TileItem), shown as a flow of buttons; written from its callers in ZenvoDex.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public enum TileItemSize { Default, Small, Medium, Wide, Large }
    public enum TileItemContentAlignment { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight, Manual }
    public enum TileItemImageScaleMode { Default, NoScale, Stretch, ZoomInside, ZoomOutside, Squeeze }

    public interface ITileItemProperties
    {
        bool AllowHtmlDraw { get; set; }
    }

    public class TileItemEventArgs : EventArgs
    {
        public TileItemEventArgs(TileItem item) { Item = item; }
        public TileItem Item { get; }
    }

    public delegate void TileItemClickEventHandler(object sender, TileItemEventArgs e);

    public class TileItemElement
    {
        public string Text { get; set; } = "";
        public StateAppearances Appearance { get; } = new StateAppearances();
    }

    public class TileItemElementCollection : Collection<TileItemElement>
    {
        internal event EventHandler Changed;

        protected override void InsertItem(int index, TileItemElement item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>A tile: shown as a button with the elements' text over the background image; the button follows later changes of size, text, picture and colours.</summary>
    public class TileItem : Component
    {
        bool m_enabled = true;
        Image m_image;
        TileItemSize m_itemSize = TileItemSize.Medium;
        internal Button Button;

        public TileItem()
        {
            AppearanceItem.Normal.Changed += delegate { UpdateButton(); };
            Elements.Changed += delegate { UpdateButton(); };
        }

        public event TileItemClickEventHandler ItemClick;

        public string Name { get; set; } = "";
        public int Id { get; set; }
        public object Tag { get; set; }
        public TileItemSize ItemSize
        {
            get { return m_itemSize; }
            set
            {
                m_itemSize = value;
                UpdateButton();
            }
        }
        public Image BackgroundImage
        {
            get { return m_image; }
            set
            {
                m_image = value;
                UpdateButton();
            }
        }
        /// <summary>
        /// These two are stored but not used. The button always centres BackgroundImage at its own
        /// size, while DevExpress places and scales a tile's background image by these settings.
        /// </summary>
        public TileItemContentAlignment BackgroundImageAlignment { get; set; }
        public TileItemImageScaleMode BackgroundImageScaleMode { get; set; }
        public StateAppearances AppearanceItem { get; } = new StateAppearances();
        public TileItemElementCollection Elements { get; } = new TileItemElementCollection();
        public string Text => Elements.Count > 0 ? Elements[0].Text : "";

        public bool Enabled
        {
            get { return m_enabled; }
            set
            {
                m_enabled = value;
                UpdateButton();
            }
        }

        public void PerformClick()
        {
            if (m_enabled)
                ItemClick?.Invoke(this, new TileItemEventArgs(this));
        }

        internal Button CreateButton()
        {
            Button = new Button
            {
                FlatStyle = FlatStyle.Flat,
                TextAlign = ContentAlignment.BottomLeft,
                ImageAlign = ContentAlignment.MiddleCenter,
                Margin = new Padding(4)
            };
            Button.Click += delegate { PerformClick(); };
            UpdateButton();
            return Button;
        }

        /// <summary>Shows the tile's current size, text, picture, state and colours on its button.</summary>
        void UpdateButton()
        {
            if (Button == null)
                return;
            Button.Size = m_itemSize == TileItemSize.Small ? new Size(70, 70) : m_itemSize == TileItemSize.Wide ? new Size(310, 150)
                : m_itemSize == TileItemSize.Large ? new Size(310, 310) : new Size(150, 150);
            Button.Text = Text;
            Button.Image = m_image;
            Button.Enabled = m_enabled;
            // Only the Normal appearance reaches the button. Hovered, Pressed, Selected and
            // Disabled are kept but never shown, whereas DevExpress tiles change look by state.
            AppearanceObject normal = AppearanceItem.Normal;
            normal.ApplyTo(Button);
            if (normal.ForeColor.IsEmpty)
                Button.ForeColor = Color.White;
        }
    }

    public class TileItemCollection : Collection<TileItem>
    {
        internal event EventHandler Changed;

        protected override void InsertItem(int index, TileItem item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class TileGroup : Component
    {
        public TileGroup()
        {
            Items.Changed += delegate { Owner?.RebuildTiles(); };
        }

        internal TileControl Owner;

        public string Name { get; set; } = "";
        public string Text { get; set; } = "";
        public TileItemCollection Items { get; } = new TileItemCollection();
    }

    public class TileGroupCollection : Collection<TileGroup>
    {
        readonly TileControl m_owner;

        internal TileGroupCollection(TileControl owner) { m_owner = owner; }

        /// <summary>
        /// Only insertion and removal by index are overridden. Clear and replacing a group by index
        /// keep the old Owner and leave the buttons as they were, while the DevExpress TileControl
        /// updates its tiles on any change of Groups.
        /// </summary>
        protected override void InsertItem(int index, TileGroup item)
        {
            base.InsertItem(index, item);
            item.Owner = m_owner;
            m_owner.RebuildTiles();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            m_owner.RebuildTiles();
        }
    }

    /// <summary>Groups of tiles laid out in a flow, group after group.</summary>
    public class TileControl : FlowLayoutPanel
    {
        public TileControl()
        {
            Groups = new TileGroupCollection(this);
            AutoScroll = true;
            Padding = new Padding(20);
        }

        public TileGroupCollection Groups { get; }
        public int MaxId { get; set; }
        public Size DragSize { get; set; }
        public HorzAlignment HorizontalContentAlignment { get; set; }
        public VertAlignment VerticalContentAlignment { get; set; }

        internal void RebuildTiles()
        {
            SuspendLayout();
            Controls.Clear();
            foreach (TileGroup group in Groups)
            {
                foreach (TileItem item in group.Items)
                    Controls.Add(item.CreateButton());
                if (Controls.Count > 0)
                    SetFlowBreak(Controls[Controls.Count - 1], true);
            }
            ResumeLayout();
        }
    }
}
