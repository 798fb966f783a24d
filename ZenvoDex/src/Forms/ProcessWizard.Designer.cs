namespace Calsaria.Quantify.WinUI.Presentations.Forms
{
    partial class ProcessWizard
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProcessWizard));
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions1 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions2 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions3 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions4 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions5 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions6 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions7 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions8 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions9 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions10 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions11 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions12 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions13 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions14 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions15 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions16 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions17 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions18 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions19 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions20 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions21 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions22 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions23 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions24 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions25 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions26 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions27 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions28 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions29 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions30 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions31 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions32 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions33 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions34 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions35 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions36 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            this.documentManager1 = new DevExpress.XtraBars.Docking2010.DocumentManager(this.components);
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.windowsUIView1 = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.WindowsUIView(this.components);
            this.stepsGroup = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.PageGroup(this.components);
            this.AcquireControl = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document(this.components);
            this.ScanControl = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document(this.components);
            this.PdfControl = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document(this.components);
            this.GoogleMapControl = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document(this.components);
            this.AdjustControl = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document(this.components);
            this.ScaleControl = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document(this.components);
            this.MeasureControl = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document(this.components);
            this.DirectVideoControl = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document(this.components);
            this.tileContainer1 = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.TileContainer(this.components);
            this.flyout1 = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Flyout(this.components);
            this.CalibrateControl = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document(this.components);
            this.ShareControl = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.documentManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.windowsUIView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stepsGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AcquireControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScanControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PdfControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GoogleMapControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdjustControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScaleControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MeasureControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DirectVideoControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tileContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flyout1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalibrateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShareControl)).BeginInit();
            this.SuspendLayout();
            // 
            // documentManager1
            // 
            this.documentManager1.ContainerControl = this;
            this.documentManager1.Images = this.imageCollection1;
            this.documentManager1.ShowThumbnailsInTaskBar = DevExpress.Utils.DefaultBoolean.False;
            this.documentManager1.View = this.windowsUIView1;
            this.documentManager1.ViewCollection.AddRange(new DevExpress.XtraBars.Docking2010.Views.BaseView[] {
            this.windowsUIView1});
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "area-measure.png");
            this.imageCollection1.Images.SetKeyName(1, "attributes-display.png");
            this.imageCollection1.Images.SetKeyName(2, "edit-copy.png");
            this.imageCollection1.Images.SetKeyName(3, "edit-cut.png");
            this.imageCollection1.Images.SetKeyName(4, "edit-paste.png");
            this.imageCollection1.Images.SetKeyName(5, "georectify.png");
            this.imageCollection1.Images.SetKeyName(6, "image-add (1).png");
            this.imageCollection1.Images.SetKeyName(7, "image-add.png");
            this.imageCollection1.Images.SetKeyName(8, "image-export.png");
            this.imageCollection1.Images.SetKeyName(9, "info.png");
            this.imageCollection1.Images.SetKeyName(10, "layer-add.png");
            this.imageCollection1.Images.SetKeyName(11, "layer-db.png");
            this.imageCollection1.Images.SetKeyName(12, "layer-delete.png");
            this.imageCollection1.Images.SetKeyName(13, "layer-edit.png");
            this.imageCollection1.Images.SetKeyName(14, "layer-grid-add.png");
            this.imageCollection1.Images.SetKeyName(15, "length-measure.png");
            this.imageCollection1.Images.SetKeyName(16, "measure.png");
            this.imageCollection1.Images.SetKeyName(17, "pan.png");
            this.imageCollection1.Images.SetKeyName(18, "pdf-export.png");
            this.imageCollection1.Images.SetKeyName(19, "print.png");
            this.imageCollection1.Images.SetKeyName(20, "redo.png");
            this.imageCollection1.Images.SetKeyName(21, "save-as1.png");
            this.imageCollection1.Images.SetKeyName(22, "scale-bar-add.png");
            this.imageCollection1.Images.SetKeyName(23, "show.png");
            this.imageCollection1.Images.SetKeyName(24, "simplify.png");
            this.imageCollection1.Images.SetKeyName(25, "table.png");
            this.imageCollection1.Images.SetKeyName(26, "tips.png");
            this.imageCollection1.Images.SetKeyName(27, "undo.png");
            this.imageCollection1.Images.SetKeyName(28, "ungroup.png");
            this.imageCollection1.Images.SetKeyName(29, "vertex.png");
            this.imageCollection1.Images.SetKeyName(30, "vertex-create.png");
            this.imageCollection1.Images.SetKeyName(31, "view.png");
            this.imageCollection1.Images.SetKeyName(32, "zoom-extent.png");
            this.imageCollection1.Images.SetKeyName(33, "zoom-in.png");
            this.imageCollection1.Images.SetKeyName(34, "zoom-layer.png");
            this.imageCollection1.Images.SetKeyName(35, "zoom-out.png");
            this.imageCollection1.Images.SetKeyName(36, "zoom-selection.png");
            this.imageCollection1.Images.SetKeyName(37, "edit-paste.png");
            this.imageCollection1.Images.SetKeyName(38, "pan.png");
            this.imageCollection1.Images.SetKeyName(39, "mActionDeleteSelected.png");
            this.imageCollection1.Images.SetKeyName(40, "mActionSelect.png");
            this.imageCollection1.Images.SetKeyName(41, "AddToAlbum_16x16.png");
            this.imageCollection1.Images.SetKeyName(42, "RemoveFromAlbum_16x16.png");
            this.imageCollection1.Images.SetKeyName(43, "Wizard_16x16.png");
            this.imageCollection1.Images.SetKeyName(44, "image-crop.png");
            this.imageCollection1.Images.SetKeyName(45, "report.png");
            this.imageCollection1.Images.SetKeyName(46, "csv_text.png");
            this.imageCollection1.Images.SetKeyName(47, "export.png");
            this.imageCollection1.Images.SetKeyName(48, "scanner.png");
            this.imageCollection1.Images.SetKeyName(49, "RemoveAlbum_16x16.png");
            this.imageCollection1.Images.SetKeyName(50, "function_CLEARIMAGE.png");
            this.imageCollection1.Images.SetKeyName(51, "function_DELETE.png");
            this.imageCollection1.Images.SetKeyName(52, "save1.png");
            this.imageCollection1.Images.SetKeyName(53, "map.png");
            this.imageCollection1.Images.SetKeyName(54, "AngleMeasurementx16.png");
            this.imageCollection1.Images.SetKeyName(55, "20130720082115494_easyicon_net_16.png");
            this.imageCollection1.Images.SetKeyName(56, "20130720082517883_easyicon_net_16.png");
            this.imageCollection1.Images.SetKeyName(57, "20130720082644777_easyicon_net_16.png");
            this.imageCollection1.Images.SetKeyName(58, "1374341324_stock_draw-rectangle.png");
            this.imageCollection1.Images.SetKeyName(59, "1374342109_stock_draw-polygon-16.png");
            this.imageCollection1.Images.SetKeyName(60, "1374342250_stock_draw-polygon-45.png");
            this.imageCollection1.Images.SetKeyName(61, "1378916490_stock_standard-filter.png");
            this.imageCollection1.Images.SetKeyName(62, "Button-Play-icon.png");
            this.imageCollection1.Images.SetKeyName(63, "folder-movies-icon.png");
            this.imageCollection1.Images.SetKeyName(64, "1380650035_layer.png");
            this.imageCollection1.Images.SetKeyName(65, "arrow_left_blue.png");
            this.imageCollection1.Images.SetKeyName(66, "arrow_right_blue.png");
            this.imageCollection1.Images.SetKeyName(67, "exit.png");
            this.imageCollection1.Images.SetKeyName(68, "delete.png");
            this.imageCollection1.Images.SetKeyName(69, "delete2.png");
            this.imageCollection1.Images.SetKeyName(70, "blocked.png");
            this.imageCollection1.Images.SetKeyName(71, "cancel-circle.png");
            this.imageCollection1.Images.SetKeyName(72, "checkmark.png");
            this.imageCollection1.Images.SetKeyName(73, "contract.png");
            this.imageCollection1.Images.SetKeyName(74, "expand.png");
            this.imageCollection1.Images.SetKeyName(75, "home.png");
            this.imageCollection1.Images.SetKeyName(76, "remove.png");
            this.imageCollection1.Images.SetKeyName(77, "search.png");
            this.imageCollection1.Images.SetKeyName(78, "spinner.png");
            this.imageCollection1.Images.SetKeyName(79, "wand.png");
            this.imageCollection1.Images.SetKeyName(80, "zoomin.png");
            this.imageCollection1.Images.SetKeyName(81, "zoomout.png");
            this.imageCollection1.Images.SetKeyName(82, "blocked.png");
            this.imageCollection1.Images.SetKeyName(83, "cancel-circle.png");
            this.imageCollection1.Images.SetKeyName(84, "checkmark.png");
            this.imageCollection1.Images.SetKeyName(85, "contract.png");
            this.imageCollection1.Images.SetKeyName(86, "crop.png");
            this.imageCollection1.Images.SetKeyName(87, "expand.png");
            this.imageCollection1.Images.SetKeyName(88, "home.png");
            this.imageCollection1.Images.SetKeyName(89, "image.png");
            this.imageCollection1.Images.SetKeyName(90, "menu.png");
            this.imageCollection1.Images.SetKeyName(91, "remove.png");
            this.imageCollection1.Images.SetKeyName(92, "search.png");
            this.imageCollection1.Images.SetKeyName(93, "spinner.png");
            this.imageCollection1.Images.SetKeyName(94, "spinner2.png");
            this.imageCollection1.Images.SetKeyName(95, "spinner3.png");
            this.imageCollection1.Images.SetKeyName(96, "text-width.png");
            this.imageCollection1.Images.SetKeyName(97, "wand.png");
            this.imageCollection1.Images.SetKeyName(98, "zoomin.png");
            this.imageCollection1.Images.SetKeyName(99, "zoomout.png");
            this.imageCollection1.Images.SetKeyName(100, "checkmark-circle.png");
            this.imageCollection1.Images.SetKeyName(101, "Back.png");
            this.imageCollection1.Images.SetKeyName(102, "BackDisabled.png");
            this.imageCollection1.Images.SetKeyName(103, "Forward.png");
            this.imageCollection1.Images.SetKeyName(104, "ForwardDisabled.png");
            this.imageCollection1.Images.SetKeyName(105, "Pause.png");
            this.imageCollection1.Images.SetKeyName(106, "PauseDisabled.png");
            this.imageCollection1.Images.SetKeyName(107, "Play.png");
            this.imageCollection1.Images.SetKeyName(108, "PlayDisabled.png");
            this.imageCollection1.Images.SetKeyName(109, "Rec.png");
            this.imageCollection1.Images.SetKeyName(110, "RecDisabled.png");
            this.imageCollection1.Images.SetKeyName(111, "Stop.png");
            this.imageCollection1.Images.SetKeyName(112, "StopDisabled.png");
            this.imageCollection1.Images.SetKeyName(113, "PerspectiveImageCorrection_Removed.png");
            // 
            // windowsUIView1
            // 
            this.windowsUIView1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.windowsUIView1.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.windowsUIView1.Appearance.Options.UseBackColor = true;
            this.windowsUIView1.AppearanceActionsBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.windowsUIView1.AppearanceActionsBar.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.windowsUIView1.AppearanceActionsBar.Options.UseBackColor = true;
            this.windowsUIView1.AppearanceActionsBarButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.windowsUIView1.AppearanceActionsBarButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.windowsUIView1.AppearanceActionsBarButton.ForeColor = System.Drawing.Color.Lime;
            this.windowsUIView1.AppearanceActionsBarButton.Options.UseBackColor = true;
            this.windowsUIView1.AppearanceActionsBarButton.Options.UseForeColor = true;
            this.windowsUIView1.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.windowsUIView1.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.windowsUIView1.AppearanceCaption.ForeColor = System.Drawing.Color.Black;
            this.windowsUIView1.AppearanceCaption.Options.UseBackColor = true;
            this.windowsUIView1.AppearanceCaption.Options.UseForeColor = true;
            this.windowsUIView1.AppearanceSplashScreen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.windowsUIView1.AppearanceSplashScreen.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.windowsUIView1.AppearanceSplashScreen.Options.UseBackColor = true;
            this.windowsUIView1.Caption = Calsaria.Quantify.WinUI.Properties.LanguageStrings.WizardAcquireImage;
            this.windowsUIView1.ContentContainers.AddRange(new DevExpress.XtraBars.Docking2010.Views.WindowsUI.IContentContainer[] {
            this.stepsGroup,
            this.tileContainer1,
            this.flyout1});
            this.windowsUIView1.Documents.AddRange(new DevExpress.XtraBars.Docking2010.Views.BaseDocument[] {
            this.AcquireControl,
            this.DirectVideoControl,
            this.AdjustControl,
            this.ScaleControl,
            this.MeasureControl,
            this.ShareControl,
            this.GoogleMapControl,
            this.ScanControl,
            this.PdfControl,
            this.CalibrateControl});
            ((DevExpress.Utils.Animation.IWaitingIndicatorProperties)this.windowsUIView1.LoadingIndicatorProperties).Description = "";
            this.windowsUIView1.LoadingIndicatorProperties.DescriptionFormat = "{0} loading...";
            ((DevExpress.XtraEditors.ITileItemProperties)this.windowsUIView1.TileProperties).AllowHtmlDraw = true;
            this.windowsUIView1.NavigationBarsShowing += new DevExpress.XtraBars.Docking2010.Views.WindowsUI.NavigationBarsCancelEventHandler(this.windowsUIView1_NavigationBarsShowing);
            this.windowsUIView1.FlyoutHidden += new DevExpress.XtraBars.Docking2010.Views.WindowsUI.FlyoutResultEventHandler(this.windowsUIView1_FlyoutHidden);
            this.windowsUIView1.DocumentActivated += new DevExpress.XtraBars.Docking2010.Views.DocumentEventHandler(this.windowsUIView1_DocumentActivated);
            this.windowsUIView1.QueryControl += new DevExpress.XtraBars.Docking2010.Views.QueryControlEventHandler(this.windowsUIView1_QueryControl_1);
            this.windowsUIView1.ControlReleasing += new DevExpress.XtraBars.Docking2010.Views.ControlReleasingEventHandler(this.windowsUIView1_ControlReleasing);
            // 
            // stepsGroup
            // 
            this.stepsGroup.AppearanceButton.Hovered.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.stepsGroup.AppearanceButton.Hovered.Options.UseFont = true;
            this.stepsGroup.AppearanceButton.Normal.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.stepsGroup.AppearanceButton.Normal.Options.UseFont = true;
            this.stepsGroup.AppearanceButton.Pressed.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.stepsGroup.AppearanceButton.Pressed.Options.UseFont = true;
            windowsUIButtonImageOptions1.ImageIndex = 15;
            windowsUIButtonImageOptions1.Location = DevExpress.XtraBars.Docking2010.ImageLocation.BelowText;
            toolTipTitleItem1.Text = "www";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "sss";
            toolTipTitleItem2.LeftIndent = 6;
            toolTipTitleItem2.Text = "xxx";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            superToolTip1.Items.Add(toolTipTitleItem2);
            windowsUIButtonImageOptions2.ImageIndex = 100;
            windowsUIButtonImageOptions2.Location = DevExpress.XtraBars.Docking2010.ImageLocation.BelowText;
            windowsUIButtonImageOptions3.ImageIndex = 66;
            windowsUIButtonImageOptions3.Location = DevExpress.XtraBars.Docking2010.ImageLocation.BelowText;
            windowsUIButtonImageOptions4.ImageIndex = 65;
            windowsUIButtonImageOptions4.Location = DevExpress.XtraBars.Docking2010.ImageLocation.BelowText;
            windowsUIButtonImageOptions5.ImageIndex = 80;
            windowsUIButtonImageOptions5.Location = DevExpress.XtraBars.Docking2010.ImageLocation.BelowText;
            windowsUIButtonImageOptions6.ImageIndex = 81;
            windowsUIButtonImageOptions6.Location = DevExpress.XtraBars.Docking2010.ImageLocation.BelowText;
            windowsUIButtonImageOptions7.ImageIndex = 36;
            windowsUIButtonImageOptions7.Location = DevExpress.XtraBars.Docking2010.ImageLocation.BelowText;
            windowsUIButtonImageOptions8.ImageIndex = 73;
            windowsUIButtonImageOptions8.Location = DevExpress.XtraBars.Docking2010.ImageLocation.BelowText;
            windowsUIButtonImageOptions9.ImageIndex = 89;
            windowsUIButtonImageOptions9.Location = DevExpress.XtraBars.Docking2010.ImageLocation.BelowText;
            windowsUIButtonImageOptions10.ImageIndex = 27;
            windowsUIButtonImageOptions10.Location = DevExpress.XtraBars.Docking2010.ImageLocation.BelowText;
            windowsUIButtonImageOptions11.ImageIndex = 20;
            windowsUIButtonImageOptions11.Location = DevExpress.XtraBars.Docking2010.ImageLocation.BelowText;
            windowsUIButtonImageOptions12.ImageIndex = 69;
            windowsUIButtonImageOptions12.Location = DevExpress.XtraBars.Docking2010.ImageLocation.BelowText;
            windowsUIButtonImageOptions13.ImageIndex = 76;
            windowsUIButtonImageOptions13.Location = DevExpress.XtraBars.Docking2010.ImageLocation.BelowText;
            windowsUIButtonImageOptions14.ImageIndex = 61;
            windowsUIButtonImageOptions14.Location = DevExpress.XtraBars.Docking2010.ImageLocation.BelowText;
            windowsUIButtonImageOptions15.ImageIndex = 86;
            windowsUIButtonImageOptions15.Location = DevExpress.XtraBars.Docking2010.ImageLocation.BelowText;
            windowsUIButtonImageOptions16.ImageIndex = 5;
            windowsUIButtonImageOptions16.Location = DevExpress.XtraBars.Docking2010.ImageLocation.BelowText;
            windowsUIButtonImageOptions17.ImageIndex = 113;
            windowsUIButtonImageOptions17.Location = DevExpress.XtraBars.Docking2010.ImageLocation.BelowText;
            windowsUIButtonImageOptions18.ImageIndex = 93;
            windowsUIButtonImageOptions18.Location = DevExpress.XtraBars.Docking2010.ImageLocation.BelowText;
            windowsUIButtonImageOptions19.ImageIndex = 94;
            windowsUIButtonImageOptions19.Location = DevExpress.XtraBars.Docking2010.ImageLocation.BelowText;
            windowsUIButtonImageOptions20.ImageIndex = 29;
            windowsUIButtonImageOptions20.Location = DevExpress.XtraBars.Docking2010.ImageLocation.BelowText;
            windowsUIButtonImageOptions21.ImageIndex = 40;
            windowsUIButtonImageOptions21.Location = DevExpress.XtraBars.Docking2010.ImageLocation.BelowText;
            windowsUIButtonImageOptions22.ImageIndex = 60;
            windowsUIButtonImageOptions22.Location = DevExpress.XtraBars.Docking2010.ImageLocation.BelowText;
            windowsUIButtonImageOptions23.ImageIndex = 59;
            windowsUIButtonImageOptions23.Location = DevExpress.XtraBars.Docking2010.ImageLocation.BelowText;
            windowsUIButtonImageOptions24.ImageIndex = 54;
            windowsUIButtonImageOptions24.Location = DevExpress.XtraBars.Docking2010.ImageLocation.BelowText;
            windowsUIButtonImageOptions25.ImageIndex = 79;
            windowsUIButtonImageOptions25.Location = DevExpress.XtraBars.Docking2010.ImageLocation.BelowText;
            windowsUIButtonImageOptions26.ImageIndex = 78;
            windowsUIButtonImageOptions26.Location = DevExpress.XtraBars.Docking2010.ImageLocation.BelowText;
            windowsUIButtonImageOptions27.ImageIndex = 90;
            windowsUIButtonImageOptions27.Location = DevExpress.XtraBars.Docking2010.ImageLocation.BelowText;
            windowsUIButtonImageOptions28.ImageIndex = 75;
            windowsUIButtonImageOptions28.Location = DevExpress.XtraBars.Docking2010.ImageLocation.BelowText;
            windowsUIButtonImageOptions29.ImageIndex = 96;
            windowsUIButtonImageOptions29.Location = DevExpress.XtraBars.Docking2010.ImageLocation.BelowText;
            windowsUIButtonImageOptions30.ImageIndex = 72;
            windowsUIButtonImageOptions30.Location = DevExpress.XtraBars.Docking2010.ImageLocation.BelowText;
            windowsUIButtonImageOptions31.Image = Calsaria.Quantify.WinUI.Properties.Resources.Back;
            windowsUIButtonImageOptions31.ImageIndex = 72;
            windowsUIButtonImageOptions31.Location = DevExpress.XtraBars.Docking2010.ImageLocation.BelowText;
            windowsUIButtonImageOptions32.Image = Calsaria.Quantify.WinUI.Properties.Resources.Rec;
            windowsUIButtonImageOptions32.ImageIndex = 72;
            windowsUIButtonImageOptions32.Location = DevExpress.XtraBars.Docking2010.ImageLocation.BelowText;
            windowsUIButtonImageOptions33.Image = Calsaria.Quantify.WinUI.Properties.Resources.Stop;
            windowsUIButtonImageOptions33.ImageIndex = 72;
            windowsUIButtonImageOptions33.Location = DevExpress.XtraBars.Docking2010.ImageLocation.BelowText;
            windowsUIButtonImageOptions34.Image = Calsaria.Quantify.WinUI.Properties.Resources.Play;
            windowsUIButtonImageOptions34.ImageIndex = 72;
            windowsUIButtonImageOptions34.Location = DevExpress.XtraBars.Docking2010.ImageLocation.BelowText;
            windowsUIButtonImageOptions35.Image = Calsaria.Quantify.WinUI.Properties.Resources.Forward;
            windowsUIButtonImageOptions35.ImageIndex = 72;
            windowsUIButtonImageOptions35.Location = DevExpress.XtraBars.Docking2010.ImageLocation.BelowText;
            windowsUIButtonImageOptions36.ImageIndex = 71;
            windowsUIButtonImageOptions36.Location = DevExpress.XtraBars.Docking2010.ImageLocation.BelowText;
            this.stepsGroup.Buttons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraBars.Docking2010.WindowsUIButton("Calibrate", true, windowsUIButtonImageOptions1, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "fffffffffffffffffffff", -1, true, superToolTip1, true, false, true, "Calibrate", -1, true),
            new DevExpress.XtraBars.Docking2010.WindowsUIButton("Finish", true, windowsUIButtonImageOptions2, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, false, "Finish", -1, true),
            new DevExpress.XtraBars.Docking2010.WindowsUIButton(Calsaria.Quantify.WinUI.Properties.LanguageStrings.Next, true, windowsUIButtonImageOptions3, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, false, "Next", -1, true),
            new DevExpress.XtraBars.Docking2010.WindowsUIButton(Calsaria.Quantify.WinUI.Properties.LanguageStrings.Back, true, windowsUIButtonImageOptions4, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, false, "Back", -1, true),
            new DevExpress.XtraBars.Docking2010.WindowsUIButton(Calsaria.Quantify.WinUI.Properties.LanguageStrings.ZoomIn, true, windowsUIButtonImageOptions5, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, "ZoomIn", -1, false),
            new DevExpress.XtraBars.Docking2010.WindowsUIButton(Calsaria.Quantify.WinUI.Properties.LanguageStrings.ZoomOut, true, windowsUIButtonImageOptions6, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, "ZoomOut", -1, false),
            new DevExpress.XtraBars.Docking2010.WindowsUIButton(Calsaria.Quantify.WinUI.Properties.LanguageStrings.ZoomSquare, true, windowsUIButtonImageOptions7, DevExpress.XtraBars.Docking2010.ButtonStyle.CheckButton, "", -1, true, null, true, false, true, "ZoomSelect", -1, false),
            new DevExpress.XtraBars.Docking2010.WindowsUIButton(Calsaria.Quantify.WinUI.Properties.LanguageStrings.WizFitImageToWindow, true, windowsUIButtonImageOptions8, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, "FitToWindow", -1, false),
            new DevExpress.XtraBars.Docking2010.WindowsUIButton(Calsaria.Quantify.WinUI.Properties.LanguageStrings.WizEffektiveImageSize, true, windowsUIButtonImageOptions9, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, "EffectiveSize", -1, false),
            new DevExpress.XtraBars.Docking2010.WindowsUIButton(Calsaria.Quantify.WinUI.Properties.LanguageStrings.LeftRotateImage, true, windowsUIButtonImageOptions10, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, "RotateLeft", -1, false),
            new DevExpress.XtraBars.Docking2010.WindowsUIButton(Calsaria.Quantify.WinUI.Properties.LanguageStrings.RightRotateImage, true, windowsUIButtonImageOptions11, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, "RotateRight", -1, false),
            new DevExpress.XtraBars.Docking2010.WindowsUIButton(Calsaria.Quantify.WinUI.Properties.LanguageStrings.Delete, true, windowsUIButtonImageOptions12, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, "Delete", -1, false),
            new DevExpress.XtraBars.Docking2010.WindowsUIButton(Calsaria.Quantify.WinUI.Properties.LanguageStrings.ClearImage, true, windowsUIButtonImageOptions13, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, "ClearAll", -1, false),
            new DevExpress.XtraBars.Docking2010.WindowsUIButton(Calsaria.Quantify.WinUI.Properties.LanguageStrings.Filter, true, windowsUIButtonImageOptions14, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, "Filter", -1, false),
            new DevExpress.XtraBars.Docking2010.WindowsUIButton(Calsaria.Quantify.WinUI.Properties.LanguageStrings.WizCropImage, true, windowsUIButtonImageOptions15, DevExpress.XtraBars.Docking2010.ButtonStyle.CheckButton, "", -1, true, null, true, false, true, "Crop", -1, false),
            new DevExpress.XtraBars.Docking2010.WindowsUIButton(Calsaria.Quantify.WinUI.Properties.LanguageStrings.WizSkewDetection, true, windowsUIButtonImageOptions16, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, "Skew", -1, false),
            new DevExpress.XtraBars.Docking2010.WindowsUIButton("Perspective....", true, windowsUIButtonImageOptions17, DevExpress.XtraBars.Docking2010.ButtonStyle.CheckButton, "Perspective Image Correction", -1, true, null, true, false, true, "PerspectiveImageCorrection", -1, false),
            new DevExpress.XtraBars.Docking2010.WindowsUIButton(Calsaria.Quantify.WinUI.Properties.LanguageStrings.EdgeDetectionDark, true, windowsUIButtonImageOptions18, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, "EdgeDark", -1, false),
            new DevExpress.XtraBars.Docking2010.WindowsUIButton(Calsaria.Quantify.WinUI.Properties.LanguageStrings.EdgeDetectionLight, true, windowsUIButtonImageOptions19, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, "EdgeLight", -1, false),
            new DevExpress.XtraBars.Docking2010.WindowsUIButton("EditPolyline", true, windowsUIButtonImageOptions20, DevExpress.XtraBars.Docking2010.ButtonStyle.CheckButton, "", -1, true, null, true, false, true, "EditPolyline", -1, false),
            new DevExpress.XtraBars.Docking2010.WindowsUIButton(Calsaria.Quantify.WinUI.Properties.LanguageStrings.Select, true, windowsUIButtonImageOptions21, DevExpress.XtraBars.Docking2010.ButtonStyle.CheckButton, "", -1, true, null, true, false, true, "Select", -1, false),
            new DevExpress.XtraBars.Docking2010.WindowsUIButton(Calsaria.Quantify.WinUI.Properties.LanguageStrings.WizAreaMeasurement, true, windowsUIButtonImageOptions22, DevExpress.XtraBars.Docking2010.ButtonStyle.CheckButton, "", -1, true, null, true, false, true, "AreaMeasurement", -1, false),
            new DevExpress.XtraBars.Docking2010.WindowsUIButton(Calsaria.Quantify.WinUI.Properties.LanguageStrings.WizLineMeasurement, true, windowsUIButtonImageOptions23, DevExpress.XtraBars.Docking2010.ButtonStyle.CheckButton, "", -1, true, null, true, false, true, "LineMeasurement", -1, false),
            new DevExpress.XtraBars.Docking2010.WindowsUIButton(Calsaria.Quantify.WinUI.Properties.LanguageStrings.WizAngleMeasurement, true, windowsUIButtonImageOptions24, DevExpress.XtraBars.Docking2010.ButtonStyle.CheckButton, "", -1, true, null, true, false, true, "AngleMeasurement", -1, false),
            new DevExpress.XtraBars.Docking2010.WindowsUIButton(Calsaria.Quantify.WinUI.Properties.LanguageStrings.MagicWand, true, windowsUIButtonImageOptions25, DevExpress.XtraBars.Docking2010.ButtonStyle.CheckButton, "", -1, true, null, true, false, true, "MagicWand", -1, false),
            new DevExpress.XtraBars.Docking2010.WindowsUIButton(Calsaria.Quantify.WinUI.Properties.LanguageStrings.Reset, true, windowsUIButtonImageOptions26, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, false, null, true, false, true, "Reset", -1, false),
            new DevExpress.XtraBars.Docking2010.WindowsUIButton(Calsaria.Quantify.WinUI.Properties.LanguageStrings.ShowControls, true, windowsUIButtonImageOptions27, DevExpress.XtraBars.Docking2010.ButtonStyle.CheckButton, "", -1, false, null, true, true, true, "ShowMapControls", -1, false),
            new DevExpress.XtraBars.Docking2010.WindowsUIButton(Calsaria.Quantify.WinUI.Properties.LanguageStrings.ShowSearchBox, true, windowsUIButtonImageOptions28, DevExpress.XtraBars.Docking2010.ButtonStyle.CheckButton, "", -1, false, null, true, true, true, "ShowSearchBox", -1, false),
            new DevExpress.XtraBars.Docking2010.WindowsUIButton(Calsaria.Quantify.WinUI.Properties.LanguageStrings.ShowScaleBar, true, windowsUIButtonImageOptions29, DevExpress.XtraBars.Docking2010.ButtonStyle.CheckButton, "", -1, false, null, true, false, true, "ShowMapScale", -1, false),
            new DevExpress.XtraBars.Docking2010.WindowsUIButton(Calsaria.Quantify.WinUI.Properties.LanguageStrings.AutomaticCalibration, true, windowsUIButtonImageOptions30, DevExpress.XtraBars.Docking2010.ButtonStyle.CheckButton, "", -1, false, null, true, true, true, "MapAutocalibrate", -1, false),
            new DevExpress.XtraBars.Docking2010.WindowsUIButton("Back", true, windowsUIButtonImageOptions31, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, false, null, true, true, true, "VideoBackButton", -1, false),
            new DevExpress.XtraBars.Docking2010.WindowsUIButton("Rec", true, windowsUIButtonImageOptions32, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, false, null, true, true, true, "VideoRecButton", -1, false),
            new DevExpress.XtraBars.Docking2010.WindowsUIButton("Stop", true, windowsUIButtonImageOptions33, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, false, null, true, true, true, "VideoStopButton", -1, false),
            new DevExpress.XtraBars.Docking2010.WindowsUIButton("Play", true, windowsUIButtonImageOptions34, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, false, null, true, true, true, "VideoPlayButton", -1, false),
            new DevExpress.XtraBars.Docking2010.WindowsUIButton("Forward", true, windowsUIButtonImageOptions35, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, false, null, true, true, true, "VideoForwardButton", -1, false),
            new DevExpress.XtraBars.Docking2010.WindowsUIButton(Calsaria.Quantify.WinUI.Properties.LanguageStrings.Cancel, true, windowsUIButtonImageOptions36, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, "Cancel", -1, false)});
            this.stepsGroup.Items.AddRange(new DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document[] {
            this.AcquireControl,
            this.ScanControl,
            this.PdfControl,
            this.GoogleMapControl,
            this.AdjustControl,
            this.ScaleControl,
            this.MeasureControl,
            this.DirectVideoControl});
            this.stepsGroup.Name = "stepsGroup";
            this.stepsGroup.Properties.ShowPageHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.stepsGroup.ActionCustomization += new DevExpress.XtraBars.Docking2010.Views.WindowsUI.ContentContainerActionCustomizationEventHandler(this.stepsGroup_ActionCustomization);
            this.stepsGroup.ButtonClick += new DevExpress.XtraBars.Docking2010.ButtonEventHandler(this.stepsGroup_ButtonClick);
            this.stepsGroup.ButtonUnchecked += new DevExpress.XtraBars.Docking2010.ButtonEventHandler(this.stepsGroup_ButtonUnchecked);
            this.stepsGroup.ButtonChecked += new DevExpress.XtraBars.Docking2010.ButtonEventHandler(this.stepsGroup_ButtonChecked);
            // 
            // AcquireControl
            // 
            this.AcquireControl.Caption = Calsaria.Quantify.WinUI.Properties.LanguageStrings.WizardAcquireImage;
            this.AcquireControl.ControlName = "AcquireControl";
            this.AcquireControl.ControlTypeName = "Calsaria.Quantify.WinUI.Presentations.Wizard.AcquireModule";
            // 
            // ScanControl
            // 
            this.ScanControl.Caption = Calsaria.Quantify.WinUI.Properties.LanguageStrings.Scan;
            this.ScanControl.ControlName = "ScanControl";
            this.ScanControl.ControlTypeName = "Calsaria.Quantify.WinUI.Presentations.Wizard.ScanModule";
            // 
            // PdfControl
            // 
            this.PdfControl.Caption = "Select pdf page";
            this.PdfControl.ControlName = "PdfControl";
            this.PdfControl.ControlTypeName = "Calsaria.Quantify.WinUI.Presentations.Wizard.PdfModule";
            // 
            // GoogleMapControl
            // 
            this.GoogleMapControl.Caption = Calsaria.Quantify.WinUI.Properties.LanguageStrings.ImportFromMap;
            this.GoogleMapControl.ControlName = "GoogleMapControl";
            this.GoogleMapControl.ControlTypeName = "Calsaria.Quantify.WinUI.Presentations.Wizard.GoogleMapModule";
            // 
            // AdjustControl
            // 
            this.AdjustControl.Caption = Calsaria.Quantify.WinUI.Properties.LanguageStrings.WizardAdjust;
            this.AdjustControl.ControlName = "AdjustControl";
            this.AdjustControl.ControlTypeName = "Calsaria.Quantify.WinUI.Presentations.Wizard.AdjustModule";
            // 
            // ScaleControl
            // 
            this.ScaleControl.Caption = Calsaria.Quantify.WinUI.Properties.LanguageStrings.WizardScale;
            this.ScaleControl.ControlName = "ScaleControl";
            this.ScaleControl.ControlTypeName = "Calsaria.Quantify.WinUI.Presentations.Wizard.ScaleModule";
            // 
            // MeasureControl
            // 
            this.MeasureControl.Caption = Calsaria.Quantify.WinUI.Properties.LanguageStrings.WizardMeasure;
            this.MeasureControl.ControlName = "MeasureControl";
            this.MeasureControl.ControlTypeName = "Calsaria.Quantify.WinUI.Presentations.Wizard.MeasureModule";
            // 
            // DirectVideoControl
            // 
            this.DirectVideoControl.Caption = "Direct Video";
            this.DirectVideoControl.ControlName = "DirectVideoControl";
            this.DirectVideoControl.ControlTypeName = "Calsaria.Quantify.WinUI.Presentations.Wizard.DirectVideoModule";
            // 
            // tileContainer1
            // 
            this.tileContainer1.Name = "tileContainer1";
            // 
            // flyout1
            // 
            this.flyout1.Document = this.CalibrateControl;
            this.flyout1.FlyoutButtons = System.Windows.Forms.MessageBoxButtons.OKCancel;
            this.flyout1.Name = "flyout1";
            this.flyout1.Properties.Style = DevExpress.XtraBars.Docking2010.Views.WindowsUI.FlyoutStyle.MessageBox;
            // 
            // CalibrateControl
            // 
            this.CalibrateControl.Caption = "Calibration";
            this.CalibrateControl.ControlName = "CalibrateControl";
            this.CalibrateControl.ControlTypeName = "Calsaria.Quantify.WinUI.Presentations.Wizard.CalibrateModule";
            // 
            // ShareControl
            // 
            this.ShareControl.Caption = "Share Image";
            this.ShareControl.ControlName = "ShareControl";
            this.ShareControl.ControlTypeName = "Calsaria.Quantify.WinUI.Presentations.Wizard.ShareModule";
            // 
            // ProcessWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1129, 723);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ProcessWizard";
            this.Text = "ProcessWizard";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProcessWizard_FormClosing);
            this.Load += new System.EventHandler(this.ProcessWizard_Load);
            ((System.ComponentModel.ISupportInitialize)(this.documentManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.windowsUIView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stepsGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AcquireControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScanControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PdfControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GoogleMapControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdjustControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScaleControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MeasureControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DirectVideoControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tileContainer1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flyout1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalibrateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShareControl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.Docking2010.DocumentManager documentManager1;
        public DevExpress.XtraBars.Docking2010.Views.WindowsUI.WindowsUIView windowsUIView1;
        public DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document AcquireControl;
        public DevExpress.XtraBars.Docking2010.Views.WindowsUI.PageGroup stepsGroup;
        public DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document AdjustControl;
        public DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document ScaleControl;
        public DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document MeasureControl;
        public DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document ShareControl;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.Docking2010.Views.WindowsUI.TileContainer tileContainer1;
        public DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document GoogleMapControl;
        public DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document ScanControl;
        public DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document PdfControl;
        private DevExpress.XtraBars.Docking2010.Views.WindowsUI.Flyout flyout1;
        public DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document CalibrateControl;
        public DevExpress.XtraBars.Docking2010.Views.WindowsUI.Document DirectVideoControl;
    }
}
