using DevExpress.XtraBars.Docking2010.Views.WindowsUI;
using DevExpress.XtraEditors;
using Calsaria.Quantify.WinUI.Presentations.Forms;
using Quantify.Common.Tools;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Calsaria.Quantify.WinUI.Presentations.Wizard
{
    /// <summary>
    /// Wizard step that shows the pages of the PDF file chosen on the acquire step (the wizard's
    /// SelectedFile), one tile per page. Clicking a page loads it onto the board and goes on to
    /// the adjust step.
    /// </summary>
    public class PdfModule : BaseModule
    {
        /// <summary>
        /// Page pictures on the tiles are rendered at this resolution (an A4 page is 99x140).
        /// </summary>
        private const float ThumbnailResolution = 12F;

        private System.ComponentModel.IContainer components = null;
        public DevExpress.XtraEditors.TileControl tileControl1;
        private DevExpress.XtraEditors.TileGroup pagesTileGroup;

        /// <summary>
        /// The file whose pages the tiles show.
        /// </summary>
        private string m_FileName;

        public override string ModuleCaption
        {
            get
            {
                return "Select pdf page";
            }
        }

        public PdfModule()
        {
            InitializeComponent();
        }

        internal override void HideModule()
        {
            base.HideModule();
        }

        internal override void InitModule(DevExpress.Utils.Menu.IDXMenuManager manager, Framework.IDrawingBoard drawingBoard, DrawingViewPanel drawingPanel, WindowsUIView windowsUIView, ProcessWizard processWizard)
        {
            base.InitModule(manager, drawingBoard, drawingPanel, windowsUIView, processWizard);
            windowsUIView.DocumentActivated -= windowsUIView_DocumentActivated;
            windowsUIView.DocumentActivated += windowsUIView_DocumentActivated;
        }

        internal override void ShowModule(object item)
        {
            base.ShowModule(item);
            prevButtonPanel.BringToFront();
            nextButtonPanel.BringToFront();
        }

        /// <summary>
        /// The wizard shows this page without a call to ShowModule, so the pages of a newly chosen
        /// file are read when the view activates this page.
        /// </summary>
        private void windowsUIView_DocumentActivated(object sender, DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs e)
        {
            if (e.Document.Control == this && ProcessWizard.SelectedFile != m_FileName)
            {
                ShowPages(ProcessWizard.SelectedFile);
            }
        }

        private void ShowPages(string fileName)
        {
            m_FileName = fileName;
            pagesTileGroup.Items.Clear();
            using (PDFHelper pdfHelper = new PDFHelper())
            {
                if (!pdfHelper.LoadPDF(fileName))
                {
                    return;
                }
                for (int i = 0; i < pdfHelper.PagesCount; i++)
                {
                    TileItemElement element = new TileItemElement();
                    element.Text = (i + 1).ToString();
                    TileItem tile = new TileItem();
                    tile.AppearanceItem.Normal.BackColor = System.Drawing.Color.FromArgb(0, 150, 210);
                    tile.AppearanceItem.Normal.Options.UseBackColor = true;
                    tile.BackgroundImage = pdfHelper.GetImageFromPage(i, ThumbnailResolution);
                    tile.BackgroundImageAlignment = TileItemContentAlignment.MiddleCenter;
                    tile.BackgroundImageScaleMode = TileItemImageScaleMode.NoScale;
                    tile.Elements.Add(element);
                    tile.Tag = i;
                    tile.ItemClick += PageTile_ItemClick;
                    pagesTileGroup.Items.Add(tile);
                }
            }
        }

        /// <summary>
        /// Loads the page at the PDF helper's default resolution, as a new image, and goes on to
        /// the adjust step. A page that can't be read leaves the wizard on this page.
        /// </summary>
        private void PageTile_ItemClick(object sender, TileItemEventArgs e)
        {
            using (PDFHelper pdfHelper = new PDFHelper())
            {
                if (!pdfHelper.LoadPDF(m_FileName))
                {
                    return;
                }
                using (Bitmap page = pdfHelper.GetImageFromPage((int)e.Item.Tag))
                using (MemoryStream stream = new MemoryStream())
                {
                    if (page == null)
                    {
                        return;
                    }
                    page.Save(stream, ImageFormat.Png);
                    DrawingBoard.LoadImage(stream.ToArray(), ".png");
                }
            }
            DrawingBoard.SaveFiguresAndCalibrationParamsState();
            DocumentView.ActivateDocument(ProcessWizard.AdjustControl);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tileControl1 = new DevExpress.XtraEditors.TileControl();
            this.pagesTileGroup = new DevExpress.XtraEditors.TileGroup();
            this.SuspendLayout();
            // 
            // tileControl1
            // 
            this.tileControl1.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.tileControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl1.Groups.Add(this.pagesTileGroup);
            this.tileControl1.HorizontalContentAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.tileControl1.Name = "tileControl1";
            this.tileControl1.TabIndex = 2;
            this.tileControl1.VerticalContentAlignment = DevExpress.Utils.VertAlignment.Top;
            // 
            // pagesTileGroup
            // 
            this.pagesTileGroup.Name = "pagesTileGroup";
            this.pagesTileGroup.Text = "Pages";
            // 
            // PdfModule
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tileControl1);
            this.Name = "PdfModule";
            this.Controls.SetChildIndex(this.tileControl1, 0);
            this.Controls.SetChildIndex(this.prevButtonPanel, 0);
            this.Controls.SetChildIndex(this.nextButtonPanel, 0);
            this.ResumeLayout(false);
        }
    }
}
