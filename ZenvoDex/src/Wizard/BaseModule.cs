/*
 * Forms the shared base for wizard pages. It holds the references handed over by InitModule, wires
 * the next and back buttons to ProcessWizard.MoveNext and MovePrev, and keeps both buttons
 * vertically centred as the page resizes. During InitModule it also gives the shared menu manager
 * to editor controls found in the page's control tree.
 */
using DevExpress.Utils;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.WindowsUI;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using Calsaria.Quantify.Framework;
using Calsaria.Quantify.WinUI.Commands;
using Calsaria.Quantify.WinUI.Presentations.Forms;
using Quantify.Common.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Calsaria.Quantify.WinUI.Presentations.Wizard
{
    /// <summary>
    /// Base for wizard pages. InitModule must run before next/back or DocumentView are used, since
    /// ProcessWizard stays null until then.
    /// </summary>
    public class BaseModule : XtraUserControl
    {
        /// <summary>
        /// Both panels start hidden and sit at the base level of the control order, so pages that
        /// add full-size controls must bring them to the front, as AcquireModule does.
        /// </summary>
        public DevExpress.XtraBars.Docking2010.WindowsUIButtonPanel prevButtonPanel;
        public DevExpress.XtraBars.Docking2010.WindowsUIButtonPanel nextButtonPanel;

        /// <summary>
        /// Cleared by the first ShowModule. Overrides that need it must read it before calling
        /// base.
        /// </summary>
        internal bool FirstShowing = true;

        /// <summary>
        /// These are assigned only in InitModule, so each one is null until that call.
        /// </summary>
        protected WindowsUIView DocumentView { get; set; }
        protected IDrawingBoard DrawingBoard { get; set; }
        protected DrawingViewPanel DrawingPanel { get; set; }
        protected ProcessWizard ProcessWizard { get; set; }

        public BaseModule()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Returns an empty string unless a page overrides it; ModuleName inherits the same value.
        /// </summary>
        public virtual string ModuleCaption
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Falls back to the caption, which is empty unless overridden.
        /// </summary>
        public virtual string ModuleName
        {
            get
            {
                return ModuleCaption;
            }
        }

        internal virtual void ShowModule(object item)
        {
            FirstShowing = false;            
        }

        /// <summary>
        /// Does nothing by default; overrides such as AcquireModule still call it.
        /// </summary>
        internal virtual void HideModule()
        {
           
        }

        internal virtual void InitModule(DevExpress.Utils.Menu.IDXMenuManager manager, IDrawingBoard drawingBoard, DrawingViewPanel drawingPanel, WindowsUIView windowsUIView, ProcessWizard processWizard)
        {
            DocumentView = windowsUIView;
            DrawingBoard = drawingBoard;            
            ProcessWizard = processWizard;
            // Derived constructors have already built their controls by this point, so the walk
            // reaches the page's own editors as well as the button panels.
            SetMenuManager(Controls, manager);
          
        }

        /// <summary>
        /// Depth-first walk. The first GridControl or BaseEdit in a collection gets the manager and
        /// ends that collection's loop, so later siblings are skipped while enclosing levels
        /// continue. Its own children are not visited.
        /// </summary>
        private void SetMenuManager(Control.ControlCollection controlCollection, DevExpress.Utils.Menu.IDXMenuManager manager)
        {
            // For example, a panel holding a TextEdit followed by a GridControl sets only the
            // TextEdit, and the walk then continues with the panel's next sibling.
            foreach (Control c in controlCollection)
            {
                if (c is DevExpress.XtraGrid.GridControl)
                {
                    var gridControl = (DevExpress.XtraGrid.GridControl)c;
                    gridControl.MenuManager = manager;
                    return;
                }

                if (c is DevExpress.XtraEditors.BaseEdit)
                {
                    var edit = (BaseEdit)c;
                    edit.MenuManager = manager;
                    return;
                }

                SetMenuManager(c.Controls, manager);
            }
        }

        

        /// <summary>
        /// Defaults to true, and a page can override it to return false.
        /// </summary>
        public virtual bool AllowWaitDialog
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Each navigation panel is pinned to 50x50. The next panel's X of 1227 plus its width of
        /// 50 meets the 1277-wide page edge, and its Right anchor keeps it there as the page
        /// widens.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseModule));
            this.nextButtonPanel = new DevExpress.XtraBars.Docking2010.WindowsUIButtonPanel();
            this.prevButtonPanel = new DevExpress.XtraBars.Docking2010.WindowsUIButtonPanel();
            this.SuspendLayout();
            // 
            // nextButtonPanel
            // 
            this.nextButtonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nextButtonPanel.BackColor = System.Drawing.Color.Transparent;
            this.nextButtonPanel.Buttons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraBars.Docking2010.WindowsUIButton("", ((System.Drawing.Image)(resources.GetObject("nextButtonPanel.Buttons"))), -1, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, -1)});
            this.nextButtonPanel.Location = new System.Drawing.Point(1227, 334);
            this.nextButtonPanel.MaximumSize = new System.Drawing.Size(50, 50);
            this.nextButtonPanel.MinimumSize = new System.Drawing.Size(50, 50);
            this.nextButtonPanel.Name = "nextButtonPanel";
            this.nextButtonPanel.Size = new System.Drawing.Size(50, 50);
            this.nextButtonPanel.TabIndex = 1;
            this.nextButtonPanel.Text = "Next";
            this.nextButtonPanel.Visible = false;
            this.nextButtonPanel.ButtonClick += new DevExpress.XtraBars.Docking2010.ButtonEventHandler(this.nextButtonPanel_ButtonClick);
            // 
            // prevButtonPanel
            // 
            this.prevButtonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.prevButtonPanel.AppearanceButton.Normal.BackColor = System.Drawing.Color.Transparent;
            this.prevButtonPanel.AppearanceButton.Normal.BackColor2 = System.Drawing.Color.Transparent;
            this.prevButtonPanel.AppearanceButton.Normal.BorderColor = System.Drawing.Color.Transparent;
            this.prevButtonPanel.AppearanceButton.Normal.ForeColor = System.Drawing.Color.Black;
            this.prevButtonPanel.AppearanceButton.Normal.Options.UseBackColor = true;
            this.prevButtonPanel.AppearanceButton.Normal.Options.UseBorderColor = true;
            this.prevButtonPanel.AppearanceButton.Normal.Options.UseForeColor = true;
            this.prevButtonPanel.BackColor = System.Drawing.Color.Transparent;
            this.prevButtonPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.prevButtonPanel.Buttons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraBars.Docking2010.WindowsUIButton("", ((System.Drawing.Image)(resources.GetObject("prevButtonPanel.Buttons"))), -1, DevExpress.XtraBars.Docking2010.ImageLocation.Default, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", true, -1, true, null, true, false, true, null, null, -1, false, true)});
            this.prevButtonPanel.ForeColor = System.Drawing.Color.Black;
            this.prevButtonPanel.Location = new System.Drawing.Point(0, 334);
            this.prevButtonPanel.MaximumSize = new System.Drawing.Size(50, 50);
            this.prevButtonPanel.MinimumSize = new System.Drawing.Size(50, 50);
            this.prevButtonPanel.Name = "prevButtonPanel";
            this.prevButtonPanel.Size = new System.Drawing.Size(50, 50);
            this.prevButtonPanel.TabIndex = 0;
            this.prevButtonPanel.Text = "windowsUIButtonPanel1";
            this.prevButtonPanel.Visible = false;
            this.prevButtonPanel.WrapButtons = true;
            this.prevButtonPanel.ButtonClick += new DevExpress.XtraBars.Docking2010.ButtonEventHandler(this.prevButtonPanel_ButtonClick_1);
            // 
            // BaseModule
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.Appearance.Options.UseBackColor = true;
            this.Controls.Add(this.nextButtonPanel);
            this.Controls.Add(this.prevButtonPanel);
            this.Name = "BaseModule";
            this.Size = new System.Drawing.Size(1277, 678);
            this.ResumeLayout(false);
        }

        private void nextButtonPanel_ButtonClick(object sender, ButtonEventArgs e)
        {
            ProcessWizard.MoveNext();
        }
        /// <summary>
        /// Fixed 50x50 sizes stop the Top|Bottom anchor from stretching, so vertical centring is
        /// done here. X is left to the anchors. For example, height 678 gives Y = 339 − 25 = 314.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            // The base call runs first, so SizeChanged subscribers see the buttons at their old
            // positions.
            base.OnSizeChanged(e);
            // Integer division rounds down: a height of 679 gives 339 − 25 = 314, the same Y as a
            // height of 678.
            nextButtonPanel.Location = new System.Drawing.Point() { X = nextButtonPanel.Location.X, Y = this.Height / 2 - nextButtonPanel.Size.Height / 2 };
            prevButtonPanel.Location = new System.Drawing.Point() { X = prevButtonPanel.Location.X, Y = this.Height / 2 - prevButtonPanel.Size.Height / 2 };
        }

        private void prevButtonPanel_ButtonClick_1(object sender, ButtonEventArgs e)
        {
            // Fails with a null reference if clicked before InitModule has assigned ProcessWizard.
            ProcessWizard.MovePrev();
        }
    }
}
