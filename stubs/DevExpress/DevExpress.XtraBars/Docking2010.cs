// Stand-in for DevExpress.XtraBars.Docking2010 (DocumentManager, WindowsUIView with its page groups, documents, flyouts and buttons): the view shows the active document's control under its page group's caption and buttons, written from their callers in ZenvoDex.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Animation;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.WindowsUI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ButtonPanel;

namespace DevExpress.XtraBars.Docking2010
{
    /// <summary>
    /// Imitates the DevExpress Docking2010 document manager with plain Windows Forms controls.
    /// DocumentManager.EndInit hands itself to its view, and WindowsUIView builds a host panel in
    /// the container from a caption label, a row of button controls and a content panel. Activating
    /// a document asks QueryControl for its control once, selects that document in its page group
    /// and swaps the control into the content panel, while the caption and buttons follow the shown
    /// container through its change events. Button clicks reach the owner set by the button
    /// collection, which raises ButtonClick, ButtonChecked or ButtonUnchecked, and flyouts run as
    /// modal dialogs.
    /// </summary>
    public enum ButtonStyle { PushButton, CheckButton }
    public enum ImageLocation { Default, AboveText, BelowText, BeforeText, AfterText }
    public enum DocumentManagerStringId { Active }

    public delegate void ButtonEventHandler(object sender, ButtonEventArgs e);

    public class ButtonEventArgs : EventArgs
    {
        public ButtonEventArgs(IBaseButton button)
        {
            Button = button;
        }

        public IBaseButton Button { get; private set; }
    }

    /// <summary>Texts of the document manager's own elements.</summary>
    public class DocumentManagerLocalizer
    {
        public static DocumentManagerLocalizer Active { get; } = new DocumentManagerLocalizer();

        public string GetLocalizedString(DocumentManagerStringId id)
        {
            switch (id)
            {
                case DocumentManagerStringId.Active:
                    return "Active";
                default:
                    return id.ToString();
            }
        }
    }

    public class WindowsUIButtonImageOptions
    {
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
        public ImageLocation Location { get; set; }
    }

    /// <summary>
    /// A push or check button of a page group or a button panel. A check button toggles Checked when clicked and raises its
    /// owner's ButtonChecked or ButtonUnchecked (not while LockCheckEvent holds); a push button raises ButtonClick.
    /// </summary>
    public class WindowsUIButton : IBaseButton, IButtonProperties
    {
        string m_caption;
        bool m_visible = true;
        bool m_enabled = true;
        bool m_checked;
        int m_lockCheck;

        public WindowsUIButton(string caption, Image image, int imageIndex, ButtonStyle style, int groupIndex)
        {
            m_caption = caption;
            ImageOptions = new WindowsUIButtonImageOptions { Image = image, ImageIndex = imageIndex };
            Style = style;
            GroupIndex = groupIndex;
        }

        /// <summary>
        /// isLeft is ignored in this stub, as are imageUri and allowGlyphSkinning in the
        /// constructor below, so every button sits in one row in collection order. DevExpress uses
        /// isLeft to place a button on the left side.
        /// </summary>
        public WindowsUIButton(string caption, bool useCaption, WindowsUIButtonImageOptions imageOptions, ButtonStyle style, string toolTip, int width,
            bool visible, SuperToolTip superTip, bool enabled, bool isChecked, bool useImage, object tag, int groupIndex, bool isLeft)
        {
            m_caption = caption;
            UseCaption = useCaption;
            ImageOptions = imageOptions ?? new WindowsUIButtonImageOptions();
            Style = style;
            ToolTip = string.IsNullOrEmpty(toolTip) && superTip != null ? superTip.ToString() : toolTip;
            Width = width;
            m_visible = visible;
            m_enabled = enabled;
            m_checked = isChecked;
            UseImage = useImage;
            Tag = tag;
            GroupIndex = groupIndex;
        }

        public WindowsUIButton(string caption, Image image, int imageIndex, ImageLocation imageLocation, ButtonStyle style, string toolTip, bool useCaption,
            int width, bool visible, SuperToolTip superTip, bool enabled, bool isChecked, bool useImage, object tag, object imageUri, int groupIndex,
            bool isLeft, bool allowGlyphSkinning)
            : this(caption, useCaption, new WindowsUIButtonImageOptions { Image = image, ImageIndex = imageIndex, Location = imageLocation }, style, toolTip, width,
                  visible, superTip, enabled, isChecked, useImage, tag, groupIndex, isLeft)
        {
        }

        /// <summary>Raised when a shown property changes, so the control that shows the button updates.</summary>
        internal event EventHandler Changed;

        public WindowsUIButtonImageOptions ImageOptions { get; private set; }
        public ButtonStyle Style { get; set; }
        public string ToolTip { get; set; }
        public bool UseCaption { get; set; } = true;
        public bool UseImage { get; set; } = true;
        public int Width { get; set; }
        public int GroupIndex { get; set; }
        public object Tag { get; set; }

        public string Caption { get { return m_caption; } set { m_caption = value; OnChanged(); } }
        public bool Visible { get { return m_visible; } set { m_visible = value; OnChanged(); } }
        public bool Enabled { get { return m_enabled; } set { m_enabled = value; OnChanged(); } }

        public bool Checked
        {
            get { return m_checked; }
            set
            {
                if (m_checked == value)
                    return;
                m_checked = value;
                OnChanged();
                if (m_lockCheck == 0 && Owner != null)
                    Owner.RaiseButtonChecked(this);
            }
        }

        public IButtonProperties Properties { get { return this; } }

        internal IButtonOwner Owner { get; set; }

        public void LockCheckEvent()
        {
            m_lockCheck++;
        }

        public void UnlockCheckEvent()
        {
            if (m_lockCheck > 0)
                m_lockCheck--;
        }

        internal void PerformClick()
        {
            if (!m_enabled)
                return;
            if (Style == ButtonStyle.CheckButton)
                Checked = !Checked;
            else if (Owner != null)
                Owner.RaiseButtonClick(this);
        }

        void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>A Windows Forms button that shows this button and clicks it.</summary>
        internal Control CreateControl(object images, Font font)
        {
            CheckBox box = new CheckBox { Appearance = Appearance.Button, AutoCheck = false, AutoSize = true, MinimumSize = new Size(40, 40), TextAlign = ContentAlignment.MiddleCenter };
            if (font != null)
                box.Font = font;
            System.Windows.Forms.ToolTip tip = new System.Windows.Forms.ToolTip();
            Image image = ImageOptions.Image ?? BarManager.GetImage(images, ImageOptions.ImageIndex);
            box.TextImageRelation = ImageOptions.Location == ImageLocation.BelowText ? TextImageRelation.TextAboveImage
                : ImageOptions.Location == ImageLocation.AboveText ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
            EventHandler update = delegate
            {
                box.Text = UseCaption ? m_caption : string.Empty;
                box.Image = UseImage ? image : null;
                box.Visible = m_visible;
                box.Enabled = m_enabled;
                box.Checked = Style == ButtonStyle.CheckButton && m_checked;
                tip.SetToolTip(box, string.IsNullOrEmpty(ToolTip) ? m_caption : ToolTip);
            };
            update(this, EventArgs.Empty);
            Changed += update;
            box.Click += delegate { PerformClick(); };
            box.Disposed += delegate { Changed -= update; tip.Dispose(); };
            return box;
        }
    }

    internal interface IButtonOwner
    {
        void RaiseButtonClick(WindowsUIButton button);
        void RaiseButtonChecked(WindowsUIButton button);
    }

    /// <summary>The buttons of a page group or of a button panel.</summary>
    public class ContentContainerButtonCollection : Collection<IBaseButton>
    {
        internal event EventHandler CollectionChanged;

        internal IButtonOwner Owner { get; set; }

        public void AddRange(IBaseButton[] buttons)
        {
            foreach (IBaseButton button in buttons)
                Add(button);
        }

        protected override void InsertItem(int index, IBaseButton item)
        {
            base.InsertItem(index, item);
            WindowsUIButton button = item as WindowsUIButton;
            if (button != null)
                button.Owner = Owner;
            CollectionChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            CollectionChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A panel of WindowsUIButtons, laid out in a row (wrapped when WrapButtons is set).</summary>
    public class WindowsUIButtonPanel : FlowLayoutPanel, IButtonOwner
    {
        public WindowsUIButtonPanel()
        {
            Buttons = new ContentContainerButtonCollection { Owner = this };
            Buttons.CollectionChanged += delegate { RebuildButtons(); };
            WrapContents = false;
        }

        public event ButtonEventHandler ButtonClick;
        public event ButtonEventHandler ButtonChecked;
        public event ButtonEventHandler ButtonUnchecked;

        public ContentContainerButtonCollection Buttons { get; private set; }
        public StateAppearances AppearanceButton { get; } = new StateAppearances();
        public bool WrapButtons { get { return WrapContents; } set { WrapContents = value; } }

        void RebuildButtons()
        {
            foreach (Control old in Controls.Cast<Control>().ToArray())
                old.Dispose();
            foreach (WindowsUIButton button in Buttons.OfType<WindowsUIButton>())
            {
                Control control = button.CreateControl(null, AppearanceButton.Normal.Font);
                AppearanceButton.Normal.ApplyTo(control);
                Controls.Add(control);
            }
        }

        /// <summary>A click on a button is a click on the panel too: ButtonClick, then the panel's Click.</summary>
        void IButtonOwner.RaiseButtonClick(WindowsUIButton button)
        {
            ButtonClick?.Invoke(this, new ButtonEventArgs(button));
            OnClick(EventArgs.Empty);
        }

        void IButtonOwner.RaiseButtonChecked(WindowsUIButton button)
        {
            if (button.Checked)
                ButtonChecked?.Invoke(this, new ButtonEventArgs(button));
            else
                ButtonUnchecked?.Invoke(this, new ButtonEventArgs(button));
        }
    }

    public class ViewCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views)
        {
            foreach (BaseView view in views)
                Add(view);
        }
    }

    /// <summary>Puts its view into ContainerControl when initialisation ends.</summary>
    public class DocumentManager : Component, ISupportInitialize
    {
        public DocumentManager() { }
        public DocumentManager(IContainer container) : this() { container?.Add(this); }

        public Control ContainerControl { get; set; }
        public object Images { get; set; }
        /// <summary>
        /// Only stored in this stub. DevExpress uses it to show document thumbnails in the Windows
        /// taskbar.
        /// </summary>
        public DefaultBoolean ShowThumbnailsInTaskBar { get; set; }
        public BaseView View { get; set; }
        public ViewCollection ViewCollection { get; } = new ViewCollection();

        public void BeginInit() { }

        /// <summary>
        /// In this stub the view is attached only here, and only when View and ContainerControl are
        /// both set. Assigning View later attaches nothing, and a second EndInit adds a second host
        /// panel. DevExpress attaches a view whenever it is assigned to a manager that has a
        /// container.
        /// </summary>
        public void EndInit()
        {
            if (View != null && ContainerControl != null)
                View.Attach(this);
        }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views
{
    public delegate void QueryControlEventHandler(object sender, QueryControlEventArgs e);
    public delegate void DocumentEventHandler(object sender, DocumentEventArgs e);
    public delegate void ControlReleasingEventHandler(object sender, ControlReleasingEventArgs e);

    public class DocumentEventArgs : EventArgs
    {
        public DocumentEventArgs(BaseDocument document)
        {
            Document = document;
        }

        public BaseDocument Document { get; private set; }
    }

    /// <summary>Asks for the control of a document; the handler sets Control.</summary>
    public class QueryControlEventArgs : DocumentEventArgs
    {
        public QueryControlEventArgs(BaseDocument document) : base(document) { }

        public Control Control { get; set; }
    }

    /// <summary>Raised before a document's control is taken away; KeepControl leaves it to the document.</summary>
    public class ControlReleasingEventArgs : DocumentEventArgs
    {
        public ControlReleasingEventArgs(BaseDocument document) : base(document) { }

        public bool KeepControl { get; set; }
    }

    /// <summary>A page of a view. Its control is asked for (QueryControl) the first time the document is shown.</summary>
    public class BaseDocument : Component, ISupportInitialize
    {
        public BaseDocument() { }
        public BaseDocument(IContainer container) : this() { container?.Add(this); }

        public string Caption { get; set; }
        public string ControlName { get; set; }
        public string ControlTypeName { get; set; }
        public object Tag { get; set; }
        public Control Control { get; internal set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class DocumentCollection : Collection<BaseDocument>
    {
        public void AddRange(BaseDocument[] documents)
        {
            foreach (BaseDocument document in documents)
                Add(document);
        }
    }

    /// <summary>A way of showing the documents of a document manager.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        protected BaseView() { }
        protected BaseView(IContainer container) : this() { container?.Add(this); }

        public event QueryControlEventHandler QueryControl;
        public event DocumentEventHandler DocumentActivated;
        public event ControlReleasingEventHandler ControlReleasing;

        public DocumentCollection Documents { get; } = new DocumentCollection();
        public BaseDocument ActiveDocument { get; protected set; }
        public DocumentManager Manager { get; private set; }

        internal virtual void Attach(DocumentManager manager)
        {
            Manager = manager;
        }

        /// <summary>The document's control, asked for through QueryControl when it has none.</summary>
        protected Control EnsureControl(BaseDocument document)
        {
            if (document.Control == null)
            {
                QueryControlEventArgs args = new QueryControlEventArgs(document);
                QueryControl?.Invoke(this, args);
                document.Control = args.Control;
            }
            return document.Control;
        }

        /// <summary>Takes the control away from the document unless the ControlReleasing handler keeps it.</summary>
        protected void ReleaseControl(BaseDocument document)
        {
            ControlReleasingEventArgs args = new ControlReleasingEventArgs(document);
            ControlReleasing?.Invoke(this, args);
            if (!args.KeepControl)
            {
                if (document.Control != null && document.Control.Parent != null)
                    document.Control.Parent.Controls.Remove(document.Control);
                document.Control = null;
            }
        }

        protected void RaiseDocumentActivated(BaseDocument document)
        {
            DocumentActivated?.Invoke(this, new DocumentEventArgs(document));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views.WindowsUI
{
    public enum FlyoutStyle { Popup, MessageBox }

    public delegate void FlyoutResultEventHandler(object sender, FlyoutResultEventArgs e);
    public delegate void NavigationBarsCancelEventHandler(object sender, NavigationBarsCancelEventArgs e);
    public delegate void ContentContainerActionCustomizationEventHandler(object sender, ContentContainerActionCustomizationEventArgs e);

    public class FlyoutResultEventArgs : EventArgs
    {
        public FlyoutResultEventArgs(DialogResult result)
        {
            Result = result;
        }

        public DialogResult Result { get; private set; }
    }

    public class NavigationBarsCancelEventArgs : CancelEventArgs
    {
    }

    public interface IContentContainerAction
    {
        string Caption { get; }
    }

    /// <summary>A navigation bar action that activates a document.</summary>
    internal class DocumentAction : IContentContainerAction
    {
        public DocumentAction(string caption, BaseDocument document)
        {
            Caption = caption;
            Document = document;
        }

        public string Caption { get; private set; }
        public BaseDocument Document { get; private set; }
    }

    /// <summary>The actions a container offers in its navigation bar; the handler may remove some.</summary>
    public class ContentContainerActionCustomizationEventArgs : EventArgs
    {
        readonly List<IContentContainerAction> m_actions;

        public ContentContainerActionCustomizationEventArgs(IEnumerable<IContentContainerAction> actions)
        {
            m_actions = new List<IContentContainerAction>(actions);
        }

        public IContentContainerAction[] Actions { get { return m_actions.ToArray(); } }

        public void Remove(IContentContainerAction action)
        {
            m_actions.Remove(action);
        }
    }

    public interface IDocumentActionsArgs
    {
    }

    /// <summary>Implemented by a document's control that offers actions of its own.</summary>
    public interface ISupportDocumentActions
    {
        void OnQueryDocumentActions(IDocumentActionsArgs args);
    }

    public interface IContentContainer
    {
        string Caption { get; set; }
        string Name { get; set; }
    }

    public class Document : BaseDocument
    {
        public Document() { }
        public Document(IContainer container) : base(container) { }
    }

    /// <summary>The tile of a document in a tile container.</summary>
    public class BaseTile
    {
    }

    public class ContentContainerCollection : Collection<IContentContainer>
    {
        public void AddRange(IContentContainer[] containers)
        {
            foreach (IContentContainer container in containers)
                Add(container);
        }
    }

    public class PageGroupProperties
    {
        /// <summary>
        /// Only stored in this stub, which never draws page headers whatever the value. DevExpress
        /// shows a header for each document of the group when this is set.
        /// </summary>
        public DefaultBoolean ShowPageHeaders { get; set; }
    }

    public class FlyoutProperties
    {
        /// <summary>
        /// Ignored in this stub, where every flyout becomes a modal dialog with the FlyoutButtons.
        /// DevExpress draws a Popup or MessageBox flyout inside the view itself.
        /// </summary>
        public FlyoutStyle Style { get; set; }
    }

    /// <summary>A container of a WindowsUIView with a caption and buttons.</summary>
    public abstract class BaseContentContainer : Component, IContentContainer, ISupportInitialize, IButtonOwner
    {
        string m_caption;

        protected BaseContentContainer()
        {
            Buttons = new ContentContainerButtonCollection { Owner = this };
        }

        protected BaseContentContainer(IContainer container) : this()
        {
            container?.Add(this);
        }

        public event ButtonEventHandler ButtonClick;
        public event ButtonEventHandler ButtonChecked;
        public event ButtonEventHandler ButtonUnchecked;
        public event ContentContainerActionCustomizationEventHandler ActionCustomization;

        internal event EventHandler CaptionChanged;

        public ContentContainerButtonCollection Buttons { get; private set; }
        public StateAppearances AppearanceButton { get; } = new StateAppearances();
        public string Name { get; set; }

        public string Caption
        {
            get { return m_caption; }
            set
            {
                m_caption = value;
                CaptionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        void IButtonOwner.RaiseButtonClick(WindowsUIButton button)
        {
            ButtonClick?.Invoke(this, new ButtonEventArgs(button));
        }

        void IButtonOwner.RaiseButtonChecked(WindowsUIButton button)
        {
            if (button.Checked)
                ButtonChecked?.Invoke(this, new ButtonEventArgs(button));
            else
                ButtonUnchecked?.Invoke(this, new ButtonEventArgs(button));
        }

        internal void RaiseActionCustomization(ContentContainerActionCustomizationEventArgs e)
        {
            ActionCustomization?.Invoke(this, e);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A group of documents shown one at a time; SelectedItemIndex is the index of the one shown.</summary>
    public class PageGroup : BaseContentContainer
    {
        public PageGroup() { }
        public PageGroup(IContainer container) : base(container) { }

        public DocumentCollectionOf<Document> Items { get; } = new DocumentCollectionOf<Document>();
        public PageGroupProperties Properties { get; } = new PageGroupProperties();
        public int SelectedItemIndex { get; internal set; }
    }

    /// <summary>The documents of a page group; an index past either end gives null.</summary>
    public class DocumentCollectionOf<T> : Collection<T> where T : BaseDocument
    {
        public new T this[int index]
        {
            get { return index >= 0 && index < Count ? base[index] : null; }
        }

        public void AddRange(T[] documents)
        {
            foreach (T document in documents)
                Add(document);
        }
    }

    /// <summary>
    /// Shows no tiles in this stub, so activating it only shows its caption and buttons. DevExpress
    /// lays out a tile for each document.
    /// </summary>
    public class TileContainer : BaseContentContainer
    {
        public TileContainer() { }
        public TileContainer(IContainer container) : base(container) { }
    }

    /// <summary>Shows its document as a modal dialog with the FlyoutButtons.</summary>
    public class Flyout : BaseContentContainer
    {
        public Flyout() { }
        public Flyout(IContainer container) : base(container) { }

        public Document Document { get; set; }
        public MessageBoxButtons FlyoutButtons { get; set; }
        public FlyoutProperties Properties { get; } = new FlyoutProperties();
    }

    public class WaitingIndicatorProperties : IWaitingIndicatorProperties
    {
        public string Caption { get; set; }
        public string Description { get; set; }
        public string DescriptionFormat { get; set; }
    }

    public class TileProperties : ITileItemProperties
    {
        public bool AllowHtmlDraw { get; set; }
    }

    /// <summary>
    /// Shows one document at a time in a panel that fills the manager's container: a caption, the buttons of the
    /// document's page group, then the document's control. The first page group's selected document is shown when
    /// the container first becomes visible. ActivateContainer(Flyout) shows the flyout as a modal dialog.
    /// </summary>
    public class WindowsUIView : BaseView
    {
        Panel m_host;
        Label m_caption;
        FlowLayoutPanel m_buttons;
        Panel m_content;
        BaseContentContainer m_shownContainer;
        string m_viewCaption;

        public WindowsUIView() { }
        public WindowsUIView(IContainer container) : base(container) { }

        public event FlyoutResultEventHandler FlyoutHidden;
        public event NavigationBarsCancelEventHandler NavigationBarsShowing;

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceActionsBar { get; } = new AppearanceObject();
        public AppearanceObject AppearanceActionsBarButton { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public AppearanceObject AppearanceSplashScreen { get; } = new AppearanceObject();
        public ContentContainerCollection ContentContainers { get; } = new ContentContainerCollection();
        public WaitingIndicatorProperties LoadingIndicatorProperties { get; } = new WaitingIndicatorProperties();
        public TileProperties TileProperties { get; } = new TileProperties();
        public Dictionary<BaseDocument, BaseTile> Tiles { get; } = new Dictionary<BaseDocument, BaseTile>();

        public string Caption
        {
            get { return m_viewCaption; }
            set
            {
                m_viewCaption = value;
                UpdateCaption();
            }
        }

        internal override void Attach(DocumentManager manager)
        {
            base.Attach(manager);
            m_host = new Panel { Dock = DockStyle.Fill };
            m_content = new Panel { Dock = DockStyle.Fill };
            m_buttons = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = true };
            m_caption = new Label { Dock = DockStyle.Top, Height = 40, TextAlign = ContentAlignment.MiddleLeft, Font = new Font(FontFamily.GenericSansSerif, 16f) };
            m_host.Controls.Add(m_content);
            m_host.Controls.Add(m_buttons);
            m_host.Controls.Add(m_caption);
            Appearance.ApplyTo(m_host);
            AppearanceCaption.ApplyTo(m_caption);
            AppearanceActionsBar.ApplyTo(m_buttons);
            manager.ContainerControl.Controls.Add(m_host);
            m_host.BringToFront();
            UpdateCaption();
            manager.ContainerControl.VisibleChanged += OnContainerVisibleChanged;
            m_host.MouseUp += OnHostMouseUp;
            m_caption.MouseUp += OnHostMouseUp;
        }

        /// <summary>A right click shows the navigation bar: one action per document of the shown page group, and Active.</summary>
        void OnHostMouseUp(object sender, MouseEventArgs e)
        {
            // In this stub a right click opens a ContextMenuStrip of document captions in place of
            // the navigation bars that DevExpress slides into the view. Only DocumentAction
            // entries become menu items.
            if (e.Button != MouseButtons.Right)
                return;
            NavigationBarsCancelEventArgs showing = new NavigationBarsCancelEventArgs();
            NavigationBarsShowing?.Invoke(this, showing);
            if (showing.Cancel)
                return;
            List<IContentContainerAction> actions = new List<IContentContainerAction>();
            PageGroup group = m_shownContainer as PageGroup;
            if (group != null)
                actions.AddRange(group.Items.Select(d => (IContentContainerAction)new DocumentAction(d.Caption, d)));
            actions.Add(new DocumentAction(DocumentManagerLocalizer.Active.GetLocalizedString(DocumentManagerStringId.Active), ActiveDocument));
            ContentContainerActionCustomizationEventArgs args = new ContentContainerActionCustomizationEventArgs(actions);
            if (m_shownContainer != null)
                m_shownContainer.RaiseActionCustomization(args);
            if (args.Actions.Length == 0)
                return;
            ContextMenuStrip bar = new ContextMenuStrip();
            foreach (DocumentAction action in args.Actions.OfType<DocumentAction>())
            {
                DocumentAction chosen = action;
                bar.Items.Add(chosen.Caption, null, delegate { ActivateDocument(chosen.Document); });
            }
            bar.Closed += delegate { m_host.BeginInvoke(new MethodInvoker(bar.Dispose)); };
            bar.Show((Control)sender, e.Location);
        }

        void OnContainerVisibleChanged(object sender, EventArgs e)
        {
            if (!Manager.ContainerControl.Visible || ActiveDocument != null)
                return;
            Manager.ContainerControl.VisibleChanged -= OnContainerVisibleChanged;
            PageGroup first = ContentContainers.OfType<PageGroup>().FirstOrDefault(g => g.Items.Count > 0);
            if (first != null)
                ActivateDocument(first.Items[Math.Min(Math.Max(first.SelectedItemIndex, 0), first.Items.Count - 1)]);
        }

        /// <summary>Shows the document's control in place of the one shown before, then raises DocumentActivated.</summary>
        public void ActivateDocument(BaseDocument document)
        {
            if (document == null)
                return;
            Control control = EnsureControl(document);
            PageGroup group = ContentContainers.OfType<PageGroup>().FirstOrDefault(g => g.Items.Contains(document as Document));
            if (group != null)
                group.SelectedItemIndex = group.Items.IndexOf((Document)document);
            ShowContainer(group);
            if (m_content != null)
            {
                foreach (Control old in m_content.Controls.Cast<Control>().ToArray())
                    if (old != control)
                        m_content.Controls.Remove(old);
                if (control != null && control.Parent != m_content)
                {
                    control.Dock = DockStyle.Fill;
                    m_content.Controls.Add(control);
                }
            }
            ActiveDocument = document;
            RaiseDocumentActivated(document);
        }

        /// <summary>Shows a flyout as a modal dialog with its document and buttons; FlyoutHidden gets the button chosen, then the document under it is activated again.</summary>
        public void ActivateContainer(IContentContainer container)
        {
            Flyout flyout = container as Flyout;
            if (flyout == null)
            {
                BaseContentContainer content = container as BaseContentContainer;
                PageGroup group = content as PageGroup;
                if (group != null && group.Items.Count > 0)
                    ActivateDocument(group.Items[Math.Min(Math.Max(group.SelectedItemIndex, 0), group.Items.Count - 1)]);
                else
                    ShowContainer(content);
                return;
            }
            DialogResult result = ShowFlyout(flyout);
            FlyoutHidden?.Invoke(this, new FlyoutResultEventArgs(result));
            if (flyout.Document != null)
                ReleaseControl(flyout.Document);
            // With the flyout gone, the document under it is the active one again.
            if (ActiveDocument != null)
                RaiseDocumentActivated(ActiveDocument);
        }

        DialogResult ShowFlyout(Flyout flyout)
        {
            Control control = flyout.Document != null ? EnsureControl(flyout.Document) : null;
            if (flyout.Document != null)
                RaiseDocumentActivated(flyout.Document);
            using (Form dialog = new Form())
            {
                dialog.Text = flyout.Document != null ? flyout.Document.Caption : flyout.Caption;
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.ShowInTaskbar = false;
                dialog.MinimizeBox = false;
                dialog.MaximizeBox = false;
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
                foreach (DialogResult result in FlyoutResults(flyout.FlyoutButtons).Reverse())
                {
                    Button button = new Button { Text = result.ToString(), DialogResult = result };
                    buttons.Controls.Add(button);
                    if (result == DialogResult.OK || result == DialogResult.Yes)
                        dialog.AcceptButton = button;
                    if (result == DialogResult.Cancel || result == DialogResult.No)
                        dialog.CancelButton = button;
                }
                Size size = control != null ? control.Size : new Size(300, 100);
                if (control != null)
                {
                    control.Dock = DockStyle.Fill;
                    dialog.Controls.Add(control);
                }
                dialog.Controls.Add(buttons);
                dialog.ClientSize = new Size(Math.Max(size.Width, 200), size.Height + buttons.PreferredSize.Height);
                Form owner = Manager != null && Manager.ContainerControl != null ? Manager.ContainerControl.FindForm() : null;
                DialogResult chosen = owner != null && owner.Visible ? dialog.ShowDialog(owner) : dialog.ShowDialog();
                if (control != null)
                    dialog.Controls.Remove(control);
                return chosen;
            }
        }

        static IEnumerable<DialogResult> FlyoutResults(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                default: return new[] { DialogResult.OK };
            }
        }

        void ShowContainer(BaseContentContainer container)
        {
            if (container == m_shownContainer)
                return;
            if (m_shownContainer != null)
            {
                m_shownContainer.CaptionChanged -= OnContainerCaptionChanged;
                m_shownContainer.Buttons.CollectionChanged -= OnContainerButtonsChanged;
            }
            m_shownContainer = container;
            if (container != null)
            {
                container.CaptionChanged += OnContainerCaptionChanged;
                container.Buttons.CollectionChanged += OnContainerButtonsChanged;
            }
            UpdateCaption();
            RebuildButtons();
        }

        void OnContainerCaptionChanged(object sender, EventArgs e)
        {
            UpdateCaption();
        }

        void OnContainerButtonsChanged(object sender, EventArgs e)
        {
            RebuildButtons();
        }

        void UpdateCaption()
        {
            if (m_caption == null)
                return;
            m_caption.Text = m_shownContainer != null && !string.IsNullOrEmpty(m_shownContainer.Caption) ? m_shownContainer.Caption : m_viewCaption;
        }

        void RebuildButtons()
        {
            if (m_buttons == null)
                return;
            foreach (Control old in m_buttons.Controls.Cast<Control>().ToArray())
                old.Dispose();
            if (m_shownContainer == null)
                return;
            foreach (WindowsUIButton button in m_shownContainer.Buttons.OfType<WindowsUIButton>())
            {
                Control control = button.CreateControl(Manager != null ? Manager.Images : null, m_shownContainer.AppearanceButton.Normal.Font);
                AppearanceActionsBarButton.ApplyTo(control);
                m_buttons.Controls.Add(control);
            }
        }
    }
}
