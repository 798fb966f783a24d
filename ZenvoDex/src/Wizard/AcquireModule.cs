/*
 * Builds the first wizard page, where the user picks how an image enters the drawing board: file,
 * scanner, map, clipboard or direct video. The base InitModule stores the DrawingBoard,
 * ProcessWizard and DocumentView references that every tile handler later uses, so it must run
 * before any tile is clicked. On each ShowModule the page re-raises the navigation buttons and
 * refreshes the clipboard tile. Handlers that import or paste move on only after their command
 * returns true; otherwise the page stays as it was.
 */
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraEditors;
using Calsaria.Quantify.WinUI.Commands;
using Calsaria.Quantify.WinUI.Presentations.Forms;
using Calsaria.Quantify.WinUI.Properties;
using System.Drawing;
using DevExpress.XtraBars.Docking2010.Views.WindowsUI;
using System.Windows.Forms;
using Quantify.Common.Enums;

namespace Calsaria.Quantify.WinUI.Presentations.Wizard
{
    /// <summary>
    /// Wizard step that offers one tile per image source. Each tile hands off to another wizard
    /// document, or stays on this page when the chosen action reports failure.
    /// </summary>
    public class AcquireModule : BaseModule
    {
        private System.ComponentModel.IContainer components = null;
        public DevExpress.XtraEditors.PanelControl panelControl1;
        public DevExpress.XtraEditors.TileControl tileControl1;
        private DevExpress.XtraEditors.TileGroup tileGroup1;
        private DevExpress.XtraEditors.TileItem ImportImageTile;
        private DevExpress.XtraEditors.TileItem tileItem1;
        private DevExpress.XtraEditors.TileItem tileItem3;
        private DevExpress.XtraEditors.TileItem tileItem4;
        private DevExpress.XtraEditors.TileItem tileItem5;

        /// <summary>
        /// Because the base ModuleName falls back to ModuleCaption, this localized caption also
        /// serves as the page's name.
        /// </summary>
        public override string ModuleCaption
        {
            get
            {
                return LanguageStrings.WizardAcquireImage;
            }
        }

        public AcquireModule()
        {
            InitializeComponent();
            // Tiles use NoScale, so these bitmap sizes are drawn as-is. The map icon is 100x50 and
            // the others are 50x50.
            ImportImageTile.BackgroundImage = new Bitmap(Resources.folder, new Size(50, 50));
            tileItem1.BackgroundImage = new Bitmap(Resources.scanner, new Size(50, 50));
            tileItem3.BackgroundImage = new Bitmap(Resources.googlemaps, new Size(100, 50));
            tileItem4.BackgroundImage = new Bitmap(Resources.pastefromclipboard, new Size(50, 50));
            tileItem5.BackgroundImage = new Bitmap(Resources.acquirefromvideo, new Size(50, 50));
        }

        /// <summary>
        /// The clipboard tile is enabled only while the clipboard holds an image. This runs on
        /// every ShowModule, so later clipboard changes show up on the next visit.
        /// </summary>
        public void UpdateTailesStatus()
        {
            // GetImage yields null when the clipboard holds no image. The bitmap is disposed at
            // once because only its presence is needed to set Enabled.
            var Image = Clipboard.GetImage(); 
            tileItem4.Enabled = Image != null; 
            Image?.Dispose();
        }

        internal override void HideModule()
        {
            base.HideModule();            
        }

        internal override void InitModule(DevExpress.Utils.Menu.IDXMenuManager manager, Framework.IDrawingBoard drawingBoard, DrawingViewPanel drawingPanel, WindowsUIView windowsUIView, ProcessWizard processWizard)
        {
            // Only forwards to the base, which stores the shared references and hands the menu
            // manager to child editors.
            base.InitModule(manager, drawingBoard, drawingPanel, windowsUIView, processWizard);            
        }

        internal override void ShowModule(object item)
        {
            // The base runs first, so FirstShowing is already false by the time this override
            // continues.
            base.ShowModule(item);
            // The tile control fills the page, so both button panels are raised above it after the
            // base has run.
            prevButtonPanel.BringToFront();
            nextButtonPanel.BringToFront();
            UpdateTailesStatus();
        }        
        
        private void ImportImageTile_ItemClick(object sender, TileItemEventArgs e)
        {
            // A false result, such as a cancelled selection, ends the handler with no document
            // change.
            if (CommandHelper.SelectImageCommand(DrawingBoard, null, ProcessWizard, FileType.image))
            {
                // Routing looks only at the last three characters of the path, in any case. Any
                // other ending goes through image import.
                if (ProcessWizard.SelectedFile != null && ProcessWizard.SelectedFile.Substring(ProcessWizard.SelectedFile.Length - 3).ToLower() == "pdf")
                {
                    // For example, "plan.PDF" yields "PDF", which lowercases to "pdf" and takes
                    // this branch. No document is activated in this branch.
                    CommandHelper.ImportPDFCommand(DrawingBoard, null, ProcessWizard, ProcessWizard.SelectedFile);
                }
                else
                {
                    // When the import fails, the handler falls through and the page stays on this
                    // step.
                    if (CommandHelper.ImportImageCommand(DrawingBoard, null, ProcessWizard, FileType.image))
                    {
                        // A stored fixed ruler is used only when auto calibration is off and fixed
                        // calibration is on. It skips the adjust step and goes straight to
                        // measuring.
                        if (!ProcessWizard.MainWindow.AutoCalibrationBarCheckItem.Checked && ProcessWizard.MainWindow.FixedCalibrationBarCheckItem.Checked)
                        {
                            // Reached only with auto calibration unchecked and fixed calibration
                            // checked. A null ruler drops through to the adjust step below.
                            var fixedCalibration = ProcessWizard.MainWindow.ProjectExplorer.GetFixedCalibrationRuler();
                            if (fixedCalibration != null)
                            {
                                // The calibration is applied before the measure document opens, so
                                // that step starts with the ruler already in place.
                                DrawingBoard.CreateCalibration(fixedCalibration);

                                DocumentView.ActivateDocument(ProcessWizard.MeasureControl);
                                return;
                            }
                        }
                        
                        // This is reached when fixed calibration is off or no ruler is stored.
                        DocumentView.ActivateDocument(ProcessWizard.AdjustControl);
                        return;

                    }
                }
            }
        }

        private void tileItem1_ItemClick(object sender, TileItemEventArgs e)
        {
            DocumentView.ActivateDocument(ProcessWizard.ScanControl);
        }

        private void tileItem3_ItemClick(object sender, TileItemEventArgs e)
        {
            // The map module's ShowModule is called directly with a null item after its document
            // is activated, rather than through the wizard.
            DocumentView.ActivateDocument(ProcessWizard.GoogleMapControl);
            ((ProcessWizard.GoogleMapControl.Control as GoogleMapModule)).ShowModule(null);
        }

        private void tileItem4_ItemClick(object sender, TileItemEventArgs e)
        {
            // A failed paste saves nothing and leaves the wizard on this page.
            if(DrawingBoard.TryPasteFromClipboard())
            {
                // The state is saved only after a successful paste, before leaving for the adjust
                // step.
                DrawingBoard.SaveFiguresAndCalibrationParamsState();
                DocumentView.ActivateDocument(ProcessWizard.AdjustControl);
                return;
            }
        }

        private void tileItem5_ItemClick(object sender, TileItemEventArgs e)
        {
            DocumentView.ActivateDocument(ProcessWizard.DirectVideoControl);
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose; the base cleanup runs in both
            // cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each SetChildIndex(…, 0) moves a control to the top, leaving nextButtonPanel topmost and
        /// panelControl1 at the bottom. Tile Ids are 0, 1, 2, 8 and 9, and MaxId matches the
        /// highest.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.TileItemElement tileItemElement1 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement2 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement3 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement4 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement5 = new DevExpress.XtraEditors.TileItemElement();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.tileControl1 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup1 = new DevExpress.XtraEditors.TileGroup();
            this.ImportImageTile = new DevExpress.XtraEditors.TileItem();
            this.tileItem1 = new DevExpress.XtraEditors.TileItem();
            this.tileItem3 = new DevExpress.XtraEditors.TileItem();
            this.tileItem4 = new DevExpress.XtraEditors.TileItem();
            this.tileItem5 = new DevExpress.XtraEditors.TileItem();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // prevButtonPanel
            // 
            this.prevButtonPanel.AppearanceButton.Normal.BackColor = System.Drawing.Color.Transparent;
            this.prevButtonPanel.AppearanceButton.Normal.BackColor2 = System.Drawing.Color.Transparent;
            this.prevButtonPanel.AppearanceButton.Normal.BorderColor = System.Drawing.Color.Transparent;
            this.prevButtonPanel.AppearanceButton.Normal.ForeColor = System.Drawing.Color.Black;
            this.prevButtonPanel.AppearanceButton.Normal.Options.UseBackColor = true;
            this.prevButtonPanel.AppearanceButton.Normal.Options.UseBorderColor = true;
            this.prevButtonPanel.AppearanceButton.Normal.Options.UseForeColor = true;
            // 
            // panelControl1
            // 
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Enabled = false;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1277, 678);
            this.panelControl1.TabIndex = 1;
            this.panelControl1.Visible = false;
            // 
            // tileControl1
            // 
            this.tileControl1.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.tileControl1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tileControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl1.DragSize = new System.Drawing.Size(0, 0);
            this.tileControl1.Groups.Add(this.tileGroup1);
            this.tileControl1.HorizontalContentAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.tileControl1.Location = new System.Drawing.Point(0, 0);
            this.tileControl1.MaxId = 9;
            this.tileControl1.Name = "tileControl1";
            this.tileControl1.Size = new System.Drawing.Size(1277, 678);
            this.tileControl1.TabIndex = 2;
            this.tileControl1.Text = "tileControl1";
            this.tileControl1.VerticalContentAlignment = DevExpress.Utils.VertAlignment.Top;
            // 
            // tileGroup1
            // 
            this.tileGroup1.Items.Add(this.ImportImageTile);
            this.tileGroup1.Items.Add(this.tileItem1);
            this.tileGroup1.Items.Add(this.tileItem3);
            this.tileGroup1.Items.Add(this.tileItem4);
            this.tileGroup1.Items.Add(this.tileItem5);
            this.tileGroup1.Name = "tileGroup1";
            this.tileGroup1.Text = "tileGroup1";
            // 
            // ImportImageTile
            // 
            this.ImportImageTile.AppearanceItem.Normal.BackColor = System.Drawing.Color.FromArgb(0, 150, 210);
            this.ImportImageTile.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(0, 150, 210);
            this.ImportImageTile.AppearanceItem.Normal.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ImportImageTile.AppearanceItem.Normal.Options.UseBackColor = true;
            this.ImportImageTile.AppearanceItem.Normal.Options.UseFont = true;
            this.ImportImageTile.BackgroundImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.ImportImageTile.BackgroundImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.NoScale;
            tileItemElement1.Appearance.Hovered.BackColor = System.Drawing.Color.FromArgb(0, 150, 210);
            tileItemElement1.Appearance.Hovered.BackColor2 = System.Drawing.Color.FromArgb(0, 150, 210);
            tileItemElement1.Appearance.Hovered.Options.UseBackColor = true;
            tileItemElement1.Appearance.Normal.BackColor = System.Drawing.Color.FromArgb(0, 150, 210);
            tileItemElement1.Appearance.Normal.BackColor2 = System.Drawing.Color.FromArgb(0, 150, 210);
            tileItemElement1.Appearance.Normal.Options.UseBackColor = true;
            tileItemElement1.Appearance.Pressed.BackColor = System.Drawing.Color.FromArgb(0, 150, 210);
            tileItemElement1.Appearance.Pressed.BackColor2 = System.Drawing.Color.FromArgb(0, 150, 210);
            tileItemElement1.Appearance.Pressed.Options.UseBackColor = true;
            tileItemElement1.Appearance.Selected.BackColor = System.Drawing.Color.FromArgb(0, 150, 210);
            tileItemElement1.Appearance.Selected.BackColor2 = System.Drawing.Color.FromArgb(0, 150, 210);
            tileItemElement1.Appearance.Selected.Options.UseBackColor = true;
            tileItemElement1.Text = LanguageStrings.AddImage;
            this.ImportImageTile.Elements.Add(tileItemElement1);
            this.ImportImageTile.Id = 0;
            this.ImportImageTile.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.ImportImageTile.Name = "ImportImageTile";
            this.ImportImageTile.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.ImportImageTile_ItemClick);
            // 
            // tileItem1
            // 
            this.tileItem1.AppearanceItem.Normal.BackColor = System.Drawing.Color.FromArgb(0, 150, 210);
            this.tileItem1.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(0, 150, 210);
            this.tileItem1.AppearanceItem.Normal.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tileItem1.AppearanceItem.Normal.Options.UseBackColor = true;
            this.tileItem1.AppearanceItem.Normal.Options.UseFont = true;
            this.tileItem1.BackgroundImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.tileItem1.BackgroundImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.NoScale;
            tileItemElement2.Text = "Acquire Image from Scanner";
            this.tileItem1.Elements.Add(tileItemElement2);
            this.tileItem1.Id = 1;
            this.tileItem1.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileItem1.Name = "tileItem1";
            this.tileItem1.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItem1_ItemClick);
            // 
            // tileItem3
            // 
            this.tileItem3.AppearanceItem.Normal.BackColor = System.Drawing.Color.FromArgb(0, 150, 210);
            this.tileItem3.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(0, 150, 210);
            this.tileItem3.AppearanceItem.Normal.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tileItem3.AppearanceItem.Normal.Options.UseBackColor = true;
            this.tileItem3.AppearanceItem.Normal.Options.UseFont = true;
            this.tileItem3.BackgroundImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.tileItem3.BackgroundImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.NoScale;
            tileItemElement3.Text = LanguageStrings.ImportFromMap;
            this.tileItem3.Elements.Add(tileItemElement3);
            this.tileItem3.Id = 2;
            this.tileItem3.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileItem3.Name = "tileItem3";
            this.tileItem3.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItem3_ItemClick);
            // 
            // tileItem4
            // 
            this.tileItem4.AppearanceItem.Normal.BackColor = System.Drawing.Color.FromArgb(0, 150, 210);
            this.tileItem4.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(0, 150, 210);
            this.tileItem4.AppearanceItem.Normal.Font = new System.Drawing.Font("Tahoma", 12F);
            this.tileItem4.AppearanceItem.Normal.Options.UseBackColor = true;
            this.tileItem4.AppearanceItem.Normal.Options.UseFont = true;
            this.tileItem4.BackgroundImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.tileItem4.BackgroundImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.NoScale;
            tileItemElement4.Text = LanguageStrings.ImportFromClipBoard;
            this.tileItem4.Elements.Add(tileItemElement4);
            this.tileItem4.Id = 8;
            this.tileItem4.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileItem4.Name = "tileItem4";
            this.tileItem4.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItem4_ItemClick);
            // 
            // tileItem5
            // 
            this.tileItem5.AppearanceItem.Normal.BackColor = System.Drawing.Color.FromArgb(0, 150, 210);
            this.tileItem5.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(0, 150, 210);
            this.tileItem5.AppearanceItem.Normal.Font = new System.Drawing.Font("Tahoma", 12F);
            this.tileItem5.AppearanceItem.Normal.Options.UseBackColor = true;
            this.tileItem5.AppearanceItem.Normal.Options.UseFont = true;
            this.tileItem5.BackgroundImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.tileItem5.BackgroundImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.NoScale;
            tileItemElement5.Text = "Acquire from Direct Video";
            this.tileItem5.Elements.Add(tileItemElement5);
            this.tileItem5.Id = 9;
            this.tileItem5.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileItem5.Name = "tileItem5";
            this.tileItem5.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItem5_ItemClick);
            // 
            // AcquireModule
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tileControl1);
            this.Controls.Add(this.panelControl1);
            this.Name = "AcquireModule";
            this.Controls.SetChildIndex(this.panelControl1, 0);
            this.Controls.SetChildIndex(this.tileControl1, 0);
            this.Controls.SetChildIndex(this.prevButtonPanel, 0);
            this.Controls.SetChildIndex(this.nextButtonPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
