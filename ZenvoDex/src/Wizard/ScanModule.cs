/*
 * Builds a wizard page that is one tile control holding two groups: TWAIN with three tiles and WIA
 * with two. InitializeComponent wires each tile to a handler that calls one drawing-board method.
 * The select tiles only call the source choosers. The acquire tiles pass the board's bool result
 * to Scanned, the single place that saves the figures and calibration state and activates the
 * process wizard's adjust control. The drawing board, document view and process wizard are
 * base-class members, handed over through base.InitModule; HideModule and InitModule add nothing
 * beyond the base.
 */
using DevExpress.XtraBars.Docking2010.Views.WindowsUI;
using DevExpress.XtraEditors;
using Calsaria.Quantify.WinUI.Presentations.Forms;
using Calsaria.Quantify.WinUI.Properties;
using System.Drawing;

namespace Calsaria.Quantify.WinUI.Presentations.Wizard
{
    /// <summary>
    /// Wizard step that acquires the image from a scanner through the drawing board's TWAIN and WIA
    /// members: one tile to choose the device and tiles to scan. A scanned image goes on to the
    /// adjust step; a cancelled or failed scan stays on this page.
    /// </summary>
    public class ScanModule : BaseModule
    {
        private System.ComponentModel.IContainer components = null;
        public DevExpress.XtraEditors.TileControl tileControl1;
        private DevExpress.XtraEditors.TileGroup twainTileGroup;
        private DevExpress.XtraEditors.TileGroup wiaTileGroup;
        public DevExpress.XtraEditors.TileItem SelectTwainSourceTile;
        public DevExpress.XtraEditors.TileItem AcquireTwainTile;
        public DevExpress.XtraEditors.TileItem AcquireDirectTwainTile;
        public DevExpress.XtraEditors.TileItem SelectWiaSourceTile;
        public DevExpress.XtraEditors.TileItem AcquireWiaTile;

        public override string ModuleCaption
        {
            get
            {
                return LanguageStrings.Scan;
            }
        }

        public ScanModule()
        {
            InitializeComponent();
            // Each acquire tile gets its own 50 by 50 copy of the scanner resource. CreateTile
            // sets NoScale and MiddleCenter, so the image shows at that size in the tile's centre.
            // The two select tiles get no background image.
            AcquireTwainTile.BackgroundImage = new Bitmap(Resources.scanner, new Size(50, 50));
            AcquireDirectTwainTile.BackgroundImage = new Bitmap(Resources.scanner, new Size(50, 50));
            AcquireWiaTile.BackgroundImage = new Bitmap(Resources.scanner, new Size(50, 50));
        }

        internal override void HideModule()
        {
            base.HideModule();
        }

        internal override void InitModule(DevExpress.Utils.Menu.IDXMenuManager manager, Framework.IDrawingBoard drawingBoard, DrawingViewPanel drawingPanel, WindowsUIView windowsUIView, ProcessWizard processWizard)
        {
            base.InitModule(manager, drawingBoard, drawingPanel, windowsUIView, processWizard);
        }

        internal override void ShowModule(object item)
        {
            base.ShowModule(item);
            // The tile control fills the page, so both button panels are raised above it.
            prevButtonPanel.BringToFront();
            nextButtonPanel.BringToFront();
        }

        /// <summary>
        /// As after a paste from the clipboard, the state is saved before leaving for the adjust
        /// step.
        /// </summary>
        private void Scanned(bool acquired)
        {
            // On false nothing is saved and this page stays active.
            if (acquired)
            {
                DrawingBoard.SaveFiguresAndCalibrationParamsState();
                DocumentView.ActivateDocument(ProcessWizard.AdjustControl);
            }
        }

        private void SelectTwainSourceTile_ItemClick(object sender, TileItemEventArgs e)
        {
            // Choosing a source returns no result and never changes page; only the three acquire
            // handlers go through Scanned.
            DrawingBoard.SelectTwainSource();
        }

        private void AcquireTwainTile_ItemClick(object sender, TileItemEventArgs e)
        {
            Scanned(DrawingBoard.AcquireFromTwainSource());
        }

        private void AcquireDirectTwainTile_ItemClick(object sender, TileItemEventArgs e)
        {
            Scanned(DrawingBoard.AcquireDirectlyFromTwainSource());
        }

        private void SelectWiaSourceTile_ItemClick(object sender, TileItemEventArgs e)
        {
            DrawingBoard.SelectWIASource();
        }

        private void AcquireWiaTile_ItemClick(object sender, TileItemEventArgs e)
        {
            Scanned(DrawingBoard.AcquireFromWIASource());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every tile comes out wide, in 12-point Tahoma, with its text in a single element.
        /// BackColor and BackColor2 are the same blue, so the tile is one flat colour. The click
        /// handler is attached here, so InitializeComponent only passes the method and each tile
        /// gets exactly one handler.
        /// </summary>
        private static TileItem CreateTile(string name, string text, TileItemClickEventHandler click)
        {
            TileItemElement element = new TileItemElement();
            element.Text = text;
            TileItem tile = new TileItem();
            tile.AppearanceItem.Normal.BackColor = System.Drawing.Color.FromArgb(0, 150, 210);
            tile.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(0, 150, 210);
            tile.AppearanceItem.Normal.Font = new System.Drawing.Font("Tahoma", 12F);
            tile.AppearanceItem.Normal.Options.UseBackColor = true;
            tile.AppearanceItem.Normal.Options.UseFont = true;
            tile.BackgroundImageAlignment = TileItemContentAlignment.MiddleCenter;
            tile.BackgroundImageScaleMode = TileItemImageScaleMode.NoScale;
            tile.Elements.Add(element);
            tile.ItemSize = TileItemSize.Wide;
            tile.Name = name;
            tile.ItemClick += click;
            return tile;
        }

        /// <summary>
        /// The tiles are created and wired before SuspendLayout and then placed in their groups.
        /// SetChildIndex with 0 moves a control to the front of the z-order. After the three calls
        /// nextButtonPanel is topmost, prevButtonPanel is next, and the tile control that fills the
        /// page lies behind both. ShowModule raises the panels again each time the page is shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.tileControl1 = new DevExpress.XtraEditors.TileControl();
            this.twainTileGroup = new DevExpress.XtraEditors.TileGroup();
            this.wiaTileGroup = new DevExpress.XtraEditors.TileGroup();
            this.SelectTwainSourceTile = CreateTile("SelectTwainSourceTile", LanguageStrings.SelectSource + " (TWAIN)", this.SelectTwainSourceTile_ItemClick);
            this.AcquireTwainTile = CreateTile("AcquireTwainTile", LanguageStrings.Aquire + " (TWAIN)", this.AcquireTwainTile_ItemClick);
            this.AcquireDirectTwainTile = CreateTile("AcquireDirectTwainTile", LanguageStrings.AquireDirect + " (TWAIN)", this.AcquireDirectTwainTile_ItemClick);
            this.SelectWiaSourceTile = CreateTile("SelectWiaSourceTile", LanguageStrings.SelectScanner + " (WIA)", this.SelectWiaSourceTile_ItemClick);
            this.AcquireWiaTile = CreateTile("AcquireWiaTile", LanguageStrings.AquireImage + " (WIA)", this.AcquireWiaTile_ItemClick);
            this.SuspendLayout();
            // 
            // tileControl1
            // 
            this.tileControl1.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.tileControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl1.Groups.Add(this.twainTileGroup);
            this.tileControl1.Groups.Add(this.wiaTileGroup);
            this.tileControl1.HorizontalContentAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.tileControl1.Name = "tileControl1";
            this.tileControl1.TabIndex = 2;
            this.tileControl1.VerticalContentAlignment = DevExpress.Utils.VertAlignment.Top;
            // 
            // twainTileGroup
            // 
            this.twainTileGroup.Items.Add(this.SelectTwainSourceTile);
            this.twainTileGroup.Items.Add(this.AcquireTwainTile);
            this.twainTileGroup.Items.Add(this.AcquireDirectTwainTile);
            this.twainTileGroup.Name = "twainTileGroup";
            this.twainTileGroup.Text = "TWAIN";
            // 
            // wiaTileGroup
            // 
            this.wiaTileGroup.Items.Add(this.SelectWiaSourceTile);
            this.wiaTileGroup.Items.Add(this.AcquireWiaTile);
            this.wiaTileGroup.Name = "wiaTileGroup";
            this.wiaTileGroup.Text = "WIA";
            // 
            // ScanModule
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tileControl1);
            this.Name = "ScanModule";
            this.Controls.SetChildIndex(this.tileControl1, 0);
            this.Controls.SetChildIndex(this.prevButtonPanel, 0);
            this.Controls.SetChildIndex(this.nextButtonPanel, 0);
            this.ResumeLayout(false);
        }
    }
}
