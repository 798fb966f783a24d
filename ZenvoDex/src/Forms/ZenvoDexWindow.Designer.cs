using System;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using Quantify.Common;
using Calsaria.Quantify.WinUI.Properties;

namespace Calsaria.Quantify.WinUI.Presentations.Forms
{
    public partial class ZenvoDexWindow
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZenvoDexWindow));
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.SplineSeriesView splineSeriesView1 = new DevExpress.XtraCharts.SplineSeriesView();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.recDirectVideoButton = new DevExpress.XtraEditors.SimpleButton();
            this.backDirectVideoButton = new DevExpress.XtraEditors.SimpleButton();
            this.forwardDirectVideoButton = new DevExpress.XtraEditors.SimpleButton();
            this.stopDirectVideoButton = new DevExpress.XtraEditors.SimpleButton();
            this.playDirectVideoButton = new DevExpress.XtraEditors.SimpleButton();
            this.hScrollBar1 = new DevExpress.XtraEditors.HScrollBar();
            this.barAndDockingController = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.dockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.ExplorerDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.panelContainer1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.DrawingBoardDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.DirectVideoManager = new System.Windows.Forms.Panel();
            this.GraphDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer3 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.chartControl1 = new DevExpress.XtraCharts.ChartControl();
            this.defaultLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.applicationMenu = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.CalibrationToolBar = new DevExpress.XtraBars.Bar();
            this.CalibrateBarButtonItem = new DevExpress.XtraBars.BarCheckItem();
            this.CalibrationLenghtValuebarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.CalibrationlenghtRepositoryItemSpinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.UnitBarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.UnitItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.ViewBar = new DevExpress.XtraBars.Bar();
            this.ZoomInBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ZoomOutBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ZoomCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.FitToWindowBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.EffektiveBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.LeftRotateImageBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.RightRotateImageBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.filter1BarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.CropImageButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSkew = new DevExpress.XtraBars.BarButtonItem();
            this.EdgeDetectionBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.EdgeDetectionDarkBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.EdgeDetectionLightBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.PerspectiveImageButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.PerspectiveCropImageButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.DrawingToolBar = new DevExpress.XtraBars.Bar();
            this.SelectBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.AreaMeasurementBarButtonItem = new DevExpress.XtraBars.BarCheckItem();
            this.LineMeasurementBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.AngleMeasurementCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.CircleMeasurementCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.RectangleMeasurementCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.MagicWandBarButtonItem = new DevExpress.XtraBars.BarCheckItem();
            this.MainBar = new DevExpress.XtraBars.Bar();
            this.ImageBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.ProcessWizardButton = new DevExpress.XtraBars.BarButtonItem();
            this.AddImageButton = new DevExpress.XtraBars.BarButtonItem();
            this.FromMapButton = new DevExpress.XtraBars.BarButtonItem();
            this.ScanBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.throughTwainBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.AquireDirectBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.AcquireBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.SelectTwainSourceBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.throughWIABarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.SelectDeviceBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.AquireImageBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.RemoveImageButton = new DevExpress.XtraBars.BarButtonItem();
            this.ExportImageBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.SaveAsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.BurnedImageExportBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.DataBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.ExportSubItem = new DevExpress.XtraBars.BarSubItem();
            this.ExcelExportBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.CsvExportSubItem = new DevExpress.XtraBars.BarSubItem();
            this.WorspaceExportToCsvButton = new DevExpress.XtraBars.BarButtonItem();
            this.ProjectExportToCsvButton = new DevExpress.XtraBars.BarButtonItem();
            this.SequenceExportToCsvButton = new DevExpress.XtraBars.BarButtonItem();
            this.ReportBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.WorkspaceReportSubItem = new DevExpress.XtraBars.BarSubItem();
            this.WorkspaceReportBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.EditWorkspaceReportButton = new DevExpress.XtraBars.BarButtonItem();
            this.ProjectReportSubItem = new DevExpress.XtraBars.BarSubItem();
            this.ProjectReportBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.EditProjectReportButton = new DevExpress.XtraBars.BarButtonItem();
            this.SequenceReportSubItem = new DevExpress.XtraBars.BarSubItem();
            this.SequenceReportBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.EditSequenceReportButton = new DevExpress.XtraBars.BarButtonItem();
            this.PrintBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.PrintImageBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.PrintResultsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.PrintGraphButton = new DevExpress.XtraBars.BarButtonItem();
            this.EditBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.CopyButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.PasteButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.EditPolyLineCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.SelectAllBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.DeleteBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ClearImageBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.UndoBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.RedoBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.DrawingBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.ScaleBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.SettingsBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.MaxSizeEditItem = new DevExpress.XtraBars.BarEditItem();
            this.MaxSizeItemSpinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.FileAssociationButton = new DevExpress.XtraBars.BarButtonItem();
            this.ShowResultBoxesBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.StampButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ManualCalibrationBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.AutoCalibrationBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.DefaultCalibrationValueBarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.FixedCalibrationBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.CalibrationLevelEditItem = new DevExpress.XtraBars.BarEditItem();
            this.CalibrationLevelComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ToleranceBarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.MaxPointsBarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemSpinEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.LanguageSelectionBarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.LanguageRepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ViewDecimalsBarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemSpinEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.ThicknessBarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.ThicknessRepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.ColorBarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemColorEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            this.resetbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.AboutBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.StatusBar = new DevExpress.XtraBars.Bar();
            this.DrawingBoardStateBarStaticItem = new DevExpress.XtraBars.BarStaticItem();
            this.zoomTrackerBarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemZoomTrackBar2 = new DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar();
            this.Fullname = new DevExpress.XtraBars.BarStaticItem();
            this.CommonBar = new DevExpress.XtraBars.Bar();
            this.EditBar = new DevExpress.XtraBars.Bar();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barButtonItem12 = new DevExpress.XtraBars.BarButtonItem();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.bar4 = new DevExpress.XtraBars.Bar();
            this.barButtonItem11 = new DevExpress.XtraBars.BarButtonItem();
            this.backBarItem = new DevExpress.XtraBars.BarButtonItem();
            this.recBarItem = new DevExpress.XtraBars.BarButtonItem();
            this.stopBarItem = new DevExpress.XtraBars.BarButtonItem();
            this.playBarItem = new DevExpress.XtraBars.BarButtonItem();
            this.forwardBarItem = new DevExpress.XtraBars.BarButtonItem();
            this.hScrollBar2 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTrackBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemTrackBar();
            this.PropertiesBar = new DevExpress.XtraBars.Bar();
            this.lineColorBarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemColorEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            this.lineThinknessBarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.Automate = new DevExpress.XtraBars.Bar();
            this.playBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.stopBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.recordBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.FileSubItem = new DevExpress.XtraBars.BarSubItem();
            this.SelectScannerItem = new DevExpress.XtraBars.BarButtonItem();
            this.ViewBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.MeasureBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.MeasurementTypebarStaticItem = new DevExpress.XtraBars.BarStaticItem();
            this.MeasurementResultStaticItem = new DevExpress.XtraBars.BarStaticItem();
            this.ApplicationStatusStaticText = new DevExpress.XtraBars.BarStaticItem();
            this.FileBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.SelectScannerBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ScanDirectBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.PrintResultBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.SettingsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.WordExportBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.HtmlExportbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.PDFExportBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.RTFExportbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.UseSequenceUnitBarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemCheckEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.AquireBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem10 = new DevExpress.XtraBars.BarButtonItem();
            this.galleryDropDown1 = new DevExpress.XtraBars.Ribbon.GalleryDropDown(this.components);
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barEditItem2 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemZoomTrackBar3 = new DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar();
            this.barButtonItem13 = new DevExpress.XtraBars.BarButtonItem();
            this.skinBarSubItem1 = new DevExpress.XtraBars.SkinBarSubItem();
            this.Start = new DevExpress.XtraBars.BarLargeButtonItem();
            this.Stop = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barToggleSwitchItem1 = new DevExpress.XtraBars.BarToggleSwitchItem();
            this.stopBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.skinBarSubItem2 = new DevExpress.XtraBars.SkinBarSubItem();
            this.barToggleSwitchItem2 = new DevExpress.XtraBars.BarToggleSwitchItem();
            this.repositoryItemRadioGroup1 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ColourRepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemImageComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemCheckedComboBoxEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            this.repositoryItemColorEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemImageComboBox3 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemZoomTrackBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar();
            this.repositoryItemTextEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.DrawingBoardPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barStaticItemName = new DevExpress.XtraBars.BarStaticItem();
            this.FilterBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.ExplorerDockPanel.SuspendLayout();
            this.panelContainer1.SuspendLayout();
            this.DrawingBoardDockPanel.SuspendLayout();
            this.controlContainer1.SuspendLayout();
            this.DirectVideoManager.SuspendLayout();
            this.GraphDockPanel.SuspendLayout();
            this.controlContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalibrationlenghtRepositoryItemSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnitItemComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxSizeItemSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalibrationLevelComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LanguageRepositoryItemComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ThicknessRepositoryItemComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemZoomTrackBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTrackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.galleryDropDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemZoomTrackBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColourRepositoryItemComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemZoomTrackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DrawingBoardPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("splitContainerControl1.Panel1.Appearance.BackColor")));
            this.splitContainerControl1.Panel1.Appearance.Options.UseBackColor = true;
            this.splitContainerControl1.Panel1.Controls.Add(this.recDirectVideoButton);
            this.splitContainerControl1.Panel1.Controls.Add(this.backDirectVideoButton);
            this.splitContainerControl1.Panel1.Controls.Add(this.forwardDirectVideoButton);
            this.splitContainerControl1.Panel1.Controls.Add(this.stopDirectVideoButton);
            this.splitContainerControl1.Panel1.Controls.Add(this.playDirectVideoButton);
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.hScrollBar1);
            this.splitContainerControl1.SplitterPosition = 213;
            // 
            // recDirectVideoButton
            // 
            this.recDirectVideoButton.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("recDirectVideoButton.Appearance.BackColor")));
            this.recDirectVideoButton.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("recDirectVideoButton.Appearance.BackColor2")));
            this.recDirectVideoButton.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("recDirectVideoButton.Appearance.BorderColor")));
            this.recDirectVideoButton.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("recDirectVideoButton.Appearance.ForeColor")));
            this.recDirectVideoButton.Appearance.Options.UseBackColor = true;
            this.recDirectVideoButton.Appearance.Options.UseBorderColor = true;
            this.recDirectVideoButton.Appearance.Options.UseFont = true;
            this.recDirectVideoButton.Appearance.Options.UseForeColor = true;
            this.recDirectVideoButton.Appearance.Options.UseImage = true;
            this.recDirectVideoButton.Appearance.Options.UseTextOptions = true;
            this.recDirectVideoButton.BackgroundImage = global::Calsaria.Quantify.WinUI.Properties.Resources.Rec;
            resources.ApplyResources(this.recDirectVideoButton, "recDirectVideoButton");
            this.recDirectVideoButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.recDirectVideoButton.LookAndFeel.SkinMaskColor = System.Drawing.Color.Transparent;
            this.recDirectVideoButton.LookAndFeel.SkinMaskColor2 = System.Drawing.Color.Transparent;
            this.recDirectVideoButton.Name = "recDirectVideoButton";
            this.recDirectVideoButton.Click += new System.EventHandler(this.recDirectVideoButton_Click);
            // 
            // backDirectVideoButton
            // 
            this.backDirectVideoButton.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("backDirectVideoButton.Appearance.BackColor")));
            this.backDirectVideoButton.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("backDirectVideoButton.Appearance.BackColor2")));
            this.backDirectVideoButton.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("backDirectVideoButton.Appearance.BorderColor")));
            this.backDirectVideoButton.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("backDirectVideoButton.Appearance.ForeColor")));
            this.backDirectVideoButton.Appearance.Options.UseBackColor = true;
            this.backDirectVideoButton.Appearance.Options.UseBorderColor = true;
            this.backDirectVideoButton.Appearance.Options.UseForeColor = true;
            this.backDirectVideoButton.BackgroundImage = global::Calsaria.Quantify.WinUI.Properties.Resources.Back;
            resources.ApplyResources(this.backDirectVideoButton, "backDirectVideoButton");
            this.backDirectVideoButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.backDirectVideoButton.Name = "backDirectVideoButton";
            this.backDirectVideoButton.Click += new System.EventHandler(this.backDirectVideoButton_Click);
            // 
            // forwardDirectVideoButton
            // 
            this.forwardDirectVideoButton.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("forwardDirectVideoButton.Appearance.BackColor")));
            this.forwardDirectVideoButton.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("forwardDirectVideoButton.Appearance.BackColor2")));
            this.forwardDirectVideoButton.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("forwardDirectVideoButton.Appearance.BorderColor")));
            this.forwardDirectVideoButton.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("forwardDirectVideoButton.Appearance.ForeColor")));
            this.forwardDirectVideoButton.Appearance.Options.UseBackColor = true;
            this.forwardDirectVideoButton.Appearance.Options.UseBorderColor = true;
            this.forwardDirectVideoButton.Appearance.Options.UseForeColor = true;
            this.forwardDirectVideoButton.BackgroundImage = global::Calsaria.Quantify.WinUI.Properties.Resources.Forward;
            resources.ApplyResources(this.forwardDirectVideoButton, "forwardDirectVideoButton");
            this.forwardDirectVideoButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.forwardDirectVideoButton.Name = "forwardDirectVideoButton";
            this.forwardDirectVideoButton.Click += new System.EventHandler(this.forwardDirectVideoButton_Click);
            // 
            // stopDirectVideoButton
            // 
            this.stopDirectVideoButton.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("stopDirectVideoButton.Appearance.BackColor")));
            this.stopDirectVideoButton.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("stopDirectVideoButton.Appearance.BackColor2")));
            this.stopDirectVideoButton.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("stopDirectVideoButton.Appearance.BorderColor")));
            this.stopDirectVideoButton.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("stopDirectVideoButton.Appearance.ForeColor")));
            this.stopDirectVideoButton.Appearance.Options.UseBackColor = true;
            this.stopDirectVideoButton.Appearance.Options.UseBorderColor = true;
            this.stopDirectVideoButton.Appearance.Options.UseForeColor = true;
            this.stopDirectVideoButton.BackgroundImage = global::Calsaria.Quantify.WinUI.Properties.Resources.Stop;
            resources.ApplyResources(this.stopDirectVideoButton, "stopDirectVideoButton");
            this.stopDirectVideoButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.stopDirectVideoButton.Name = "stopDirectVideoButton";
            this.stopDirectVideoButton.Click += new System.EventHandler(this.stopDirectVideoButton_Click);
            // 
            // playDirectVideoButton
            // 
            this.playDirectVideoButton.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("playDirectVideoButton.Appearance.BackColor")));
            this.playDirectVideoButton.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("playDirectVideoButton.Appearance.BackColor2")));
            this.playDirectVideoButton.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("playDirectVideoButton.Appearance.BorderColor")));
            this.playDirectVideoButton.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("playDirectVideoButton.Appearance.ForeColor")));
            this.playDirectVideoButton.Appearance.Options.UseBackColor = true;
            this.playDirectVideoButton.Appearance.Options.UseBorderColor = true;
            this.playDirectVideoButton.Appearance.Options.UseForeColor = true;
            this.playDirectVideoButton.BackgroundImage = global::Calsaria.Quantify.WinUI.Properties.Resources.Play;
            resources.ApplyResources(this.playDirectVideoButton, "playDirectVideoButton");
            this.playDirectVideoButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.playDirectVideoButton.Name = "playDirectVideoButton";
            this.playDirectVideoButton.Click += new System.EventHandler(this.playDirectVideoButton_Click);
            // 
            // hScrollBar1
            // 
            resources.ApplyResources(this.hScrollBar1, "hScrollBar1");
            this.hScrollBar1.LookAndFeel.SkinMaskColor = System.Drawing.Color.Transparent;
            this.hScrollBar1.LookAndFeel.SkinMaskColor2 = System.Drawing.Color.Transparent;
            this.hScrollBar1.Maximum = 1000;
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll_1);
            // 
            // barAndDockingController
            // 
            this.barAndDockingController.PropertiesBar.AllowLinkLighting = false;
            this.barAndDockingController.PropertiesBar.DefaultGlyphSize = new System.Drawing.Size(16, 16);
            this.barAndDockingController.PropertiesBar.DefaultLargeGlyphSize = new System.Drawing.Size(32, 32);
            // 
            // dockManager
            // 
            this.dockManager.Controller = this.barAndDockingController;
            this.dockManager.DockingOptions.ShowCloseButton = false;
            this.dockManager.DockMode = DevExpress.XtraBars.Docking.Helpers.DockMode.VS2005;

            this.dockManager.Form = this;
            this.dockManager.Images = this.imageList;
            this.dockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.ExplorerDockPanel,
            this.panelContainer1});
            this.dockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar"});
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(242)))), ((int)(((byte)(255)))));
            this.imageList.Images.SetKeyName(0, "Open files v3.ico");
            this.imageList.Images.SetKeyName(1, "Save file.ico");
            this.imageList.Images.SetKeyName(2, "Printer v2.ico");
            this.imageList.Images.SetKeyName(3, "Zoom in.ico");
            this.imageList.Images.SetKeyName(4, "Zoom out.ico");
            this.imageList.Images.SetKeyName(5, "");
            this.imageList.Images.SetKeyName(6, "");
            this.imageList.Images.SetKeyName(7, "");
            this.imageList.Images.SetKeyName(8, "");
            this.imageList.Images.SetKeyName(9, "Edit (pencil).ico");
            this.imageList.Images.SetKeyName(10, "");
            this.imageList.Images.SetKeyName(11, "");
            this.imageList.Images.SetKeyName(12, "");
            this.imageList.Images.SetKeyName(13, "");
            this.imageList.Images.SetKeyName(14, "");
            this.imageList.Images.SetKeyName(15, "Delete.ico");
            this.imageList.Images.SetKeyName(16, "Secrecy.png");
            this.imageList.Images.SetKeyName(17, "Ruler.ico");
            this.imageList.Images.SetKeyName(18, "Folder v3.ico");
            this.imageList.Images.SetKeyName(19, "OpenFile.ico");
            this.imageList.Images.SetKeyName(20, "ZoomOut.ico");
            this.imageList.Images.SetKeyName(21, "ZoomIn.ico");
            this.imageList.Images.SetKeyName(22, "About.gif");
            this.imageList.Images.SetKeyName(23, "Cancel.gif");
            this.imageList.Images.SetKeyName(24, "Close.gif");
            this.imageList.Images.SetKeyName(25, "Close v2.gif");
            this.imageList.Images.SetKeyName(26, "Find in folder.gif");
            this.imageList.Images.SetKeyName(27, "Find on computer.gif");
            this.imageList.Images.SetKeyName(28, "Folder v1.gif");
            this.imageList.Images.SetKeyName(29, "Folder v2.gif");
            this.imageList.Images.SetKeyName(30, "Folder v3.gif");
            this.imageList.Images.SetKeyName(31, "Folder v4.gif");
            this.imageList.Images.SetKeyName(32, "Graph.gif");
            this.imageList.Images.SetKeyName(33, "Graphic file.gif");
            this.imageList.Images.SetKeyName(34, "Hand.gif");
            this.imageList.Images.SetKeyName(35, "Open file.gif");
            this.imageList.Images.SetKeyName(36, "Open folder v3.gif");
            this.imageList.Images.SetKeyName(37, "Pencil v2.gif");
            this.imageList.Images.SetKeyName(38, "Print (printer).gif");
            this.imageList.Images.SetKeyName(39, "Print preview.gif");
            this.imageList.Images.SetKeyName(40, "Report.gif");
            this.imageList.Images.SetKeyName(41, "Ruler.gif");
            this.imageList.Images.SetKeyName(42, "Ruler hor.gif");
            this.imageList.Images.SetKeyName(43, "Ruler v2.gif");
            this.imageList.Images.SetKeyName(44, "Ruler v3.gif");
            this.imageList.Images.SetKeyName(45, "Ruler vert.gif");
            this.imageList.Images.SetKeyName(46, "Rulers.gif");
            this.imageList.Images.SetKeyName(47, "Rulers v2.gif");
            this.imageList.Images.SetKeyName(48, "Rulers v3.gif");
            this.imageList.Images.SetKeyName(49, "Save all.gif");
            this.imageList.Images.SetKeyName(50, "Save as.gif");
            this.imageList.Images.SetKeyName(51, "Save file.gif");
            this.imageList.Images.SetKeyName(52, "Save picture.gif");
            this.imageList.Images.SetKeyName(53, "Scan.gif");
            this.imageList.Images.SetKeyName(54, "Scanner.gif");
            this.imageList.Images.SetKeyName(55, "Zoom in.gif");
            this.imageList.Images.SetKeyName(56, "Zoom out.gif");
            this.imageList.Images.SetKeyName(57, "Delete v2.gif");
            this.imageList.Images.SetKeyName(58, "Delete.gif");
            this.imageList.Images.SetKeyName(59, "Units.png");
            this.imageList.Images.SetKeyName(60, "magicblocks.ico");
            this.imageList.Images.SetKeyName(61, "Refresh.ico");
            this.imageList.Images.SetKeyName(62, "New file.ico");
            this.imageList.Images.SetKeyName(63, "Auto zoom.gif");
            this.imageList.Images.SetKeyName(64, "Certificate.gif");
            this.imageList.Images.SetKeyName(65, "Chart.gif");
            this.imageList.Images.SetKeyName(66, "Check boxes.gif");
            this.imageList.Images.SetKeyName(67, "Check options.gif");
            this.imageList.Images.SetKeyName(68, "Datasheets.gif");
            this.imageList.Images.SetKeyName(69, "Edit (pencil).gif");
            this.imageList.Images.SetKeyName(70, "Graph.gif");
            this.imageList.Images.SetKeyName(71, "Graphic file.gif");
            this.imageList.Images.SetKeyName(72, "Grid.gif");
            this.imageList.Images.SetKeyName(73, "Hand.gif");
            this.imageList.Images.SetKeyName(74, "List.gif");
            this.imageList.Images.SetKeyName(75, "Measure.gif");
            this.imageList.Images.SetKeyName(76, "Wizard.gif");
            this.imageList.Images.SetKeyName(77, "Undo v2.png");
            this.imageList.Images.SetKeyName(78, "Redo v2.png");
            this.imageList.Images.SetKeyName(79, "Delete v2.png");
            this.imageList.Images.SetKeyName(80, "Add v2.png");
            this.imageList.Images.SetKeyName(81, "image_add.png");
            this.imageList.Images.SetKeyName(82, "image_add.png");
            this.imageList.Images.SetKeyName(83, "Image_add_1.png");
            this.imageList.Images.SetKeyName(84, "Image_Delete_1.png");
            this.imageList.Images.SetKeyName(85, "Excel-48.gif");
            this.imageList.Images.SetKeyName(86, "file-export-48x48.png");
            this.imageList.Images.SetKeyName(87, "export-48x48.png");
            this.imageList.Images.SetKeyName(88, "reports-48x48.png");
            this.imageList.Images.SetKeyName(89, "delete.png");
            this.imageList.Images.SetKeyName(90, "iconCSV.jpg");
            this.imageList.Images.SetKeyName(91, "rotate.gif");
            this.imageList.Images.SetKeyName(92, "polyline.png");
            this.imageList.Images.SetKeyName(93, "zoom_out1.png");
            this.imageList.Images.SetKeyName(94, "selection_view1.png");
            this.imageList.Images.SetKeyName(95, "zoom_in1.png");
            this.imageList.Images.SetKeyName(96, "ajcico32.gif");
            this.imageList.Images.SetKeyName(97, "search.png");
            this.imageList.Images.SetKeyName(98, "zoom-.png");
            this.imageList.Images.SetKeyName(99, "zoom+.png");
            this.imageList.Images.SetKeyName(100, "");
            this.imageList.Images.SetKeyName(101, "");
            this.imageList.Images.SetKeyName(102, "");
            this.imageList.Images.SetKeyName(103, "");
            this.imageList.Images.SetKeyName(104, "");
            this.imageList.Images.SetKeyName(105, "");
            this.imageList.Images.SetKeyName(106, "");
            this.imageList.Images.SetKeyName(107, "");
            this.imageList.Images.SetKeyName(108, "");
            this.imageList.Images.SetKeyName(109, "");
            this.imageList.Images.SetKeyName(110, "");
            this.imageList.Images.SetKeyName(111, "");
            this.imageList.Images.SetKeyName(112, "");
            this.imageList.Images.SetKeyName(113, "");
            this.imageList.Images.SetKeyName(114, "");
            this.imageList.Images.SetKeyName(115, "");
            this.imageList.Images.SetKeyName(116, "");
            this.imageList.Images.SetKeyName(117, "");
            this.imageList.Images.SetKeyName(118, "");
            this.imageList.Images.SetKeyName(119, "");
            this.imageList.Images.SetKeyName(120, "");
            this.imageList.Images.SetKeyName(121, "");
            this.imageList.Images.SetKeyName(122, "");
            this.imageList.Images.SetKeyName(123, "");
            this.imageList.Images.SetKeyName(124, "");
            this.imageList.Images.SetKeyName(125, "");
            this.imageList.Images.SetKeyName(126, "");
            this.imageList.Images.SetKeyName(127, "");
            this.imageList.Images.SetKeyName(128, "");
            this.imageList.Images.SetKeyName(129, "");
            this.imageList.Images.SetKeyName(130, "");
            this.imageList.Images.SetKeyName(131, "");
            this.imageList.Images.SetKeyName(132, "");
            this.imageList.Images.SetKeyName(133, "");
            this.imageList.Images.SetKeyName(134, "");
            this.imageList.Images.SetKeyName(135, "");
            this.imageList.Images.SetKeyName(136, "");
            // 
            // ExplorerDockPanel
            // 
            this.ExplorerDockPanel.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ExplorerDockPanel.Appearance.BackColor")));
            this.ExplorerDockPanel.Appearance.Options.UseBackColor = true;
            this.ExplorerDockPanel.Controls.Add(this.dockPanel1_Container);
            this.ExplorerDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.ExplorerDockPanel.FloatVertical = true;
            this.ExplorerDockPanel.ID = new System.Guid("b5a45def-dd94-4eca-9d8d-69d8d507aeb4");
            resources.ApplyResources(this.ExplorerDockPanel, "ExplorerDockPanel");
            this.ExplorerDockPanel.Name = "ExplorerDockPanel";
            this.ExplorerDockPanel.OriginalSize = new System.Drawing.Size(304, 200);
            // 
            // dockPanel1_Container
            // 
            resources.ApplyResources(this.dockPanel1_Container, "dockPanel1_Container");
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            // 
            // panelContainer1
            // 
            this.panelContainer1.ActiveChild = this.DrawingBoardDockPanel;
            this.panelContainer1.Controls.Add(this.DrawingBoardDockPanel);
            this.panelContainer1.Controls.Add(this.GraphDockPanel);
            this.panelContainer1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.panelContainer1.FloatVertical = true;
            this.panelContainer1.ID = new System.Guid("1a0308e7-bb9b-47bf-ae31-95bdfefb30eb");
            resources.ApplyResources(this.panelContainer1, "panelContainer1");
            this.panelContainer1.Name = "panelContainer1";
            this.panelContainer1.OriginalSize = new System.Drawing.Size(945, 200);
            this.panelContainer1.Tabbed = true;
            // 
            // DrawingBoardDockPanel
            // 
            this.DrawingBoardDockPanel.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("DrawingBoardDockPanel.Appearance.BackColor")));
            this.DrawingBoardDockPanel.Appearance.Options.UseBackColor = true;
            this.DrawingBoardDockPanel.Controls.Add(this.controlContainer1);
            this.DrawingBoardDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.DrawingBoardDockPanel.FloatVertical = true;
            this.DrawingBoardDockPanel.ID = new System.Guid("e8f117be-812b-497e-96d1-3dbbc6995bf0");
            resources.ApplyResources(this.DrawingBoardDockPanel, "DrawingBoardDockPanel");
            this.DrawingBoardDockPanel.Name = "DrawingBoardDockPanel";
            this.DrawingBoardDockPanel.OriginalSize = new System.Drawing.Size(967, 671);
            // 
            // controlContainer1
            // 
            this.controlContainer1.Controls.Add(this.DirectVideoManager);
            resources.ApplyResources(this.controlContainer1, "controlContainer1");
            this.controlContainer1.Name = "controlContainer1";
            // 
            // DirectVideoManager
            // 
            this.DirectVideoManager.Controls.Add(this.splitContainerControl1);
            resources.ApplyResources(this.DirectVideoManager, "DirectVideoManager");
            this.DirectVideoManager.Name = "DirectVideoManager";
            // 
            // GraphDockPanel
            // 
            this.GraphDockPanel.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("GraphDockPanel.Appearance.BackColor")));
            this.GraphDockPanel.Appearance.Options.UseBackColor = true;
            this.GraphDockPanel.Controls.Add(this.controlContainer3);
            this.GraphDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.GraphDockPanel.FloatVertical = true;
            this.GraphDockPanel.ID = new System.Guid("e6386b8f-4f13-402e-8847-c2bc7a39ff2d");
            resources.ApplyResources(this.GraphDockPanel, "GraphDockPanel");
            this.GraphDockPanel.Name = "GraphDockPanel";
            this.GraphDockPanel.Options.ShowAutoHideButton = false;
            this.GraphDockPanel.OriginalSize = new System.Drawing.Size(967, 671);
            // 
            // controlContainer3
            // 
            this.controlContainer3.Controls.Add(this.chartControl1);
            resources.ApplyResources(this.controlContainer3, "controlContainer3");
            this.controlContainer3.Name = "controlContainer3";
            // 
            // chartControl1
            // 
            this.chartControl1.AppearanceNameSerializable = "Gray";
            xyDiagram1.AxisX.DateTimeScaleOptions.AutoGrid = false;
            xyDiagram1.AxisX.DateTimeScaleOptions.GridAlignment = DevExpress.XtraCharts.DateTimeGridAlignment.Hour;
            xyDiagram1.AxisX.DateTimeScaleOptions.GridSpacing = 12D;
            xyDiagram1.AxisX.DateTimeScaleOptions.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Hour;
            xyDiagram1.AxisX.Interlaced = true;
            xyDiagram1.AxisX.Label.Angle = ((int)(resources.GetObject("resource.Angle")));
            xyDiagram1.AxisX.Label.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
            xyDiagram1.AxisX.Label.TextPattern = "{A:dd.MM.yyyy HH:mm}";
            xyDiagram1.AxisX.NumericScaleOptions.AutoGrid = false;
            xyDiagram1.AxisX.NumericScaleOptions.GridSpacing = 12D;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            this.chartControl1.Diagram = xyDiagram1;
            resources.ApplyResources(this.chartControl1, "chartControl1");
            this.chartControl1.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Empty;
            this.chartControl1.Legend.Name = "Default Legend";
            this.chartControl1.LookAndFeel.SkinName = "Whiteprint";
            this.chartControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chartControl1.Name = "chartControl1";
            this.chartControl1.PaletteBaseColorNumber = 5;
            this.chartControl1.PaletteName = "Aspect";
            this.chartControl1.SeriesDataMember = "Name";
            this.chartControl1.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartControl1.SeriesTemplate.ArgumentDataMember = "Time";
            this.chartControl1.SeriesTemplate.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.DateTime;
            this.chartControl1.SeriesTemplate.ValueDataMembersSerializable = "MeasurementValue";
            this.chartControl1.SeriesTemplate.View = splineSeriesView1;
            this.chartControl1.CustomDrawSeriesPoint += new DevExpress.XtraCharts.CustomDrawSeriesPointEventHandler(this.chartControl1_CustomDrawSeriesPoint);
            // 
            // defaultLookAndFeel
            // 
            this.defaultLookAndFeel.LookAndFeel.SkinName = "Office 2013";
            // 
            // bar1
            // 
            this.bar1.DockCol = 0;
            this.applicationMenu.Name = "applicationMenu";
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.CalibrationToolBar,
            this.ViewBar,
            this.DrawingToolBar,
            this.MainBar,
            this.StatusBar,
            this.CommonBar,
            this.EditBar,
            this.bar2,
            this.bar3,
            this.bar4,
            this.PropertiesBar,
            this.Automate});

            this.barManager.Controller = this.barAndDockingController;
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);

            this.barManager.Form = this;
            this.barManager.Images = this.imageCollection1;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.PrintImageBarButtonItem,
            this.ZoomOutBarButtonItem,
            this.FitToWindowBarButtonItem,
            this.EffektiveBarButtonItem,
            this.FileSubItem,
            this.ViewBarSubItem,
            this.SelectBarButtonItem,
            this.SelectScannerItem,
            this.AcquireBarButtonItem,
            this.CalibrationLenghtValuebarEditItem,
            this.MeasureBarSubItem,
            this.ThicknessBarEditItem,
            this.DeleteBarButtonItem,
            this.ClearImageBarButtonItem,
            this.MagicWandBarButtonItem,
            this.CalibrateBarButtonItem,
            this.MeasurementTypebarStaticItem,
            this.LeftRotateImageBarButtonItem,
            this.UnitBarEditItem,
            this.MeasurementResultStaticItem,
            this.AreaMeasurementBarButtonItem,
            this.ApplicationStatusStaticText,
            this.FileBarSubItem,
            this.SelectScannerBarButtonItem,
            this.RightRotateImageBarButtonItem,
            this.SelectTwainSourceBarButtonItem,
            this.ScanDirectBarButtonItem,
            this.DataBarSubItem,
            this.ExportSubItem,
            this.ExcelExportBarButtonItem,
            this.PrintResultBarButtonItem,
            this.SettingsBarButtonItem,
            this.WordExportBarButtonItem,
            this.ReportBarSubItem,
            this.WorkspaceReportBarButtonItem,
            this.AboutBarButtonItem,
            this.ScaleBarSubItem,
            this.ImageBarSubItem,
            this.SettingsBarSubItem,
            this.HtmlExportbarButtonItem,
            this.PDFExportBarButtonItem,
            this.RTFExportbarButtonItem,
            this.ProjectReportBarButtonItem,
            this.SequenceReportBarButtonItem,
            this.ZoomInBarButtonItem,
            this.ColorBarEditItem,
            this.DrawingBarSubItem,
            this.ToleranceBarEditItem,
            this.MaxPointsBarEditItem,
            this.ShowResultBoxesBarCheckItem,
            this.SaveAsBarButtonItem,
            this.DrawingBoardStateBarStaticItem,
            this.EditBarSubItem,
            this.CopyButtonItem,
            this.PasteButtonItem,
            this.SelectAllBarButtonItem,
            this.FixedCalibrationBarCheckItem,
            this.UseSequenceUnitBarEditItem,
            this.PrintBarSubItem,
            this.PrintResultsBarButtonItem,
            this.ScanBarSubItem,
            this.AquireDirectBarButtonItem,
            this.CalibrationLevelEditItem,
            this.AddImageButton,
            this.RemoveImageButton,
            this.FileAssociationButton,
            this.WorkspaceReportSubItem,
            this.ProjectReportSubItem,
            this.SequenceReportSubItem,
            this.EditWorkspaceReportButton,
            this.EditProjectReportButton,
            this.EditSequenceReportButton,
            this.PrintGraphButton,
            this.CsvExportSubItem,
            this.WorspaceExportToCsvButton,
            this.ProjectExportToCsvButton,
            this.SequenceExportToCsvButton,
            this.MaxSizeEditItem,
            this.ZoomCheckItem,
            this.CropImageButtonItem,
            this.EditPolyLineCheckItem,
            this.AquireBarSubItem,
            this.throughTwainBarSubItem,
            this.throughWIABarSubItem,
            this.SelectDeviceBarButtonItem,
            this.AquireImageBarButtonItem,
            this.barButtonItem1,
            this.barButtonItemSkew,
            this.LineMeasurementBarCheckItem,
            this.AutoCalibrationBarCheckItem,
            this.barButtonItem2,
            this.UndoBarButtonItem,
            this.RedoBarButtonItem,
            this.ManualCalibrationBarCheckItem,
            this.DefaultCalibrationValueBarEditItem,
            this.BurnedImageExportBarButtonItem,
            this.zoomTrackerBarEditItem,
            this.barStaticItem1,
            this.Fullname,
            this.barSubItem1,
            this.FromMapButton,
            this.barButtonItem3,
            this.barButtonItem4,
            this.StampButtonItem,
            this.AngleMeasurementCheckItem,
            this.CircleMeasurementCheckItem,
            this.RectangleMeasurementCheckItem,
            this.ExportImageBarSubItem,
            this.filter1BarButtonItem,
            this.ViewDecimalsBarEditItem,
            this.EdgeDetectionDarkBarButtonItem,
            this.EdgeDetectionBarSubItem,
            this.EdgeDetectionLightBarButtonItem,
            this.LanguageSelectionBarEditItem,
            this.lineColorBarEditItem,
            this.lineThinknessBarEditItem,
            this.resetbarButtonItem,
            this.ProcessWizardButton,
            this.barButtonItem6,
            this.barButtonItem7,
            this.barButtonItem8,
            this.barButtonItem9,
            this.barButtonItem10,
            this.backBarItem,
            this.recBarItem,
            this.stopBarItem,
            this.playBarItem,
            this.forwardBarItem,
            this.barEditItem1,
            this.hScrollBar2,
            this.barEditItem2,
            this.barButtonItem11,
            this.barButtonItem12,
            this.barButtonItem13,
            this.skinBarSubItem1,
            this.Start,
            this.Stop,
            this.barToggleSwitchItem1,
            this.stopBarCheckItem,
            this.skinBarSubItem2,
            this.barToggleSwitchItem2,
            this.playBarButtonItem,
            this.recordBarButtonItem,
            this.stopBarButtonItem,
            this.PerspectiveImageButtonItem,
            this.PerspectiveCropImageButtonItem});
            this.barManager.MainMenu = this.MainBar;
            this.barManager.MaxItemId = 296;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemRadioGroup1,
            this.repositoryItemComboBox1,
            this.repositoryItemTextEdit1,
            this.CalibrationlenghtRepositoryItemSpinEdit,
            this.ColourRepositoryItemComboBox,
            this.repositoryItemImageComboBox1,
            this.ThicknessRepositoryItemComboBox,
            this.repositoryItemCheckEdit1,
            this.repositoryItemCheckEdit2,
            this.repositoryItemImageComboBox2,
            this.UnitItemComboBox,
            this.repositoryItemCheckedComboBoxEdit1,
            this.repositoryItemColorEdit1,
            this.repositoryItemColorEdit2,
            this.repositoryItemTextEdit2,
            this.repositoryItemImageComboBox3,

            this.repositoryItemSpinEdit1,
            this.repositoryItemSpinEdit2,
            this.repositoryItemCheckEdit3,
            this.repositoryItemCheckEdit4,
            this.CalibrationLevelComboBox,
            this.MaxSizeItemSpinEdit,
            this.repositoryItemTextEdit3,
            this.repositoryItemZoomTrackBar1,
            this.repositoryItemZoomTrackBar2,
            this.repositoryItemSpinEdit3,
            this.LanguageRepositoryItemComboBox,
            this.repositoryItemColorEdit3,
            this.repositoryItemTextEdit4,
            this.repositoryItemComboBox2,
            this.repositoryItemTextEdit5,
            this.repositoryItemTrackBar1,
            this.repositoryItemZoomTrackBar3});

            this.barManager.StatusBar = this.StatusBar;
            this.barManager.ShortcutItemClick += new DevExpress.XtraBars.ShortcutItemClickEventHandler(this.barManager_ShortcutItemClick);
            // 
            // CalibrationToolBar
            // 
            this.CalibrationToolBar.BarName = "Calibrate";
            this.CalibrationToolBar.DockCol = 2;
            this.CalibrationToolBar.DockRow = 1;
            this.CalibrationToolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.CalibrationToolBar.FloatLocation = new System.Drawing.Point(585, 257);
            this.CalibrationToolBar.FloatSize = new System.Drawing.Size(386, 30);
            this.CalibrationToolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.CalibrateBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle | DevExpress.XtraBars.BarLinkUserDefines.Width, this.CalibrationLenghtValuebarEditItem, "void", false, true, true, 62, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle | DevExpress.XtraBars.BarLinkUserDefines.Width, this.UnitBarEditItem, "void", false, true, true, 100, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2)});
            this.CalibrationToolBar.Offset = 45;
            resources.ApplyResources(this.CalibrationToolBar, "CalibrationToolBar");
            // 
            // CalibrateBarButtonItem
            // 
            this.CalibrateBarButtonItem.Caption = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.CalibrationLenght;
            this.CalibrateBarButtonItem.GroupIndex = 1;
            this.CalibrateBarButtonItem.Id = 52;
            this.CalibrateBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("CalibrateBarButtonItem.ImageOptions.ImageIndex")));
            this.CalibrateBarButtonItem.Name = "CalibrateBarButtonItem";
            this.CalibrateBarButtonItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.CalibrateBarButtonItem_CheckedChanged);
            // 
            // CalibrationLenghtValuebarEditItem
            // 
            resources.ApplyResources(this.CalibrationLenghtValuebarEditItem, "CalibrationLenghtValuebarEditItem");
            this.CalibrationLenghtValuebarEditItem.Edit = this.CalibrationlenghtRepositoryItemSpinEdit;
            this.CalibrationLenghtValuebarEditItem.EditValue = 1;
            this.CalibrationLenghtValuebarEditItem.Id = 31;
            this.CalibrationLenghtValuebarEditItem.Name = "CalibrationLenghtValuebarEditItem";
            this.CalibrationLenghtValuebarEditItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.CalibrationLenghtValuebarEditItem.EditValueChanged += new System.EventHandler(this.CalibrationLenghtValuebarEditItem_EditValueChanged);
            // 
            // CalibrationlenghtRepositoryItemSpinEdit
            // 
            this.CalibrationlenghtRepositoryItemSpinEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.CalibrationlenghtRepositoryItemSpinEdit.Name = "CalibrationlenghtRepositoryItemSpinEdit";
            // 
            // UnitBarEditItem
            // 
            resources.ApplyResources(this.UnitBarEditItem, "UnitBarEditItem");
            this.UnitBarEditItem.Edit = this.UnitItemComboBox;
            this.UnitBarEditItem.Id = 56;
            this.UnitBarEditItem.IEBehavior = true;
            this.UnitBarEditItem.Name = "UnitBarEditItem";
            this.UnitBarEditItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.UnitBarEditItem.EditValueChanged += new System.EventHandler(this.UnitBarEditItem_EditValueChanged);
            // 
            // UnitItemComboBox
            // 
            this.UnitItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("UnitItemComboBox.Buttons"))))});
            this.UnitItemComboBox.Name = "UnitItemComboBox";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Id = 209;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // ViewBar
            // 
            this.ViewBar.BarName = "View";
            this.ViewBar.DockCol = 2;
            this.ViewBar.DockRow = 0;
            this.ViewBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Left;
            this.ViewBar.FloatLocation = new System.Drawing.Point(15, 255);
            this.ViewBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.ZoomInBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.ZoomOutBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.ZoomCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.FitToWindowBarButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.EffektiveBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.LeftRotateImageBarButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.RightRotateImageBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.filter1BarButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.CropImageButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSkew),
            new DevExpress.XtraBars.LinkPersistInfo(this.EdgeDetectionBarSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.PerspectiveImageButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.PerspectiveCropImageButtonItem)});
            this.ViewBar.Offset = 420;
            this.ViewBar.Text = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.View;
            // 
            // ZoomInBarButtonItem
            // 
            this.ZoomInBarButtonItem.Caption = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.ZoomIn;
            this.ZoomInBarButtonItem.Id = 120;
            this.ZoomInBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("ZoomInBarButtonItem.ImageOptions.ImageIndex")));
            this.ZoomInBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.F17 | System.Windows.Forms.Keys.Control));
            this.ZoomInBarButtonItem.Name = "ZoomInBarButtonItem";
            this.ZoomInBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ZoomInBarButtonItem_ItemClick);
            // 
            // ZoomOutBarButtonItem
            // 
            this.ZoomOutBarButtonItem.Caption = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.ZoomOut;
            this.ZoomOutBarButtonItem.Id = 5;
            this.ZoomOutBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("ZoomOutBarButtonItem.ImageOptions.ImageIndex")));
            this.ZoomOutBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.F17 | System.Windows.Forms.Keys.Control));
            this.ZoomOutBarButtonItem.Name = "ZoomOutBarButtonItem";
            this.ZoomOutBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ZoomOutBarButtonItem_ItemClick);
            // 
            // ZoomCheckItem
            // 
            this.ZoomCheckItem.Caption = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.ZoomSquare;
            this.ZoomCheckItem.GroupIndex = 1;
            this.ZoomCheckItem.Id = 191;
            this.ZoomCheckItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("ZoomCheckItem.ImageOptions.ImageIndex")));
            this.ZoomCheckItem.Name = "ZoomCheckItem";
            this.ZoomCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.ZoomCheckItem_CheckedChanged);
            // 
            // FitToWindowBarButtonItem
            // 
            this.FitToWindowBarButtonItem.Caption = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.FitImageToWindow;
            this.FitToWindowBarButtonItem.Id = 7;
            this.FitToWindowBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("FitToWindowBarButtonItem.ImageOptions.ImageIndex")));
            this.FitToWindowBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control));
            this.FitToWindowBarButtonItem.Name = "FitToWindowBarButtonItem";
            this.FitToWindowBarButtonItem.Tag = "";
            this.FitToWindowBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.FitToWindowBarButtonItem_ItemClick);
            // 
            // EffektiveBarButtonItem
            // 
            this.EffektiveBarButtonItem.Caption = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.EffektiveImageSize;
            this.EffektiveBarButtonItem.Id = 8;
            this.EffektiveBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("EffektiveBarButtonItem.ImageOptions.ImageIndex")));
            this.EffektiveBarButtonItem.Name = "EffektiveBarButtonItem";
            this.EffektiveBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.EffektiveBarButtonItem_ItemClick);
            // 
            // LeftRotateImageBarButtonItem
            // 
            this.LeftRotateImageBarButtonItem.Caption = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.LeftRotateImage;
            this.LeftRotateImageBarButtonItem.Id = 134;
            this.LeftRotateImageBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("LeftRotateImageBarButtonItem.ImageOptions.ImageIndex")));
            this.LeftRotateImageBarButtonItem.Name = "LeftRotateImageBarButtonItem";
            this.LeftRotateImageBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.LeftRotateImageBarButtonItem_ItemClick);
            // 
            // RightRotateImageBarButtonItem
            // 
            this.RightRotateImageBarButtonItem.Caption = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.RightRotateImage;
            this.RightRotateImageBarButtonItem.Id = 82;
            this.RightRotateImageBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("RightRotateImageBarButtonItem.ImageOptions.ImageIndex")));
            this.RightRotateImageBarButtonItem.Name = "RightRotateImageBarButtonItem";
            this.RightRotateImageBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RightRotateImageBarButtonItem_ItemClick);
            // 
            // filter1BarButtonItem
            // 
            resources.ApplyResources(this.filter1BarButtonItem, "filter1BarButtonItem");
            this.filter1BarButtonItem.Id = 240;
            this.filter1BarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("filter1BarButtonItem.ImageOptions.ImageIndex")));
            this.filter1BarButtonItem.Name = "filter1BarButtonItem";
            this.filter1BarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.filter1BarButtonItem_ItemClick);
            // 
            // CropImageButtonItem
            // 
            this.CropImageButtonItem.Caption = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.CropImage;
            this.CropImageButtonItem.Id = 192;
            this.CropImageButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("CropImageButtonItem.ImageOptions.ImageIndex")));
            this.CropImageButtonItem.Name = "CropImageButtonItem";
            this.CropImageButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CropImageButtonItem_ItemClick);
            // 
            // barButtonItemSkew
            // 
            resources.ApplyResources(this.barButtonItemSkew, "barButtonItemSkew");
            this.barButtonItemSkew.Id = 203;
            this.barButtonItemSkew.ImageOptions.ImageIndex = ((int)(resources.GetObject("barButtonItemSkew.ImageOptions.ImageIndex")));
            this.barButtonItemSkew.Name = "barButtonItemSkew";
            this.barButtonItemSkew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSkew_ItemClick);
            // 
            // EdgeDetectionBarSubItem
            // 
            resources.ApplyResources(this.EdgeDetectionBarSubItem, "EdgeDetectionBarSubItem");
            this.EdgeDetectionBarSubItem.Id = 246;
            this.EdgeDetectionBarSubItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("EdgeDetectionBarSubItem.ImageOptions.ImageIndex")));
            this.EdgeDetectionBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.EdgeDetectionDarkBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.EdgeDetectionLightBarButtonItem)});
            this.EdgeDetectionBarSubItem.Name = "EdgeDetectionBarSubItem";
            this.EdgeDetectionBarSubItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // EdgeDetectionDarkBarButtonItem
            // 
            resources.ApplyResources(this.EdgeDetectionDarkBarButtonItem, "EdgeDetectionDarkBarButtonItem");
            this.EdgeDetectionDarkBarButtonItem.Id = 245;
            this.EdgeDetectionDarkBarButtonItem.Name = "EdgeDetectionDarkBarButtonItem";
            this.EdgeDetectionDarkBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.EdgeDetectionBarButtonItem_ItemClick);
            // 
            // EdgeDetectionLightBarButtonItem
            // 
            resources.ApplyResources(this.EdgeDetectionLightBarButtonItem, "EdgeDetectionLightBarButtonItem");
            this.EdgeDetectionLightBarButtonItem.Id = 247;
            this.EdgeDetectionLightBarButtonItem.Name = "EdgeDetectionLightBarButtonItem";
            this.EdgeDetectionLightBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.LightEdgeDetectionBarButtonItem_ItemClick);
            // 
            // PerspectiveImageButtonItem
            // 
            resources.ApplyResources(this.PerspectiveImageButtonItem, "PerspectiveImageButtonItem");
            this.PerspectiveImageButtonItem.Id = 290;
            this.PerspectiveImageButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("PerspectiveImageButtonItem.ImageOptions.ImageIndex")));
            this.PerspectiveImageButtonItem.Name = "PerspectiveImageButtonItem";
            this.PerspectiveImageButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PerspectiveImageButtonItem_ItemClick);
            // 
            // PerspectiveCropImageButtonItem
            // 
            resources.ApplyResources(this.PerspectiveCropImageButtonItem, "PerspectiveCropImageButtonItem");
            this.PerspectiveCropImageButtonItem.Id = 291;
            this.PerspectiveCropImageButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("PerspectiveCropImageButtonItem.ImageOptions.ImageIndex")));
            this.PerspectiveCropImageButtonItem.Name = "PerspectiveCropImageButtonItem";
            this.PerspectiveCropImageButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PerspectiveCropImageButtonItem_ItemClick);
            // 
            // DrawingToolBar
            // 
            this.DrawingToolBar.BarName = "Drawing";
            this.DrawingToolBar.DockCol = 1;
            this.DrawingToolBar.DockRow = 0;
            this.DrawingToolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Left;
            this.DrawingToolBar.FloatLocation = new System.Drawing.Point(9, 426);
            this.DrawingToolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.SelectBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.AreaMeasurementBarButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.LineMeasurementBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.AngleMeasurementCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.CircleMeasurementCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.RectangleMeasurementCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.MagicWandBarButtonItem)});
            this.DrawingToolBar.Offset = 153;
            resources.ApplyResources(this.DrawingToolBar, "DrawingToolBar");
            // 
            // SelectBarButtonItem
            // 
            this.SelectBarButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.SelectBarButtonItem.Caption = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.Select;
            this.SelectBarButtonItem.GroupIndex = 1;
            this.SelectBarButtonItem.Id = 17;
            this.SelectBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("SelectBarButtonItem.ImageOptions.ImageIndex")));
            this.SelectBarButtonItem.Name = "SelectBarButtonItem";
            this.SelectBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SelectBarButtonItem_ItemClick);
            // 
            // AreaMeasurementBarButtonItem
            // 
            resources.ApplyResources(this.AreaMeasurementBarButtonItem, "AreaMeasurementBarButtonItem");
            this.AreaMeasurementBarButtonItem.GroupIndex = 1;
            this.AreaMeasurementBarButtonItem.Id = 62;
            this.AreaMeasurementBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("AreaMeasurementBarButtonItem.ImageOptions.ImageIndex")));
            this.AreaMeasurementBarButtonItem.Name = "AreaMeasurementBarButtonItem";
            this.AreaMeasurementBarButtonItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.FreehandBarButtonItem_CheckedChanged);
            // 
            // LineMeasurementBarCheckItem
            // 
            resources.ApplyResources(this.LineMeasurementBarCheckItem, "LineMeasurementBarCheckItem");
            this.LineMeasurementBarCheckItem.GroupIndex = 1;
            this.LineMeasurementBarCheckItem.Id = 204;
            this.LineMeasurementBarCheckItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("LineMeasurementBarCheckItem.ImageOptions.ImageIndex")));
            this.LineMeasurementBarCheckItem.Name = "LineMeasurementBarCheckItem";
            this.LineMeasurementBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.LineMeasurementBarButtonItem_ItemClick);
            // 
            // AngleMeasurementCheckItem
            // 
            resources.ApplyResources(this.AngleMeasurementCheckItem, "AngleMeasurementCheckItem");
            this.AngleMeasurementCheckItem.GroupIndex = 1;
            this.AngleMeasurementCheckItem.Id = 232;
            this.AngleMeasurementCheckItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("AngleMeasurementCheckItem.ImageOptions.ImageIndex")));
            this.AngleMeasurementCheckItem.Name = "AngleMeasurementCheckItem";
            this.AngleMeasurementCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.AngleMeasurementCheckItem_ItemClick);
            // 
            // CircleMeasurementCheckItem
            // 
            resources.ApplyResources(this.CircleMeasurementCheckItem, "CircleMeasurementCheckItem");
            this.CircleMeasurementCheckItem.GroupIndex = 1;
            this.CircleMeasurementCheckItem.Id = 233;
            this.CircleMeasurementCheckItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("CircleMeasurementCheckItem.ImageOptions.ImageIndex")));
            this.CircleMeasurementCheckItem.Name = "CircleMeasurementCheckItem";
            this.CircleMeasurementCheckItem.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            this.CircleMeasurementCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem1_CheckedChanged);
            // 
            // RectangleMeasurementCheckItem
            // 
            resources.ApplyResources(this.RectangleMeasurementCheckItem, "RectangleMeasurementCheckItem");
            this.RectangleMeasurementCheckItem.GroupIndex = 1;
            this.RectangleMeasurementCheckItem.Id = 234;
            this.RectangleMeasurementCheckItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("RectangleMeasurementCheckItem.ImageOptions.ImageIndex")));
            this.RectangleMeasurementCheckItem.Name = "RectangleMeasurementCheckItem";
            this.RectangleMeasurementCheckItem.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            this.RectangleMeasurementCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem2_CheckedChanged);
            // 
            // MagicWandBarButtonItem
            // 
            this.MagicWandBarButtonItem.Caption = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.MagicWand;
            this.MagicWandBarButtonItem.GroupIndex = 1;
            this.MagicWandBarButtonItem.Id = 51;
            this.MagicWandBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("MagicWandBarButtonItem.ImageOptions.ImageIndex")));
            this.MagicWandBarButtonItem.Name = "MagicWandBarButtonItem";
            this.MagicWandBarButtonItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.MagicWandBarButtonItem_CheckedChanged);
            // 
            // MainBar
            // 
            this.MainBar.BarName = "Mainbar";
            this.MainBar.DockCol = 0;
            this.MainBar.DockRow = 0;
            this.MainBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.MainBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.ImageBarSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.DataBarSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.EditBarSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.DrawingBarSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.ScaleBarSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.KeyTip, this.SettingsBarSubItem, "void", false, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.Standard, "WINDOW", ""),
            new DevExpress.XtraBars.LinkPersistInfo(this.AboutBarButtonItem)});
            this.MainBar.OptionsBar.MultiLine = true;
            this.MainBar.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.MainBar, "MainBar");
            // 
            // ImageBarSubItem
            // 
            this.ImageBarSubItem.Caption = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.Image;
            this.ImageBarSubItem.Id = 105;
            this.ImageBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.ProcessWizardButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.AddImageButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.FromMapButton),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.ScanBarSubItem, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.RemoveImageButton, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.ExportImageBarSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.ZoomInBarButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.ZoomOutBarButtonItem),

            new DevExpress.XtraBars.LinkPersistInfo(this.ZoomCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.FitToWindowBarButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.EffektiveBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.LeftRotateImageBarButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.RightRotateImageBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.CropImageButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSkew),
            new DevExpress.XtraBars.LinkPersistInfo(this.filter1BarButtonItem)});
            this.ImageBarSubItem.Name = "ImageBarSubItem";
            // 
            // ProcessWizardButton
            // 
            resources.ApplyResources(this.ProcessWizardButton, "ProcessWizardButton");
            this.ProcessWizardButton.Id = 256;
            this.ProcessWizardButton.ImageOptions.ImageIndex = ((int)(resources.GetObject("ProcessWizardButton.ImageOptions.ImageIndex")));
            this.ProcessWizardButton.Name = "ProcessWizardButton";
            this.ProcessWizardButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ProcessWizardButton_ItemClick);
            // 
            // AddImageButton
            // 
            resources.ApplyResources(this.AddImageButton, "AddImageButton");
            this.AddImageButton.Enabled = false;
            this.AddImageButton.Id = 174;
            this.AddImageButton.ImageOptions.ImageIndex = ((int)(resources.GetObject("AddImageButton.ImageOptions.ImageIndex")));
            this.AddImageButton.Name = "AddImageButton";
            this.AddImageButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AddImageButton_ItemClick);
            // 
            // FromMapButton
            // 
            resources.ApplyResources(this.FromMapButton, "FromMapButton");
            this.FromMapButton.Id = 227;
            this.FromMapButton.ImageOptions.ImageIndex = ((int)(resources.GetObject("FromMapButton.ImageOptions.ImageIndex")));
            this.FromMapButton.Name = "FromMapButton";
            this.FromMapButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.FromMapButton_ItemClick);
            // 
            // ScanBarSubItem
            // 
            resources.ApplyResources(this.ScanBarSubItem, "ScanBarSubItem");
            this.ScanBarSubItem.Id = 164;
            this.ScanBarSubItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("ScanBarSubItem.ImageOptions.ImageIndex")));
            this.ScanBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.throughTwainBarSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.throughWIABarSubItem)});
            this.ScanBarSubItem.Name = "ScanBarSubItem";
            this.ScanBarSubItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // throughTwainBarSubItem
            // 
            resources.ApplyResources(this.throughTwainBarSubItem, "throughTwainBarSubItem");
            this.throughTwainBarSubItem.Id = 197;
            this.throughTwainBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.AquireDirectBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.AcquireBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.SelectTwainSourceBarButtonItem)});
            this.throughTwainBarSubItem.Name = "throughTwainBarSubItem";
            // 
            // AquireDirectBarButtonItem
            // 
            this.AquireDirectBarButtonItem.Caption = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.AquireDirect;
            this.AquireDirectBarButtonItem.Id = 165;
            this.AquireDirectBarButtonItem.Name = "AquireDirectBarButtonItem";
            this.AquireDirectBarButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            this.AquireDirectBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AquireDirectBarButtonItem_ItemClick);
            // 
            // AcquireBarButtonItem
            // 
            this.AcquireBarButtonItem.Caption = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.Aquire;
            this.AcquireBarButtonItem.Id = 23;
            this.AcquireBarButtonItem.Name = "AcquireBarButtonItem";
            this.AcquireBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AcquireBarButtonItem_ItemClick);
            // 
            // SelectTwainSourceBarButtonItem
            // 
            this.SelectTwainSourceBarButtonItem.Caption = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.SelectSource;
            this.SelectTwainSourceBarButtonItem.Id = 83;
            this.SelectTwainSourceBarButtonItem.Name = "SelectTwainSourceBarButtonItem";
            this.SelectTwainSourceBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SelectTwainSourceBarButtonItem_ItemClick);
            // 
            // throughWIABarSubItem
            // 
            resources.ApplyResources(this.throughWIABarSubItem, "throughWIABarSubItem");
            this.throughWIABarSubItem.Id = 198;
            this.throughWIABarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.SelectDeviceBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.AquireImageBarButtonItem)});
            this.throughWIABarSubItem.Name = "throughWIABarSubItem";
            // 
            // SelectDeviceBarButtonItem
            // 
            resources.ApplyResources(this.SelectDeviceBarButtonItem, "SelectDeviceBarButtonItem");
            this.SelectDeviceBarButtonItem.Id = 199;
            this.SelectDeviceBarButtonItem.Name = "SelectDeviceBarButtonItem";
            this.SelectDeviceBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSelectDevice_ItemClick);
            // 
            // AquireImageBarButtonItem
            // 
            resources.ApplyResources(this.AquireImageBarButtonItem, "AquireImageBarButtonItem");
            this.AquireImageBarButtonItem.Id = 200;
            this.AquireImageBarButtonItem.Name = "AquireImageBarButtonItem";
            this.AquireImageBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAquireImage_ItemClick);
            // 
            // RemoveImageButton
            // 
            resources.ApplyResources(this.RemoveImageButton, "RemoveImageButton");
            this.RemoveImageButton.Enabled = false;
            this.RemoveImageButton.Id = 175;
            this.RemoveImageButton.ImageOptions.ImageIndex = ((int)(resources.GetObject("RemoveImageButton.ImageOptions.ImageIndex")));
            this.RemoveImageButton.Name = "RemoveImageButton";
            this.RemoveImageButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RemoveImageButton_ItemClick);
            // 
            // ExportImageBarSubItem
            // 
            resources.ApplyResources(this.ExportImageBarSubItem, "ExportImageBarSubItem");
            this.ExportImageBarSubItem.Id = 236;
            this.ExportImageBarSubItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("ExportImageBarSubItem.ImageOptions.ImageIndex")));
            this.ExportImageBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.SaveAsBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.BurnedImageExportBarButtonItem)});
            this.ExportImageBarSubItem.Name = "ExportImageBarSubItem";
            this.ExportImageBarSubItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // SaveAsBarButtonItem
            // 
            resources.ApplyResources(this.SaveAsBarButtonItem, "SaveAsBarButtonItem");
            this.SaveAsBarButtonItem.Id = 142;
            this.SaveAsBarButtonItem.Name = "SaveAsBarButtonItem";
            this.SaveAsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SaveAsBarButtonItem_ItemClick);
            // 
            // BurnedImageExportBarButtonItem
            // 
            resources.ApplyResources(this.BurnedImageExportBarButtonItem, "BurnedImageExportBarButtonItem");
            this.BurnedImageExportBarButtonItem.Id = 214;
            this.BurnedImageExportBarButtonItem.Name = "BurnedImageExportBarButtonItem";
            this.BurnedImageExportBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BurnedImageExportBarButtonItem_ItemClick);
            // 
            // DataBarSubItem
            // 
            this.DataBarSubItem.Caption = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.Data;
            this.DataBarSubItem.Id = 87;
            this.DataBarSubItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("DataBarSubItem.ImageOptions.ImageIndex")));
            this.DataBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.ExportSubItem, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.ReportBarSubItem, "void", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.PrintBarSubItem, "void", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.DataBarSubItem.Name = "DataBarSubItem";
            // 
            // ExportSubItem
            // 
            this.ExportSubItem.Caption = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.Export;
            this.ExportSubItem.Id = 89;
            this.ExportSubItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("ExportSubItem.ImageOptions.ImageIndex")));
            this.ExportSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.ExcelExportBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.CsvExportSubItem)});
            this.ExportSubItem.Name = "ExportSubItem";
            this.ExportSubItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // ExcelExportBarButtonItem
            // 
            this.ExcelExportBarButtonItem.Caption = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.ExcelExport;
            this.ExcelExportBarButtonItem.Id = 90;
            this.ExcelExportBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("ExcelExportBarButtonItem.ImageOptions.ImageIndex")));
            this.ExcelExportBarButtonItem.Name = "ExcelExportBarButtonItem";
            this.ExcelExportBarButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            this.ExcelExportBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExcelExportBarButtonItem_ItemClick);
            // 
            // CsvExportSubItem
            // 
            this.CsvExportSubItem.Caption = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.CSVExport;
            this.CsvExportSubItem.Id = 186;
            this.CsvExportSubItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("CsvExportSubItem.ImageOptions.ImageIndex")));
            this.CsvExportSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.WorspaceExportToCsvButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.ProjectExportToCsvButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.SequenceExportToCsvButton)});
            this.CsvExportSubItem.Name = "CsvExportSubItem";
            // 
            // WorspaceExportToCsvButton
            // 
            this.WorspaceExportToCsvButton.Caption = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.CSVExport;
            this.WorspaceExportToCsvButton.Id = 187;
            this.WorspaceExportToCsvButton.Name = "WorspaceExportToCsvButton";
            this.WorspaceExportToCsvButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.WorspaceExportToCsvButton_ItemClick);
            // 
            // ProjectExportToCsvButton
            // 
            this.ProjectExportToCsvButton.Caption = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.CSVExport;
            this.ProjectExportToCsvButton.Id = 188;
            this.ProjectExportToCsvButton.Name = "ProjectExportToCsvButton";
            this.ProjectExportToCsvButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ProjectExportToCsvButton_ItemClick);
            // 
            // SequenceExportToCsvButton
            // 
            this.SequenceExportToCsvButton.Caption = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.CourseExportToCsv;
            this.SequenceExportToCsvButton.Id = 189;
            this.SequenceExportToCsvButton.Name = "SequenceExportToCsvButton";
            this.SequenceExportToCsvButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SequenceExportToCsvButton_ItemClick);
            // 
            // ReportBarSubItem
            // 
            this.ReportBarSubItem.Caption = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.Report;
            this.ReportBarSubItem.Id = 95;
            this.ReportBarSubItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("ReportBarSubItem.ImageOptions.ImageIndex")));
            this.ReportBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.WorkspaceReportSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.ProjectReportSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.SequenceReportSubItem)});
            this.ReportBarSubItem.Name = "ReportBarSubItem";
            this.ReportBarSubItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // WorkspaceReportSubItem
            // 
            this.WorkspaceReportSubItem.Caption = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.WorkspaceReport;
            this.WorkspaceReportSubItem.Enabled = false;
            this.WorkspaceReportSubItem.Id = 178;
            this.WorkspaceReportSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.WorkspaceReportBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.EditWorkspaceReportButton)});
            this.WorkspaceReportSubItem.Name = "WorkspaceReportSubItem";
            // 
            // WorkspaceReportBarButtonItem
            // 
            resources.ApplyResources(this.WorkspaceReportBarButtonItem, "WorkspaceReportBarButtonItem");
            this.WorkspaceReportBarButtonItem.Id = 96;
            this.WorkspaceReportBarButtonItem.Name = "WorkspaceReportBarButtonItem";
            this.WorkspaceReportBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.WorkspaceReportBarButtonItem_ItemClick);
            // 
            // EditWorkspaceReportButton
            // 
            resources.ApplyResources(this.EditWorkspaceReportButton, "EditWorkspaceReportButton");
            this.EditWorkspaceReportButton.Id = 181;
            this.EditWorkspaceReportButton.Name = "EditWorkspaceReportButton";
            this.EditWorkspaceReportButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.EditWorkspaceReportButton_ItemClick);
            // 
            // ProjectReportSubItem
            // 
            this.ProjectReportSubItem.Caption = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.ObjectReport;
            this.ProjectReportSubItem.Enabled = false;
            this.ProjectReportSubItem.Id = 179;
            this.ProjectReportSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.ProjectReportBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.EditProjectReportButton)});
            this.ProjectReportSubItem.Name = "ProjectReportSubItem";
            // 
            // ProjectReportBarButtonItem
            // 
            resources.ApplyResources(this.ProjectReportBarButtonItem, "ProjectReportBarButtonItem");
            this.ProjectReportBarButtonItem.Id = 118;
            this.ProjectReportBarButtonItem.Name = "ProjectReportBarButtonItem";
            this.ProjectReportBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ProjectReportBarButtonItem_ItemClick);
            // 
            // EditProjectReportButton
            // 
            resources.ApplyResources(this.EditProjectReportButton, "EditProjectReportButton");
            this.EditProjectReportButton.Id = 182;
            this.EditProjectReportButton.Name = "EditProjectReportButton";
            this.EditProjectReportButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.EditProjectReportButton_ItemClick);
            // 
            // SequenceReportSubItem
            // 
            this.SequenceReportSubItem.Caption = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.CourseReport;
            this.SequenceReportSubItem.Enabled = false;
            this.SequenceReportSubItem.Id = 180;
            this.SequenceReportSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.SequenceReportBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.EditSequenceReportButton)});
            this.SequenceReportSubItem.Name = "SequenceReportSubItem";
            // 
            // SequenceReportBarButtonItem
            // 
            resources.ApplyResources(this.SequenceReportBarButtonItem, "SequenceReportBarButtonItem");
            this.SequenceReportBarButtonItem.Id = 119;
            this.SequenceReportBarButtonItem.Name = "SequenceReportBarButtonItem";
            this.SequenceReportBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SequenceReportBarButtonItem_ItemClick);
            // 
            // EditSequenceReportButton
            // 
            resources.ApplyResources(this.EditSequenceReportButton, "EditSequenceReportButton");
            this.EditSequenceReportButton.Id = 183;
            this.EditSequenceReportButton.Name = "EditSequenceReportButton";
            this.EditSequenceReportButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.EditSequenceReportButton_ItemClick);
            // 
            // PrintBarSubItem
            // 
            resources.ApplyResources(this.PrintBarSubItem, "PrintBarSubItem");
            this.PrintBarSubItem.Id = 162;
            this.PrintBarSubItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("PrintBarSubItem.ImageOptions.ImageIndex")));
            this.PrintBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.PrintImageBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.PrintResultsBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.PrintGraphButton)});
            this.PrintBarSubItem.Name = "PrintBarSubItem";
            this.PrintBarSubItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // PrintImageBarButtonItem
            // 
            resources.ApplyResources(this.PrintImageBarButtonItem, "PrintImageBarButtonItem");
            this.PrintImageBarButtonItem.Id = 3;
            this.PrintImageBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control));
            this.PrintImageBarButtonItem.Name = "PrintImageBarButtonItem";
            this.PrintImageBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PrintBarButtonItem_ItemClick);
            // 
            // PrintResultsBarButtonItem
            // 
            resources.ApplyResources(this.PrintResultsBarButtonItem, "PrintResultsBarButtonItem");
            this.PrintResultsBarButtonItem.Id = 163;
            this.PrintResultsBarButtonItem.Name = "PrintResultsBarButtonItem";
            this.PrintResultsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PrintResultsBarButtonItem_ItemClick);
            // 
            // PrintGraphButton
            // 
            resources.ApplyResources(this.PrintGraphButton, "PrintGraphButton");
            this.PrintGraphButton.Id = 184;
            this.PrintGraphButton.Name = "PrintGraphButton";
            this.PrintGraphButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PrintGraphButton_ItemClick);
            // 
            // EditBarSubItem
            // 
            resources.ApplyResources(this.EditBarSubItem, "EditBarSubItem");
            this.EditBarSubItem.Id = 150;
            this.EditBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.CopyButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.PasteButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.EditPolyLineCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.SelectBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.SelectAllBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.DeleteBarButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.ClearImageBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.UndoBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.RedoBarButtonItem)});
            this.EditBarSubItem.Name = "EditBarSubItem";
            // 
            // CopyButtonItem
            // 
            this.CopyButtonItem.Caption = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.Copy;
            this.CopyButtonItem.Id = 151;
            this.CopyButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("CopyButtonItem.ImageOptions.ImageIndex")));
            this.CopyButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control));
            this.CopyButtonItem.Name = "CopyButtonItem";
            this.CopyButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CopyButtonItem_ItemClick);
            // 
            // PasteButtonItem
            // 
            resources.ApplyResources(this.PasteButtonItem, "PasteButtonItem");
            this.PasteButtonItem.Id = 152;
            this.PasteButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("PasteButtonItem.ImageOptions.ImageIndex")));
            this.PasteButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control));
            this.PasteButtonItem.Name = "PasteButtonItem";
            this.PasteButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PasteButtonItem_ItemClick);
            // 
            // EditPolyLineCheckItem
            // 
            this.EditPolyLineCheckItem.Caption = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.EditPolyLine;
            this.EditPolyLineCheckItem.GroupIndex = 1;
            this.EditPolyLineCheckItem.Id = 194;
            this.EditPolyLineCheckItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("EditPolyLineCheckItem.ImageOptions.ImageIndex")));
            this.EditPolyLineCheckItem.Name = "EditPolyLineCheckItem";
            this.EditPolyLineCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.EditPolyLineCheckItem_CheckedChanged);
            // 
            // SelectAllBarButtonItem
            // 
            resources.ApplyResources(this.SelectAllBarButtonItem, "SelectAllBarButtonItem");
            this.SelectAllBarButtonItem.Id = 153;
            this.SelectAllBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("SelectAllBarButtonItem.ImageOptions.ImageIndex")));
            this.SelectAllBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control));
            this.SelectAllBarButtonItem.Name = "SelectAllBarButtonItem";
            this.SelectAllBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SelectAllBarButtonItem_ItemClick);
            // 
            // DeleteBarButtonItem
            // 
            this.DeleteBarButtonItem.Caption = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.Delete;
            this.DeleteBarButtonItem.Id = 13;
            this.DeleteBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("DeleteBarButtonItem.ImageOptions.ImageIndex")));
            this.DeleteBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Delete));
            this.DeleteBarButtonItem.Name = "DeleteBarButtonItem";
            this.DeleteBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DeleteBarButtonItem_ItemClick);
            // 
            // ClearImageBarButtonItem
            // 
            this.ClearImageBarButtonItem.Caption = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.ClearImage;
            this.ClearImageBarButtonItem.Id = 47;
            this.ClearImageBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("ClearImageBarButtonItem.ImageOptions.ImageIndex")));
            this.ClearImageBarButtonItem.Name = "ClearImageBarButtonItem";
            this.ClearImageBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ClearImageBarButtonItem_ItemClick);
            // 
            // UndoBarButtonItem
            // 
            resources.ApplyResources(this.UndoBarButtonItem, "UndoBarButtonItem");
            this.UndoBarButtonItem.Id = 207;
            this.UndoBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Z | System.Windows.Forms.Keys.Control));
            this.UndoBarButtonItem.Name = "UndoBarButtonItem";
            this.UndoBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.UndoBarButtonItem_ItemClick);
            // 
            // RedoBarButtonItem
            // 
            resources.ApplyResources(this.RedoBarButtonItem, "RedoBarButtonItem");
            this.RedoBarButtonItem.Id = 208;
            this.RedoBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Y | System.Windows.Forms.Keys.Control));
            this.RedoBarButtonItem.Name = "RedoBarButtonItem";
            this.RedoBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RedoBarButtonItem_ItemClick);
            // 
            // DrawingBarSubItem
            // 
            resources.ApplyResources(this.DrawingBarSubItem, "DrawingBarSubItem");
            this.DrawingBarSubItem.Id = 133;
            this.DrawingBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.AreaMeasurementBarButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.LineMeasurementBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.AngleMeasurementCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.MagicWandBarButtonItem, true)});
            this.DrawingBarSubItem.Name = "DrawingBarSubItem";
            // 
            // ScaleBarSubItem
            // 
            resources.ApplyResources(this.ScaleBarSubItem, "ScaleBarSubItem");
            this.ScaleBarSubItem.Id = 104;
            this.ScaleBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle | DevExpress.XtraBars.BarLinkUserDefines.Width, this.CalibrationLenghtValuebarEditItem, "void", false, true, true, 50, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.CalibrateBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle | DevExpress.XtraBars.BarLinkUserDefines.Width, this.UnitBarEditItem, "void", false, true, true, 100, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.ScaleBarSubItem.Name = "ScaleBarSubItem";
            // 
            // SettingsBarSubItem
            // 
            this.SettingsBarSubItem.Caption = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.Settings;
            this.SettingsBarSubItem.Id = 106;
            this.SettingsBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.MaxSizeEditItem, global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.Generate, true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.FileAssociationButton, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.ShowResultBoxesBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.StampButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.ManualCalibrationBarCheckItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.AutoCalibrationBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.DefaultCalibrationValueBarEditItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.FixedCalibrationBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.CalibrationLevelEditItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.ToleranceBarEditItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.MaxPointsBarEditItem), 
            new DevExpress.XtraBars.LinkPersistInfo(this.LanguageSelectionBarEditItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.ViewDecimalsBarEditItem),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle | DevExpress.XtraBars.BarLinkUserDefines.Width, this.ThicknessBarEditItem, "void", true, true, true, 69, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.ColorBarEditItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.resetbarButtonItem)});
            this.SettingsBarSubItem.Name = "SettingsBarSubItem";
            // 
            // MaxSizeEditItem
            // 
            this.MaxSizeEditItem.Edit = this.MaxSizeItemSpinEdit;
            resources.ApplyResources(this.MaxSizeEditItem, "MaxSizeEditItem");
            this.MaxSizeEditItem.Id = 190;
            this.MaxSizeEditItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("MaxSizeEditItem.ImageOptions.ImageIndex")));
            this.MaxSizeEditItem.Name = "MaxSizeEditItem";
            this.MaxSizeEditItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            this.MaxSizeEditItem.EditValueChanged += new System.EventHandler(this.MaxSizeEditItem_EditValueChanged);
            // 
            // MaxSizeItemSpinEdit
            // 
            resources.ApplyResources(this.MaxSizeItemSpinEdit, "MaxSizeItemSpinEdit");
            this.MaxSizeItemSpinEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.MaxSizeItemSpinEdit.DisplayFormat.FormatString = "{0} Mb";
            this.MaxSizeItemSpinEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.MaxSizeItemSpinEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.MaxSizeItemSpinEdit.IsFloatValue = false;
            this.MaxSizeItemSpinEdit.Mask.EditMask = resources.GetString("MaxSizeItemSpinEdit.Mask.EditMask");
            this.MaxSizeItemSpinEdit.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.MaxSizeItemSpinEdit.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.MaxSizeItemSpinEdit.Name = "MaxSizeItemSpinEdit";
            // 
            // FileAssociationButton
            // 
            this.FileAssociationButton.Caption = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.FileAssociation;
            this.FileAssociationButton.Id = 177;
            this.FileAssociationButton.Name = "FileAssociationButton";
            this.FileAssociationButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.FileAssociationButton_ItemClick);
            // 
            // ShowResultBoxesBarCheckItem
            // 
            resources.ApplyResources(this.ShowResultBoxesBarCheckItem, "ShowResultBoxesBarCheckItem");
            this.ShowResultBoxesBarCheckItem.Id = 138;
            this.ShowResultBoxesBarCheckItem.Name = "ShowResultBoxesBarCheckItem";
            this.ShowResultBoxesBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.ShowResultBoxesBarCheckItem_CheckedChanged);
            // 
            // StampButtonItem
            // 
            resources.ApplyResources(this.StampButtonItem, "StampButtonItem");
            this.StampButtonItem.Id = 230;
            this.StampButtonItem.Name = "StampButtonItem";
            this.StampButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.StampButtonItem_ItemClick);
            // 
            // ManualCalibrationBarCheckItem
            // 
            resources.ApplyResources(this.ManualCalibrationBarCheckItem, "ManualCalibrationBarCheckItem");
            this.ManualCalibrationBarCheckItem.GroupIndex = 2;
            this.ManualCalibrationBarCheckItem.Id = 211;
            this.ManualCalibrationBarCheckItem.Name = "ManualCalibrationBarCheckItem";
            this.ManualCalibrationBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.ManualCalibrationBarCheckItem_CheckedChanged);
            // 
            // AutoCalibrationBarCheckItem
            // 
            resources.ApplyResources(this.AutoCalibrationBarCheckItem, "AutoCalibrationBarCheckItem");
            this.AutoCalibrationBarCheckItem.GroupIndex = 2;
            this.AutoCalibrationBarCheckItem.Id = 205;
            this.AutoCalibrationBarCheckItem.Name = "AutoCalibrationBarCheckItem";
            this.AutoCalibrationBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.AutoCalibrationBarCheckItem_CheckedChanged);
            // 
            // DefaultCalibrationValueBarEditItem
            // 
            resources.ApplyResources(this.DefaultCalibrationValueBarEditItem, "DefaultCalibrationValueBarEditItem");
            this.DefaultCalibrationValueBarEditItem.Edit = this.repositoryItemTextEdit3;
            this.DefaultCalibrationValueBarEditItem.Id = 213;
            this.DefaultCalibrationValueBarEditItem.Name = "DefaultCalibrationValueBarEditItem";
            // 
            // repositoryItemTextEdit3
            // 
            resources.ApplyResources(this.repositoryItemTextEdit3, "repositoryItemTextEdit3");
            this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            // 
            // FixedCalibrationBarCheckItem
            // 
            this.FixedCalibrationBarCheckItem.Caption = Calsaria.Quantify.WinUI.Properties.LanguageStrings.FixedCalibration;
            this.FixedCalibrationBarCheckItem.GroupIndex = 2;
            this.FixedCalibrationBarCheckItem.Id = 155;
            this.FixedCalibrationBarCheckItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("FixedCalibrationBarCheckItem.ImageOptions.ImageIndex")));
            this.FixedCalibrationBarCheckItem.Name = "FixedCalibrationBarCheckItem";
            this.FixedCalibrationBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.FixedCalibrationBarCheckItem_CheckedChanged);
            // 
            // CalibrationLevelEditItem
            // 
            this.CalibrationLevelEditItem.Edit = this.CalibrationLevelComboBox;
            resources.ApplyResources(this.CalibrationLevelEditItem, "CalibrationLevelEditItem");
            this.CalibrationLevelEditItem.Id = 173;
            this.CalibrationLevelEditItem.IEBehavior = true;
            this.CalibrationLevelEditItem.Name = "CalibrationLevelEditItem";
            this.CalibrationLevelEditItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.CalibrationLevelEditItem.EditValueChanged += new System.EventHandler(this.CalibrationLevelEditItem_EditValueChanged);
            // 
            // CalibrationLevelComboBox
            // 
            resources.ApplyResources(this.CalibrationLevelComboBox, "CalibrationLevelComboBox");
            this.CalibrationLevelComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("CalibrationLevelComboBox.Buttons"))))});
            this.CalibrationLevelComboBox.Name = "CalibrationLevelComboBox";
            this.CalibrationLevelComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // ToleranceBarEditItem
            // 
            resources.ApplyResources(this.ToleranceBarEditItem, "ToleranceBarEditItem");
            this.ToleranceBarEditItem.Edit = this.repositoryItemSpinEdit1;
            this.ToleranceBarEditItem.Id = 136;
            this.ToleranceBarEditItem.Name = "ToleranceBarEditItem";
            this.ToleranceBarEditItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            this.ToleranceBarEditItem.EditValueChanged += new System.EventHandler(this.ToleranceBarEditItem_EditValueChanged);
            // 
            // repositoryItemSpinEdit1
            // 
            resources.ApplyResources(this.repositoryItemSpinEdit1, "repositoryItemSpinEdit1");
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit1.IsFloatValue = false;
            this.repositoryItemSpinEdit1.Mask.EditMask = resources.GetString("repositoryItemSpinEdit1.Mask.EditMask");

            this.repositoryItemSpinEdit1.MaxValue = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.repositoryItemSpinEdit1.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // MaxPointsBarEditItem
            // 
            this.MaxPointsBarEditItem.Caption = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.MaxPoints;
            this.MaxPointsBarEditItem.Edit = this.repositoryItemSpinEdit2;
            this.MaxPointsBarEditItem.Id = 137;
            this.MaxPointsBarEditItem.Name = "MaxPointsBarEditItem";
            this.MaxPointsBarEditItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            this.MaxPointsBarEditItem.EditValueChanged += new System.EventHandler(this.MaxPointsBarEditItem_EditValueChanged);
            // 
            // repositoryItemSpinEdit2
            // 
            resources.ApplyResources(this.repositoryItemSpinEdit2, "repositoryItemSpinEdit2");
            this.repositoryItemSpinEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit2.IsFloatValue = false;
            this.repositoryItemSpinEdit2.Mask.EditMask = resources.GetString("repositoryItemSpinEdit2.Mask.EditMask");

            this.repositoryItemSpinEdit2.MaxValue = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.repositoryItemSpinEdit2.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.repositoryItemSpinEdit2.Name = "repositoryItemSpinEdit2";
            // 
            // LanguageSelectionBarEditItem
            // 
            resources.ApplyResources(this.LanguageSelectionBarEditItem, "LanguageSelectionBarEditItem");
            this.LanguageSelectionBarEditItem.Edit = this.LanguageRepositoryItemComboBox;
            this.LanguageSelectionBarEditItem.Id = 248;
            this.LanguageSelectionBarEditItem.IEBehavior = true;
            this.LanguageSelectionBarEditItem.Name = "LanguageSelectionBarEditItem";
            this.LanguageSelectionBarEditItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.LanguageSelectionBarEditItem.EditValueChanged += new System.EventHandler(this.LanguageSelectionBarEditItem_EditValueChanged);
            // 
            // LanguageRepositoryItemComboBox
            // 
            resources.ApplyResources(this.LanguageRepositoryItemComboBox, "LanguageRepositoryItemComboBox");
            this.LanguageRepositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("LanguageRepositoryItemComboBox.Buttons"))))});
            this.LanguageRepositoryItemComboBox.Items.AddRange(new object[] {
            resources.GetString("LanguageRepositoryItemComboBox.Items"),
            resources.GetString("LanguageRepositoryItemComboBox.Items1"),
            resources.GetString("LanguageRepositoryItemComboBox.Items2"),
            resources.GetString("LanguageRepositoryItemComboBox.Items3"),
            resources.GetString("LanguageRepositoryItemComboBox.Items4"),
            resources.GetString("LanguageRepositoryItemComboBox.Items5"),
            resources.GetString("LanguageRepositoryItemComboBox.Items6"),
            resources.GetString("LanguageRepositoryItemComboBox.Items7"),
            resources.GetString("LanguageRepositoryItemComboBox.Items8"),
            resources.GetString("LanguageRepositoryItemComboBox.Items9"),
            resources.GetString("LanguageRepositoryItemComboBox.Items10")});
            this.LanguageRepositoryItemComboBox.Name = "LanguageRepositoryItemComboBox";
            this.LanguageRepositoryItemComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // ViewDecimalsBarEditItem
            // 
            resources.ApplyResources(this.ViewDecimalsBarEditItem, "ViewDecimalsBarEditItem");
            this.ViewDecimalsBarEditItem.Edit = this.repositoryItemSpinEdit3;
            this.ViewDecimalsBarEditItem.Id = 241;
            this.ViewDecimalsBarEditItem.Name = "ViewDecimalsBarEditItem";
            // 
            // repositoryItemSpinEdit3
            // 
            resources.ApplyResources(this.repositoryItemSpinEdit3, "repositoryItemSpinEdit3");
            this.repositoryItemSpinEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemSpinEdit3.Buttons"))))});
            this.repositoryItemSpinEdit3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemSpinEdit3.EditFormat.FormatString = "F00";
            this.repositoryItemSpinEdit3.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemSpinEdit3.Mask.EditMask = resources.GetString("repositoryItemSpinEdit3.Mask.EditMask");
            this.repositoryItemSpinEdit3.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemSpinEdit3.Mask.UseMaskAsDisplayFormat")));
            this.repositoryItemSpinEdit3.MaxValue = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.repositoryItemSpinEdit3.Name = "repositoryItemSpinEdit3";
            // 
            // ThicknessBarEditItem
            // 
            this.ThicknessBarEditItem.Edit = this.ThicknessRepositoryItemComboBox;
            resources.ApplyResources(this.ThicknessBarEditItem, "ThicknessBarEditItem");
            this.ThicknessBarEditItem.Id = 41;
            this.ThicknessBarEditItem.IEBehavior = true;
            this.ThicknessBarEditItem.Name = "ThicknessBarEditItem";
            this.ThicknessBarEditItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.ThicknessBarEditItem.EditValueChanged += new System.EventHandler(this.ThicknessBarEditItem_EditValueChanged);
            // 
            // ThicknessRepositoryItemComboBox
            // 
            this.ThicknessRepositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ThicknessRepositoryItemComboBox.Buttons"))))});

            this.ThicknessRepositoryItemComboBox.Name = "ThicknessRepositoryItemComboBox";
            // 
            // ColorBarEditItem
            // 
            resources.ApplyResources(this.ColorBarEditItem, "ColorBarEditItem");
            this.ColorBarEditItem.Edit = this.repositoryItemColorEdit2;
            this.ColorBarEditItem.Id = 122;
            this.ColorBarEditItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("ColorBarEditItem.ImageOptions.ImageIndex")));
            this.ColorBarEditItem.Name = "ColorBarEditItem";
            this.ColorBarEditItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.ColorBarEditItem.EditValueChanged += new System.EventHandler(this.ColorBarEditItem_EditValueChanged);
            // 
            // repositoryItemColorEdit2
            // 
            resources.ApplyResources(this.repositoryItemColorEdit2, "repositoryItemColorEdit2");
            this.repositoryItemColorEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemColorEdit2.Buttons"))))});
            this.repositoryItemColorEdit2.Name = "repositoryItemColorEdit2";
            // 
            // resetbarButtonItem
            // 
            resources.ApplyResources(this.resetbarButtonItem, "resetbarButtonItem");
            this.resetbarButtonItem.Id = 253;
            this.resetbarButtonItem.Name = "resetbarButtonItem";
            this.resetbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.resetbarButtonItem_ItemClick);
            // 
            // AboutBarButtonItem
            // 
            this.AboutBarButtonItem.Caption = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.About;
            this.AboutBarButtonItem.Id = 101;
            this.AboutBarButtonItem.Name = "AboutBarButtonItem";
            this.AboutBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AboutBarButtonItem_ItemClick);
            // 
            // StatusBar
            // 
            this.StatusBar.BarName = "Status bar";
            this.StatusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.StatusBar.DockCol = 0;
            this.StatusBar.DockRow = 0;
            this.StatusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.StatusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.DrawingBoardStateBarStaticItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.zoomTrackerBarEditItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.Fullname)});
            this.StatusBar.OptionsBar.AllowQuickCustomization = false;
            this.StatusBar.OptionsBar.DrawDragBorder = false;
            this.StatusBar.OptionsBar.DrawSizeGrip = true;
            this.StatusBar.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.StatusBar, "StatusBar");
            // 
            // DrawingBoardStateBarStaticItem
            // 
            this.DrawingBoardStateBarStaticItem.Id = 147;
            this.DrawingBoardStateBarStaticItem.Name = "DrawingBoardStateBarStaticItem";
            // 
            // zoomTrackerBarEditItem
            // 
            this.zoomTrackerBarEditItem.Edit = this.repositoryItemZoomTrackBar2;
            this.zoomTrackerBarEditItem.EditValue = "0";
            resources.ApplyResources(this.zoomTrackerBarEditItem, "zoomTrackerBarEditItem");
            this.zoomTrackerBarEditItem.Id = 223;
            this.zoomTrackerBarEditItem.ItemClickFireMode = DevExpress.XtraBars.BarItemEventFireMode.Immediate;
            this.zoomTrackerBarEditItem.Name = "zoomTrackerBarEditItem";
            // 
            // repositoryItemZoomTrackBar2
            // 
            this.repositoryItemZoomTrackBar2.Maximum = 1000;
            this.repositoryItemZoomTrackBar2.Middle = 500;
            this.repositoryItemZoomTrackBar2.Name = "repositoryItemZoomTrackBar2";
            this.repositoryItemZoomTrackBar2.EditValueChanged += new System.EventHandler(this.repositoryItemZoomTrackBar2_EditValueChanged);
            // 
            // Fullname
            // 
            this.Fullname.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.Fullname, "Fullname");
            this.Fullname.Id = 225;
            this.Fullname.Name = "Fullname";
            // 
            // CommonBar
            // 
            this.CommonBar.BarName = "Common";
            this.CommonBar.DockCol = 1;
            this.CommonBar.DockRow = 1;
            this.CommonBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.CommonBar.FloatLocation = new System.Drawing.Point(324, 255);
            this.CommonBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.ExportSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.ReportBarSubItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.PrintBarSubItem, true)});
            this.CommonBar.Offset = 26;
            this.CommonBar.OptionsBar.AllowRename = true;
            resources.ApplyResources(this.CommonBar, "CommonBar");
            // 
            // EditBar
            // 
            this.EditBar.BarName = "Edit";
            this.EditBar.DockCol = 0;
            this.EditBar.DockRow = 0;
            this.EditBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Left;
            this.EditBar.FloatLocation = new System.Drawing.Point(88, 366);
            this.EditBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.CopyButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.PasteButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.DeleteBarButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.ClearImageBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.EditPolyLineCheckItem, true)});
            this.EditBar.Text = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.Edit;
            // 
            // bar2
            // 
            this.bar2.BarName = "Acquire Image";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 1;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.FloatLocation = new System.Drawing.Point(275, 226);
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.ProcessWizardButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.AddImageButton),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.barButtonItem12, false),
            new DevExpress.XtraBars.LinkPersistInfo(this.FromMapButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.ScanBarSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.ExportImageBarSubItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.RemoveImageButton)});
            this.bar2.OptionsBar.AllowRename = true;
            this.bar2.Text = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.AquireImage;
            // 
            // barButtonItem12
            // 
            resources.ApplyResources(this.barButtonItem12, "barButtonItem12");
            this.barButtonItem12.Id = 277;
            this.barButtonItem12.ImageOptions.ImageIndex = ((int)(resources.GetObject("barButtonItem12.ImageOptions.ImageIndex")));
            this.barButtonItem12.Name = "barButtonItem12";
            this.barButtonItem12.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem12_ItemClick);
            // 
            // bar3
            // 
            this.bar3.BarName = "Settings";
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 2;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.MaxSizeEditItem, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.FileAssociationButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.FixedCalibrationBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.CalibrationLevelEditItem),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.ToleranceBarEditItem, "void", false, true, true, 50),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.MaxPointsBarEditItem, "void", false, true, true, 50),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle | DevExpress.XtraBars.BarLinkUserDefines.Width, this.ThicknessBarEditItem, "void", false, true, true, 69, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.ColorBarEditItem)});
            this.bar3.OptionsBar.AllowRename = true;
            this.bar3.Text = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.Settings;
            this.bar3.Visible = false;
            // 
            // bar4
            // 
            this.bar4.BarName = "Acquire Direct Video";
            this.bar4.DockCol = 1;
            this.bar4.DockRow = 2;
            this.bar4.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar4.FloatLocation = new System.Drawing.Point(275, 226);
            this.bar4.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem11),
            new DevExpress.XtraBars.LinkPersistInfo(this.backBarItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.recBarItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.stopBarItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.playBarItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.forwardBarItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.hScrollBar2)});

            this.bar4.Offset = 783;
            this.bar4.OptionsBar.AllowRename = true;
            resources.ApplyResources(this.bar4, "bar4");
            // 
            // barButtonItem11
            // 
            resources.ApplyResources(this.barButtonItem11, "barButtonItem11");
            this.barButtonItem11.Id = 276;
            this.barButtonItem11.ImageOptions.ImageIndex = ((int)(resources.GetObject("barButtonItem11.ImageOptions.ImageIndex")));
            this.barButtonItem11.Name = "barButtonItem11";
            this.barButtonItem11.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem11_ItemClick);
            // 
            // backBarItem
            // 
            resources.ApplyResources(this.backBarItem, "backBarItem");
            this.backBarItem.Id = 268;
            this.backBarItem.Name = "backBarItem";
            this.backBarItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.backBarItem_ItemClick);
            // 
            // recBarItem
            // 
            resources.ApplyResources(this.recBarItem, "recBarItem");
            this.recBarItem.Id = 269;
            this.recBarItem.Name = "recBarItem";
            this.recBarItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.recBarItem_ItemClick);
            // 
            // stopBarItem
            // 
            resources.ApplyResources(this.stopBarItem, "stopBarItem");
            this.stopBarItem.Id = 270;
            this.stopBarItem.Name = "stopBarItem";
            this.stopBarItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.stopBarItem_ItemClick);
            // 
            // playBarItem
            // 
            resources.ApplyResources(this.playBarItem, "playBarItem");
            this.playBarItem.Id = 271;
            this.playBarItem.Name = "playBarItem";
            this.playBarItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.playBarItem_ItemClick);
            // 
            // forwardBarItem
            // 
            resources.ApplyResources(this.forwardBarItem, "forwardBarItem");
            this.forwardBarItem.Id = 272;
            this.forwardBarItem.Name = "forwardBarItem";
            this.forwardBarItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.forwardBarItem_ItemClick);
            // 
            // hScrollBar2
            // 
            this.hScrollBar2.AutoFillWidth = true;
            this.hScrollBar2.Edit = this.repositoryItemTrackBar1;
            this.hScrollBar2.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            resources.ApplyResources(this.hScrollBar2, "hScrollBar2");
            this.hScrollBar2.Id = 274;
            this.hScrollBar2.Name = "hScrollBar2";
            this.hScrollBar2.EditValueChanged += new System.EventHandler(this.hScrollBar2_EditValueChanged);
            // 
            // repositoryItemTrackBar1
            // 
            this.repositoryItemTrackBar1.LabelAppearance.Options.UseTextOptions = true;
            this.repositoryItemTrackBar1.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemTrackBar1.Name = "repositoryItemTrackBar1";
            // 
            // PropertiesBar
            // 
            this.PropertiesBar.BarName = "Properties";
            this.PropertiesBar.DockCol = 3;
            this.PropertiesBar.DockRow = 1;
            this.PropertiesBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.PropertiesBar.FloatLocation = new System.Drawing.Point(409, 251);
            this.PropertiesBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.lineColorBarEditItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.lineThinknessBarEditItem)});
            this.PropertiesBar.Offset = 45;
            this.PropertiesBar.OptionsBar.AllowRename = true;
            resources.ApplyResources(this.PropertiesBar, "PropertiesBar");
            // 
            // lineColorBarEditItem
            // 
            resources.ApplyResources(this.lineColorBarEditItem, "lineColorBarEditItem");
            this.lineColorBarEditItem.Edit = this.repositoryItemColorEdit3;
            this.lineColorBarEditItem.Id = 249;
            this.lineColorBarEditItem.Name = "lineColorBarEditItem";
            this.lineColorBarEditItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.lineColorBarEditItem.EditValueChanged += new System.EventHandler(this.lineColorBarEditItem_EditValueChanged);
            // 
            // repositoryItemColorEdit3
            // 
            resources.ApplyResources(this.repositoryItemColorEdit3, "repositoryItemColorEdit3");
            this.repositoryItemColorEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemColorEdit3.Buttons"))))});
            this.repositoryItemColorEdit3.Name = "repositoryItemColorEdit3";
            // 
            // lineThinknessBarEditItem
            // 
            resources.ApplyResources(this.lineThinknessBarEditItem, "lineThinknessBarEditItem");
            this.lineThinknessBarEditItem.Edit = this.ThicknessRepositoryItemComboBox;
            this.lineThinknessBarEditItem.Id = 252;
            this.lineThinknessBarEditItem.IEBehavior = true;
            this.lineThinknessBarEditItem.Name = "lineThinknessBarEditItem";
            this.lineThinknessBarEditItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.lineThinknessBarEditItem.EditValueChanged += new System.EventHandler(this.lineThinknessBarEditItem_EditValueChanged);
            // 
            // Automate
            // 
            this.Automate.BarName = "Automate";
            this.Automate.DockCol = 4;
            this.Automate.DockRow = 1;
            this.Automate.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.Automate.FloatLocation = new System.Drawing.Point(1214, 206);
            this.Automate.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.playBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.stopBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.recordBarButtonItem)});

            this.Automate.Offset = 10;
            this.Automate.OptionsBar.AllowRename = true;
            resources.ApplyResources(this.Automate, "Automate");
            this.Automate.Visible = false;
            // 
            // playBarButtonItem
            // 
            this.playBarButtonItem.Id = 293;
            this.playBarButtonItem.Name = "playBarButtonItem";
            // 
            // stopBarButtonItem
            // 
            this.stopBarButtonItem.Id = 294;
            this.stopBarButtonItem.Name = "stopBarButtonItem";
            // 
            // recordBarButtonItem
            // 
            this.recordBarButtonItem.Id = 295;
            this.recordBarButtonItem.Name = "recordBarButtonItem";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.barManager;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.barManager;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.barManager;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.barManager;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(67, "PerspectiveImageCorrection.png");
            this.imageCollection1.Images.SetKeyName(68, "PerspectiveCropImage.png");
            this.imageCollection1.Images.SetKeyName(69, "clear.png");
            this.imageCollection1.Images.SetKeyName(70, "copy.png");
            this.imageCollection1.Images.SetKeyName(71, "delete.png");
            this.imageCollection1.Images.SetKeyName(72, "Paste.png");
            this.imageCollection1.Images.SetKeyName(73, "PolyLine.png");
            // 
            // FileSubItem
            // 
            this.FileSubItem.Caption = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.File;
            this.FileSubItem.Id = 14;
            this.FileSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.SelectScannerItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.AcquireBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.PrintImageBarButtonItem, true)});
            this.FileSubItem.Name = "FileSubItem";
            // 
            // SelectScannerItem
            // 
            this.SelectScannerItem.Caption = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.SelectScanner;

            this.SelectScannerItem.Id = 22;
            this.SelectScannerItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("SelectScannerItem.ImageOptions.ImageIndex")));
            this.SelectScannerItem.Name = "SelectScannerItem";
            // 
            // ViewBarSubItem
            // 
            this.ViewBarSubItem.Caption = global::Calsaria.Quantify.WinUI.Properties.LanguageStrings.View;
            this.ViewBarSubItem.Id = 15;
            this.ViewBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.ZoomOutBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.FitToWindowBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.EffektiveBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.LeftRotateImageBarButtonItem)});
            this.ViewBarSubItem.Name = "ViewBarSubItem";
            this.ViewBarSubItem.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            // 
            // MeasureBarSubItem
            // 
            this.MeasureBarSubItem.Id = 135;
            this.MeasureBarSubItem.Name = "MeasureBarSubItem";
            // 
            // MeasurementTypebarStaticItem
            // 
            this.MeasurementTypebarStaticItem.Id = 53;
            this.MeasurementTypebarStaticItem.Name = "MeasurementTypebarStaticItem";
            // 
            // MeasurementResultStaticItem
            // 
            this.MeasurementResultStaticItem.Id = 59;
            this.MeasurementResultStaticItem.Name = "MeasurementResultStaticItem";
            // 
            // ApplicationStatusStaticText
            // 
            this.ApplicationStatusStaticText.Id = 60;

            this.ApplicationStatusStaticText.Name = "ApplicationStatusStaticText";
            // 
            // FileBarSubItem
            // 
            this.FileBarSubItem.Id = 131;
            this.FileBarSubItem.Name = "FileBarSubItem";
            // 
            // SelectScannerBarButtonItem
            // 
            this.SelectScannerBarButtonItem.Id = 66;
            this.SelectScannerBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("SelectScannerBarButtonItem.ImageOptions.ImageIndex")));
            this.SelectScannerBarButtonItem.Name = "SelectScannerBarButtonItem";
            // 
            // ScanDirectBarButtonItem
            // 
            resources.ApplyResources(this.ScanDirectBarButtonItem, "ScanDirectBarButtonItem");
            this.ScanDirectBarButtonItem.Id = 84;
            this.ScanDirectBarButtonItem.Name = "ScanDirectBarButtonItem";
            this.ScanDirectBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ScanDirectBarButtonItem_ItemClick);
            // 
            // PrintResultBarButtonItem
            // 
            this.PrintResultBarButtonItem.Id = 218;
            this.PrintResultBarButtonItem.Name = "PrintResultBarButtonItem";
            // 
            // SettingsBarButtonItem
            // 
            resources.ApplyResources(this.SettingsBarButtonItem, "SettingsBarButtonItem");
            this.SettingsBarButtonItem.Id = 92;
            this.SettingsBarButtonItem.Name = "SettingsBarButtonItem";
            this.SettingsBarButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            // 
            // WordExportBarButtonItem
            // 
            this.WordExportBarButtonItem.Id = 219;
            this.WordExportBarButtonItem.Name = "WordExportBarButtonItem";
            // 
            // HtmlExportbarButtonItem
            // 
            this.HtmlExportbarButtonItem.Id = 220;
            this.HtmlExportbarButtonItem.Name = "HtmlExportbarButtonItem";
            // 
            // PDFExportBarButtonItem
            // 
            this.PDFExportBarButtonItem.Id = 221;
            this.PDFExportBarButtonItem.Name = "PDFExportBarButtonItem";
            // 
            // RTFExportbarButtonItem
            // 
            this.RTFExportbarButtonItem.Id = 222;
            this.RTFExportbarButtonItem.Name = "RTFExportbarButtonItem";
            // 
            // UseSequenceUnitBarEditItem
            // 
            resources.ApplyResources(this.UseSequenceUnitBarEditItem, "UseSequenceUnitBarEditItem");
            this.UseSequenceUnitBarEditItem.Edit = this.repositoryItemCheckEdit4;
            this.UseSequenceUnitBarEditItem.EditValue = false;
            this.UseSequenceUnitBarEditItem.Id = 161;
            this.UseSequenceUnitBarEditItem.Name = "UseSequenceUnitBarEditItem";
            this.UseSequenceUnitBarEditItem.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            this.UseSequenceUnitBarEditItem.EditValueChanged += new System.EventHandler(this.UseSequenceUnitBarEditItem_EditValueChanged);
            // 
            // repositoryItemCheckEdit4
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit4, "repositoryItemCheckEdit4");
            this.repositoryItemCheckEdit4.Name = "repositoryItemCheckEdit4";
            this.repositoryItemCheckEdit4.EditValueChanged += new System.EventHandler(this.repositoryItemCheckEdit4_EditValueChanged);
            // 
            // AquireBarSubItem
            // 
            this.AquireBarSubItem.Caption = Calsaria.Quantify.WinUI.Properties.LanguageStrings.AquireImage;
            this.AquireBarSubItem.Id = 196;
            this.AquireBarSubItem.Name = "AquireBarSubItem";
            // 
            // barButtonItem1
            // 
            resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
            this.barButtonItem1.Id = 202;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barStaticItem1
            // 
            resources.ApplyResources(this.barStaticItem1, "barStaticItem1");
            this.barStaticItem1.Id = 224;
            this.barStaticItem1.Name = "barStaticItem1";
            // 
            // barSubItem1
            // 
            resources.ApplyResources(this.barSubItem1, "barSubItem1");
            this.barSubItem1.Id = 226;
            this.barSubItem1.Name = "barSubItem1";
            // 
            // barButtonItem3
            // 
            resources.ApplyResources(this.barButtonItem3, "barButtonItem3");
            this.barButtonItem3.Id = 228;
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // barButtonItem4
            // 
            resources.ApplyResources(this.barButtonItem4, "barButtonItem4");
            this.barButtonItem4.Id = 229;
            this.barButtonItem4.Name = "barButtonItem4";
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.ActAsDropDown = true;
            this.barButtonItem6.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.barButtonItem6, "barButtonItem6");
            this.barButtonItem6.Id = 258;
            this.barButtonItem6.Name = "barButtonItem6";
            // 
            // barButtonItem7
            // 
            resources.ApplyResources(this.barButtonItem7, "barButtonItem7");
            this.barButtonItem7.Id = 259;
            this.barButtonItem7.ImageOptions.ImageIndex = ((int)(resources.GetObject("barButtonItem7.ImageOptions.ImageIndex")));
            this.barButtonItem7.Name = "barButtonItem7";
            this.barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem7_ItemClick);
            // 
            // barButtonItem8
            // 
            resources.ApplyResources(this.barButtonItem8, "barButtonItem8");
            this.barButtonItem8.Id = 264;
            this.barButtonItem8.Name = "barButtonItem8";
            // 
            // barButtonItem9
            // 
            this.barButtonItem9.Id = 265;
            this.barButtonItem9.Name = "barButtonItem9";
            // 
            // barButtonItem10
            // 
            this.barButtonItem10.ActAsDropDown = true;
            this.barButtonItem10.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.barButtonItem10, "barButtonItem10");
            this.barButtonItem10.DropDownControl = this.galleryDropDown1;
            this.barButtonItem10.Id = 267;
            this.barButtonItem10.Name = "barButtonItem10";
            // 
            // galleryDropDown1
            // 
            this.galleryDropDown1.Manager = this.barManager;
            this.galleryDropDown1.Name = "galleryDropDown1";
            // 
            // barEditItem1
            // 
            resources.ApplyResources(this.barEditItem1, "barEditItem1");
            this.barEditItem1.Edit = this.repositoryItemTextEdit5;
            this.barEditItem1.Id = 273;
            this.barEditItem1.Name = "barEditItem1";
            // 
            // repositoryItemTextEdit5
            // 
            resources.ApplyResources(this.repositoryItemTextEdit5, "repositoryItemTextEdit5");
            this.repositoryItemTextEdit5.Name = "repositoryItemTextEdit5";
            // 
            // barEditItem2
            // 
            resources.ApplyResources(this.barEditItem2, "barEditItem2");
            this.barEditItem2.Edit = this.repositoryItemZoomTrackBar3;
            this.barEditItem2.Id = 275;
            this.barEditItem2.Name = "barEditItem2";
            // 
            // repositoryItemZoomTrackBar3
            // 
            this.repositoryItemZoomTrackBar3.Middle = 5;
            this.repositoryItemZoomTrackBar3.Name = "repositoryItemZoomTrackBar3";
            // 
            // barButtonItem13
            // 
            resources.ApplyResources(this.barButtonItem13, "barButtonItem13");
            this.barButtonItem13.Id = 278;
            this.barButtonItem13.Name = "barButtonItem13";
            // 
            // skinBarSubItem1
            // 
            resources.ApplyResources(this.skinBarSubItem1, "skinBarSubItem1");
            this.skinBarSubItem1.Id = 279;
            this.skinBarSubItem1.Name = "skinBarSubItem1";
            // 
            // Start
            // 
            resources.ApplyResources(this.Start, "Start");
            this.Start.Id = 280;
            this.Start.Name = "Start";
            // 
            // Stop
            // 
            resources.ApplyResources(this.Stop, "Stop");
            this.Stop.Id = 281;
            this.Stop.Name = "Stop";
            // 
            // barToggleSwitchItem1
            // 
            resources.ApplyResources(this.barToggleSwitchItem1, "barToggleSwitchItem1");
            this.barToggleSwitchItem1.Id = 282;
            this.barToggleSwitchItem1.Name = "barToggleSwitchItem1";
            // 
            // stopBarCheckItem
            // 
            resources.ApplyResources(this.stopBarCheckItem, "stopBarCheckItem");
            this.stopBarCheckItem.Id = 283;
            this.stopBarCheckItem.Name = "stopBarCheckItem";
            // 
            // skinBarSubItem2
            // 
            resources.ApplyResources(this.skinBarSubItem2, "skinBarSubItem2");
            this.skinBarSubItem2.Id = 284;
            this.skinBarSubItem2.Name = "skinBarSubItem2";
            // 
            // barToggleSwitchItem2
            // 
            resources.ApplyResources(this.barToggleSwitchItem2, "barToggleSwitchItem2");
            this.barToggleSwitchItem2.Id = 285;
            this.barToggleSwitchItem2.Name = "barToggleSwitchItem2";
            // 
            // repositoryItemRadioGroup1
            // 
            this.repositoryItemRadioGroup1.Name = "repositoryItemRadioGroup1";
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // ColourRepositoryItemComboBox
            // 
            this.ColourRepositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ColourRepositoryItemComboBox.Buttons"))))});
            this.ColourRepositoryItemComboBox.Items.AddRange(new object[] {
            resources.GetString("ColourRepositoryItemComboBox.Items"),
            resources.GetString("ColourRepositoryItemComboBox.Items1"),
            resources.GetString("ColourRepositoryItemComboBox.Items2"),
            resources.GetString("ColourRepositoryItemComboBox.Items3"),
            resources.GetString("ColourRepositoryItemComboBox.Items4"),
            resources.GetString("ColourRepositoryItemComboBox.Items5")});
            this.ColourRepositoryItemComboBox.Name = "ColourRepositoryItemComboBox";
            // 
            // repositoryItemImageComboBox1
            // 
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox1.Buttons"))))});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // repositoryItemCheckEdit2
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit2, "repositoryItemCheckEdit2");
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // repositoryItemImageComboBox2
            // 
            this.repositoryItemImageComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox2.Buttons"))))});
            this.repositoryItemImageComboBox2.Name = "repositoryItemImageComboBox2";
            // 
            // repositoryItemCheckedComboBoxEdit1
            // 
            this.repositoryItemCheckedComboBoxEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemCheckedComboBoxEdit1.Buttons"))))});
            this.repositoryItemCheckedComboBoxEdit1.Name = "repositoryItemCheckedComboBoxEdit1";
            // 
            // repositoryItemColorEdit1
            // 
            resources.ApplyResources(this.repositoryItemColorEdit1, "repositoryItemColorEdit1");
            this.repositoryItemColorEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemColorEdit1.Buttons"))))});
            this.repositoryItemColorEdit1.Name = "repositoryItemColorEdit1";
            // 
            // repositoryItemTextEdit2
            // 
            resources.ApplyResources(this.repositoryItemTextEdit2, "repositoryItemTextEdit2");
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // repositoryItemImageComboBox3
            // 
            resources.ApplyResources(this.repositoryItemImageComboBox3, "repositoryItemImageComboBox3");
            this.repositoryItemImageComboBox3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox3.Buttons"))))});
            this.repositoryItemImageComboBox3.Name = "repositoryItemImageComboBox3";
            // 
            // repositoryItemCheckEdit3
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit3, "repositoryItemCheckEdit3");
            this.repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
            this.repositoryItemCheckEdit3.Tag = true;
            // 
            // repositoryItemZoomTrackBar1
            // 
            this.repositoryItemZoomTrackBar1.Middle = 5;
            this.repositoryItemZoomTrackBar1.Name = "repositoryItemZoomTrackBar1";
            // 
            // repositoryItemTextEdit4
            // 
            resources.ApplyResources(this.repositoryItemTextEdit4, "repositoryItemTextEdit4");
            this.repositoryItemTextEdit4.Name = "repositoryItemTextEdit4";
            // 
            // repositoryItemComboBox2
            // 
            resources.ApplyResources(this.repositoryItemComboBox2, "repositoryItemComboBox2");
            this.repositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox2.Buttons"))))});
            this.repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            // 
            // DrawingBoardPopupMenu
            // 
            this.DrawingBoardPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.SelectBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.CopyButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.PasteButtonItem)});
            this.DrawingBoardPopupMenu.Manager = this.barManager;
            this.DrawingBoardPopupMenu.Name = "DrawingBoardPopupMenu";
            // 
            // barStaticItemName
            // 
            resources.ApplyResources(this.barStaticItemName, "barStaticItemName");
            this.barStaticItemName.Id = 144;
            this.barStaticItemName.Name = "barStaticItemName";
            // 
            // FilterBarButtonItem
            // 
            resources.ApplyResources(this.FilterBarButtonItem, "FilterBarButtonItem");
            this.FilterBarButtonItem.Id = 239;
            this.FilterBarButtonItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("FilterBarButtonItem.ImageOptions.ImageIndex")));
            this.FilterBarButtonItem.Name = "FilterBarButtonItem";
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Id = -1;
            this.barButtonItem5.Name = "barButtonItem5";
            // 
            // popupMenu1
            // 
            this.popupMenu1.Manager = this.barManager;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ZenvoDexWindow
            //       
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelContainer1);
            this.Controls.Add(this.ExplorerDockPanel);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.Name = "ZenvoDexWindow";
            this.WindowState = FormWindowState.Maximized;

            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.QuantifyWindow_FormClosed);
            this.Load += new EventHandler(frmMain_Load);
            this.Shown += new System.EventHandler(this.QuantifyWindow_Shown);
            this.ClientSizeChanged += new System.EventHandler(this.ZenvoDexWindow_ClientSizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.ExplorerDockPanel.ResumeLayout(false);
            this.panelContainer1.ResumeLayout(false);
            this.DrawingBoardDockPanel.ResumeLayout(false);
            this.controlContainer1.ResumeLayout(false);
            this.DirectVideoManager.ResumeLayout(false);
            this.GraphDockPanel.ResumeLayout(false);
            this.controlContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalibrationlenghtRepositoryItemSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnitItemComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxSizeItemSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalibrationLevelComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LanguageRepositoryItemComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ThicknessRepositoryItemComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemZoomTrackBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTrackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.galleryDropDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemZoomTrackBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColourRepositoryItemComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemZoomTrackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DrawingBoardPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
