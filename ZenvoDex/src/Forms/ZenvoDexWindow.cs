/*
 * Runs the measuring window: a drawing board control and a project explorer are created at load,
 * wired to each other through their events, and driven by bar items whose handlers call one or
 * both of them. The image on the board is tracked in m_BoardImage, so figure edits, calibration
 * changes and burned-in results go only to that image. SaveBoardChanges runs before anything
 * replaces the board's content or reports on it. Several bool flags mark phases (loading an image,
 * filling bar items, setting zoom, moving the video sliders) during which the matching handlers
 * return early, so that changes made from code are not echoed back. Settings go from
 * DatabaseSettings into the board and the bar at load and are written back as the user edits each
 * item, while a timer polls the board's playback position for the video sliders.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Calsaria.Quantify.Framework;
using Calsaria.Quantify.WinUI.Application;
using Calsaria.Quantify.WinUI.Presentations.PresentationHelpers;
using Calsaria.Quantify.WinUI.Presentations.Reports;
using DevExpress.XtraReports.UI;
using Calsaria.Quantify.WinUI.Properties;
using Calsaria.QuantifyImage;
using Quantify.Common.Enums;
using Quantify.Framework.DelegatesAndArguments;
using Quantify.Framework.Domain;

namespace Calsaria.Quantify.WinUI.Presentations.Forms
{
    /// <summary>
    /// The main window: the drawing board in the centre, the project explorer on the right, the
    /// graph of the course in a tab beside the board. The bar items act on the board and the
    /// explorer; the events of both keep the window in step.
    /// </summary>
    public partial class ZenvoDexWindow : XtraForm
    {
        /// <summary>
        /// The size of the calibration block that leads the figures the board exports.
        /// </summary>
        private const int ExportedCalibrationSize = 28;

        /// <summary>
        /// Designer-owned components, released together in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Created in frmMain_Load inside controlContainer1. Until then DrawingBoard returns null,
        /// which is why the close handler and the zoom slider handler test for null.
        /// </summary>
        private DrawingBoardControl m_DrawingBoardControl;
        /// <summary>
        /// Obtained from InterfaceFactory during load. Its events drive what the board shows, and
        /// its Explorer control fills the right dock container.
        /// </summary>
        private IProjectExplorer m_ProjectExplorer;

        /// <summary>
        /// The image whose figures are on the board, so its changes are saved to it and no other.
        /// </summary>
        private QImage m_BoardImage;

        /// <summary>
        /// True while the board is being filled from an image (LoadImageOnBoard,
        /// LoadExportedImage). The figure and image handlers then return early, so the figures
        /// being loaded are not added again as new measurements and the loaded pixels are not
        /// written back as an edit.
        /// </summary>
        private bool m_LoadingImage;
        /// <summary>
        /// True while bar item values are set from code (FillBarItems, ShowCalibrationOf). The
        /// change handlers then skip storing to DatabaseSettings and pushing values to the board or
        /// the explorer, so only values the user picks are persisted.
        /// </summary>
        private bool m_FillingBarItems;
        /// <summary>
        /// Set while DrawingBoard_ZoomChanged moves the zoom slider, so the slider's own change
        /// handler does not call SetZoom back with the rounded value.
        /// </summary>
        private bool m_SettingZoom;
        /// <summary>
        /// Set while timer1_Tick moves both sliders. SetVideoPosition ignores calls during that
        /// time, which keeps the slider change events from seeking the recording to the position it
        /// has just reported.
        /// </summary>
        private bool m_SettingVideoPosition;
        /// <summary>
        /// True between StartVideoRecord and the next StopVideo. It decides whether Stop ends the
        /// recording or only pauses playback.
        /// </summary>
        private bool m_IsRecordStarted;
        /// <summary>
        /// Flipped by each click of barButtonItem11. It starts false, so the first click turns
        /// video on.
        /// </summary>
        private bool m_VideoMode;
        /// <summary>
        /// The paths passed to the constructor, kept until QuantifyWindow_Shown opens them, once
        /// the explorer exists to receive them.
        /// </summary>
        private string[] m_StartFiles;

        /// <summary>
        /// Passes an empty list, so nothing is opened when the window is shown.
        /// </summary>
        public ZenvoDexWindow() : this(new string[0])
        {
        }

        /// <summary>
        /// The files given on the command line are added to the current course once the window is
        /// shown.
        /// </summary>
        public ZenvoDexWindow(IEnumerable<string> files)
        {
            // Materialised now, so the caller's sequence is enumerated once before the window is
            // built. A null argument throws here, from ToArray.
            m_StartFiles = files.ToArray();
            InitializeComponent();
            // Ticks every 200 ms, five times a second, while playback runs. Each tick moves the
            // sliders to the board's current position.
            timer1.Interval = 200;
        }

        public IDrawingBoard DrawingBoard
        {
            // Null until frmMain_Load has created the control, so code that can run before load,
            // or after a failed load, must check it.
            get { return m_DrawingBoardControl != null ? m_DrawingBoardControl.DrawingBoard : null; }
        }

        public IProjectExplorer ProjectExplorer
        {
            get { return m_ProjectExplorer; }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer components only on an explicit dispose, not from the finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Start and end

        /// <summary>
        /// The steps run in a fixed order. The board comes first and takes its settings, then the
        /// explorer is created and wired, then the bar items, since FillBarItems reads the
        /// explorer's CalibrationLevel. Reversing these would call into a null board or explorer.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // The helper builds the control inside controlContainer1 and returns it. From here on,
            // DrawingBoard resolves to its inner board.
            m_DrawingBoardControl = QuantifyWindowHelper.CreateProjectItemViewer(controlContainer1);
            // The video strip docks at the bottom before the board fills the rest.
            DirectVideoManager.SendToBack();
            // Hidden until video mode is switched on by barButtonItem11_ItemClick.
            DirectVideoManager.Visible = false;
            DrawingBoard.ShortFormOfUnits = QuantifyWindowHelper.GetShortFormsOfUnits();
            DrawingBoard.MeasurementsFormat = Settings.Default.QIMeasurementsFormat;
            // Each subscription routes a board event to a handler below. Those handlers mirror it
            // into the explorer, the graph or the status bar, and most of them skip while
            // m_LoadingImage is set.
            DrawingBoard.BoardStateChanged += DrawingBoard_BoardStateChanged;
            DrawingBoard.ZoomChanged += DrawingBoard_ZoomChanged;
            DrawingBoard.FigureCreated += DrawingBoard_FigureCreated;
            DrawingBoard.FigureChanged += DrawingBoard_FigureChanged;
            // ResultBoxMoved shares the figure-changed handler, so moving a result box saves the
            // figure to its measurement the same way as editing the figure.
            DrawingBoard.ResultBoxMoved += DrawingBoard_FigureChanged;
            DrawingBoard.FigureDeleted += DrawingBoard_FigureDeleted;
            DrawingBoard.ActiveFigureChanged += DrawingBoard_ActiveFigureChanged;
            DrawingBoard.ImageChanged += DrawingBoard_ImageChanged;
            DrawingBoard.ImageAdded += DrawingBoard_ImageAdded;
            DrawingBoard.MouseUp += DrawingBoard_MouseUp;
            // The two file-loading events bracket the explorer's StartImageLoading and
            // EndImageLoading, as LoadImageOnBoard does for images from the course.
            DrawingBoard.StatrLoadImageAndFiguresFromFile += DrawingBoard_StartLoadImageAndFiguresFromFile;
            DrawingBoard.EndLoadImageAndFiguresFromFile += DrawingBoard_EndLoadImageAndFiguresFromFile;
            // The settings go to the board before the explorer shows an image with its own calibration.
            ApplySettingsToBoard();

            // Created only after the board is ready, because its ActiveImageChanged handler calls
            // LoadImageOnBoard, which needs DrawingBoard.
            m_ProjectExplorer = InterfaceFactory.GetProjectExplorer();
            ProjectExplorer.Explorer.Dock = DockStyle.Fill;
            ProjectExplorer.ActiveImageChanged += ProjectExplorer_ActiveImageChanged;
            ProjectExplorer.ProjectItemsSelectionChanged += ProjectExplorer_ProjectItemsSelectionChanged;
            ProjectExplorer.ImageChanged += ProjectExplorer_ImageChanged;
            ProjectExplorer.MeasurementRenamed += ProjectExplorer_MeasurementRenamed;
            ProjectExplorer.MeasurementSelected += ProjectExplorer_MeasurementSelected;
            ProjectExplorer.MeasurementUnitChanged += ProjectExplorer_MeasurementUnitChanged;
            ProjectExplorer.AppliedFixedCalibration += ProjectExplorer_AppliedFixedCalibration;
            ProjectExplorer.ImageDeleting += ProjectExplorer_ImageDeleting;
            ProjectExplorer.ImageExportingWithoutMeasurements += ProjectExplorer_ImageExportingWithoutMeasurements;
            ProjectExplorer.ImageExportingWithMeasurements += ProjectExplorer_ImageExportingWithMeasurements;
            // Adding the explorer control to the dock container is what shows it on the right.
            dockPanel1_Container.Controls.Add(ProjectExplorer.Explorer);

            // Subscribed before FillBarItems sets these items. Those sets happen under
            // m_FillingBarItems, so they are not stored back as if the user had typed them.
            DefaultCalibrationValueBarEditItem.EditValueChanged += DefaultCalibrationValueBarEditItem_EditValueChanged;
            ViewDecimalsBarEditItem.EditValueChanged += ViewDecimalsBarEditItem_EditValueChanged;
            // Must follow the explorer's creation, since it copies
            // ProjectExplorer.CalibrationLevel into the level item.
            FillBarItems();
            // The bar shows the shown image's calibration rather than the last one typed.
            ShowCalibrationOf(m_BoardImage);
            // Looks up one QUser through the default XPO session, using a criterion on
            // LicenseCode. When no user matches, the name caption is left empty.
            QUser user = Session.DefaultSession.FindObject<QUser>(new BinaryOperator("LicenseCode", "", BinaryOperatorType.NotEqual));
            // Trim drops the joining space when either name part is empty, so a user with no last
            // name shows only the first name, with no trailing blank.
            Fullname.Caption = user != null ? (user.FirstName + " " + user.LastName).Trim() : string.Empty;
            // Sets the state caption and enables the image and report items to match what the
            // explorer has active at start.
            UpdateStateBar();
        }

        /// <summary>
        /// Runs after Load, so both the board and the explorer exist when the command-line files
        /// are added.
        /// </summary>
        private void QuantifyWindow_Shown(object sender, EventArgs e)
        {
            // Registers the file associations each time the window is shown, before the start
            // files are opened.
            FileAssociationManager.SetFilesAssociation();
            OpenFiles(m_StartFiles);
        }

        /// <summary>
        /// The null check covers a window that closes before Load has created the board. In that
        /// case nothing is saved or stored.
        /// </summary>
        private void QuantifyWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops polling first, so no tick reaches the board while the window shuts down.
            timer1.Stop();
            if (DrawingBoard == null)
            {
                return;
            }
            // Writes the burned-in image only if the figures or the calibration changed since the
            // last baseline. SaveBoardChanges decides this itself.
            SaveBoardChanges(m_BoardImage);
            // Stores the board's current tool as its enum name, the same form SetDrawingMode
            // stores.
            DatabaseSettings.SetLastDrawingBoardMode(DrawingBoard.DrawingBoardMode.ToString());
        }

        /// <summary>
        /// Calling ResizeBegin and then ResizeEnd at once makes the board lay itself out again for
        /// the new client size. The call is skipped before load.
        /// </summary>
        private void ZenvoDexWindow_ClientSizeChanged(object sender, EventArgs e)
        {
            if (DrawingBoard != null)
            {
                DrawingBoard.ResizeBegin();
                DrawingBoard.ResizeEnd();
            }
        }

        /// <summary>
        /// Opens files given to the program (its command line, or a second start of it) as images
        /// of the current course.
        /// </summary>
        internal void OpenFiles(IEnumerable<string> files)
        {
            // Paths that do not exist on disk are skipped without a message. Each existing path
            // goes through OpenImageFile in turn, so with three files all three are added and the
            // last one stays on the board.
            foreach (string file in files)
            {
                if (File.Exists(file))
                {
                    OpenImageFile(file);
                }
            }
        }

        /// <summary>
        /// Adds an image file to the current course and shows it.
        /// </summary>
        internal void OpenImageFile(string path)
        {
            // With no active course there is nowhere to add the image, so the file is ignored and
            // the board is left as it is.
            if (ProjectExplorer.ActiveProjectItem == null)
            {
                return;
            }
            // Saves the shown image's edits first, because adding makes the new image active and
            // the board's content is then replaced.
            SaveBoardChanges(m_BoardImage);
            ProjectExplorer.AddImage(path);
            ShowActiveImage();
        }

        /// <summary>
        /// Shows the course's active image, a new one: selecting the course again focuses it in the
        /// images grid, and the board loads it even when the grid announced it before its pixels
        /// were set.
        /// </summary>
        private void ShowActiveImage()
        {
            ProjectExplorer.ActiveProjectItem = ProjectExplorer.ActiveProjectItem;
            // Loads the image explicitly rather than relying on ActiveImageChanged. The state bar
            // is refreshed so Remove becomes enabled now that an image exists.
            LoadImageOnBoard(ProjectExplorer.ActiveImage);
            UpdateStateBar();
        }

        /// <summary>
        /// Takes the wizard's result: the image joins the current course, the board loads it with
        /// its calibration and figures (which become the image's measurements), and the course
        /// then shows it.
        /// </summary>
        internal void LoadExportedImage(ExportedImageInfo info)
        {
            // Without an active course, the wizard's result is dropped.
            if (ProjectExplorer.ActiveProjectItem == null)
            {
                return;
            }
            SaveBoardChanges(m_BoardImage);
            // A dot is put before the format item's data to form the image type, so data "png"
            // gives ".png".
            ProjectExplorer.AddImage(info.imageData, "." + info.formatItem.Data);
            ProjectExplorer.ActiveProjectItem = ProjectExplorer.ActiveProjectItem;
            // Set by hand here because LoadImageOnBoard is not used. The board loads from info
            // rather than from stored measurements, and this assignment keeps later edits going to
            // the new image.
            m_BoardImage = ProjectExplorer.ActiveImage;
            // Makes FigureCreated ignore the figures the board loads. They are instead added as
            // measurements from the exported bytes below, so each is added once.
            m_LoadingImage = true;
            DrawingBoard.LoadImageAndFigures(info);
            // Storing the unit puts the new image's calibration (length 1) on the board until its
            // length is stored; the figures have no measurements yet.
            double length = DrawingBoard.CalibrationLenght;
            // SetImageUnit raises ImageChanged for the board's image, and
            // ProjectExplorer_ImageChanged then copies the image's unit and factor back onto the
            // board.
            ProjectExplorer.SetImageUnit(DrawingBoard.CalibrationUnit);
            // Stores the length read before the unit change. For example, a board length of 25
            // survives even though the unit change reset the board to the image's factor.
            ProjectExplorer.SetImageCalibrationLength(length);
            // Cleared before the measurements are added, so board edits from here on are mirrored
            // into the explorer again.
            m_LoadingImage = false;
            // The figures follow the board's calibration block (CalibrationProperties, 28 bytes) in
            // the exported data.
            byte[] figures = info.binaryItem.Data.Skip(ExportedCalibrationSize).ToArray();
            foreach (QFigure figure in Calsaria.Quantify.Common.Converter.ByteArrayToObject<List<QFigure>>(figures))
            {
                // Each figure becomes a measurement of the new image directly, since FigureCreated
                // was ignored during the load.
                ProjectExplorer.AddMeasurement(figure);
            }
            // Takes the loaded state as the baseline, so SaveBoardChanges writes nothing until the
            // user edits.
            DrawingBoard.SaveFiguresAndCalibrationParamsState();
            ShowCalibrationOf(m_BoardImage);
            UpdateStateBar();
            // Refreshes the graph so it includes the measurements just added.
            RefreshChart();
        }

        /// <summary>
        /// Fills the combo lists and sets the bar items from stored settings. m_FillingBarItems is
        /// held throughout, so none of their change handlers write back while this runs.
        /// </summary>
        private void FillBarItems()
        {
            m_FillingBarItems = true;
            string[] unitNames = QuantifyWindowHelper.GetUnitNames();
            for (int i = 0; i < unitNames.Length; i++)
            {
                // Unit items carry values starting at 1: the first name has value 1 and the third
                // has 3. The unit handler casts these codes to Unit, and SetUnit stores them.
                UnitItemComboBox.Items.Add(new ImageComboBoxItem(unitNames[i], i + 1, -1));
            }
            foreach (Thickness thickness in Enum.GetValues(typeof(Thickness)))
            {
                // Each item's value is the enum's integer, the same value ThicknessBarEditItem
                // passes to SetDrawingWidth.
                ThicknessRepositoryItemComboBox.Items.Add(new ImageComboBoxItem(thickness.ToString(), (int)thickness, -1));
            }
            // Only these three levels are offered. CalibrationLevelEditItem_EditValueChanged
            // accepts nothing but ProjectExplorerLevel values.
            CalibrationLevelComboBox.Items.AddRange(new object[] { ProjectExplorerLevel.Workspace, ProjectExplorerLevel.Object, ProjectExplorerLevel.Course });

            UnitBarEditItem.EditValue = DatabaseSettings.GetUnit();
            CalibrationLenghtValuebarEditItem.EditValue = DatabaseSettings.GetCalibrationLenght();
            ThicknessBarEditItem.EditValue = DatabaseSettings.GetDrawingLineThickness();
            // The properties bar's line thickness and colour start from the same stored values as
            // the settings items.
            lineThinknessBarEditItem.EditValue = ThicknessBarEditItem.EditValue;
            ColorBarEditItem.EditValue = DatabaseSettings.GetDrawingLineColour();
            lineColorBarEditItem.EditValue = ColorBarEditItem.EditValue;
            MaxSizeEditItem.EditValue = DatabaseSettings.GetMaxSize();
            ToleranceBarEditItem.EditValue = DatabaseSettings.GetTolerance();
            MaxPointsBarEditItem.EditValue = DatabaseSettings.GetMaxPoints();
            // The decimals are stored as a string. Int32.Parse throws FormatException if the
            // stored text is not an integer.
            ViewDecimalsBarEditItem.EditValue = Int32.Parse(DatabaseSettings.GetDecimalFormatString());
            LanguageSelectionBarEditItem.EditValue = DatabaseSettings.GetLanguageValue();
            DefaultCalibrationValueBarEditItem.EditValue = DatabaseSettings.GetAutoCalibrationValue();
            ShowResultBoxesBarCheckItem.Checked = DatabaseSettings.GetShowResultBoxes();
            ManualCalibrationBarCheckItem.Checked = DatabaseSettings.GetManualCalibration();
            AutoCalibrationBarCheckItem.Checked = DatabaseSettings.GetAutoCalibration();
            FixedCalibrationBarCheckItem.Checked = DatabaseSettings.GetFixedCalibration();
            // Taken from the explorer, not from DatabaseSettings, so the item shows the level the
            // explorer is actually using.
            CalibrationLevelEditItem.EditValue = ProjectExplorer.CalibrationLevel;
            // Cleared last, so edits made from here on are stored and applied.
            m_FillingBarItems = false;
        }

        /// <summary>
        /// Pushes the stored drawing settings and the default calibration onto the board. An image
        /// loaded later replaces that calibration with its own unit and factor.
        /// </summary>
        private void ApplySettingsToBoard()
        {
            DrawingBoard.MaxSize = DatabaseSettings.GetMaxSize();
            DrawingBoard.Tolerance = DatabaseSettings.GetTolerance();
            DrawingBoard.MaxPoints = DatabaseSettings.GetMaxPoints();
            DrawingBoard.ResultBoxVisible = DatabaseSettings.GetShowResultBoxes();
            DrawingBoard.SetDrawingColor(DatabaseSettings.GetDrawingLineColour());
            DrawingBoard.SetDrawingWidth(DatabaseSettings.GetDrawingLineThickness());
            DrawingBoard.SetNumberOfViewDecimals(Int32.Parse(DatabaseSettings.GetDecimalFormatString()));
            DrawingBoard.CalibrationUnit = (Unit)DatabaseSettings.GetUnit();
            DrawingBoard.CalibrationLenght = DatabaseSettings.GetCalibrationLenght();
        }

        private void UpdateStateBar()
        {
            // Shows the enum name of the board's current state.
            DrawingBoardStateBarStaticItem.Caption = DrawingBoard.CurrentDrawingBoardState.ToString();
            // Remove needs an active image. Add and the course report need an active course
            // (project item), and the workspace and object reports each need an active item at
            // their level.
            RemoveImageButton.Enabled = ProjectExplorer.ActiveImage != null;
            AddImageButton.Enabled = ProjectExplorer.ActiveProjectItem != null;
            WorkspaceReportSubItem.Enabled = ProjectExplorer.ActiveWorkspace != null;
            ProjectReportSubItem.Enabled = ProjectExplorer.ActiveProject != null;
            SequenceReportSubItem.Enabled = ProjectExplorer.ActiveProjectItem != null;
        }

        /// <summary>
        /// Runs every 200 ms during playback. SetVideoPosition and StopVideo also call it directly
        /// to bring the sliders up to date once.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Positions run 0..1000; the board gives -1 at the end of the recording (and while it
            // holds none), where the playback stops. The toolbar slider has a range of its own.
            int position = DrawingBoard.GetVideoPosition();
            if (position == -1)
            {
                timer1.Stop();
                // At the end, both sliders are moved to their maximum.
                position = 1000;
            }
            m_SettingVideoPosition = true;
            // The strip scrollbar uses the board's 0..1000 positions directly.
            hScrollBar1.Value = position;
            // Scales to the toolbar slider's range with integer division. For example, position
            // 455 with a Maximum of 300 gives 455*300/1000 = 136.
            hScrollBar2.EditValue = position * repositoryItemTrackBar1.Maximum / 1000;
            // Cleared only after both sets, so the EditValueChanged that the toolbar slider raises
            // does not seek the recording.
            m_SettingVideoPosition = false;
        }

        /// <summary>
        /// Edit shortcuts act on the board only while it has the focus; elsewhere (a grid cell, a
        /// text box) the key is left to that control.
        /// </summary>
        private void barManager_ShortcutItemClick(object sender, DevExpress.XtraBars.ShortcutItemClickEventArgs e)
        {
            // Only these six edit items are filtered. Every other shortcut runs whatever has the
            // focus.
            bool editItem = e.Item == CopyButtonItem || e.Item == PasteButtonItem || e.Item == SelectAllBarButtonItem
                || e.Item == DeleteBarButtonItem || e.Item == UndoBarButtonItem || e.Item == RedoBarButtonItem;
            // Cancelling keeps the bar item from running, so the key stays with the focused
            // control.
            if (editItem && !DrawingBoard.DrawingBoardComponent.ContainsFocus)
            {
                e.Cancel = true;
            }
        }

        #endregion

        #region Board and explorer in step

        /// <summary>
        /// Sets m_BoardImage first, so handlers fired during the load see the new image. It then
        /// loads the measurements as figures with the image's calibration and records the loaded
        /// state as the baseline SaveBoardChanges compares against.
        /// </summary>
        private void LoadImageOnBoard(QImage image)
        {
            m_BoardImage = image;
            m_LoadingImage = true;
            try
            {
                // An image with no pixel data is treated like no image: the board is cleared and
                // no figures are loaded.
                if (image == null || image.Data == null)
                {
                    DrawingBoard.ClearBoard(true);
                }
                else
                {
                    List<QFigure> figures = new List<QFigure>();
                    foreach (QMeasurement measurement in image.Measurements)
                    {
                        // Each measurement's members are copied onto a new QFigure, and the board
                        // receives these figures in place of the measurements.
                        QFigure figure = new QFigure(null);
                        measurement.CopyMembers(figure);
                        figures.Add(figure);
                    }
                    // StartImageLoading and EndImageLoading bracket the board load for the
                    // explorer.
                    ProjectExplorer.StartImageLoading();
                    // The calibration is set before the figures are loaded, so the board already
                    // holds the image's unit and factor when they arrive.
                    DrawingBoard.CalibrationUnit = image.GetImageUnit();
                    DrawingBoard.CalibrationLenght = image.GetImageUnitFactor();
                    DrawingBoard.LoadImageAndFigures(image.Data, image.ImageType, figures);
                    // The figures are loaded; a fixed calibration's ruler put on the image as the
                    // loading ends changes their values, which the measurements take.
                    m_LoadingImage = false;
                    // Called after m_LoadingImage is cleared, so changes raised as loading ends
                    // reach the measurement handlers.
                    ProjectExplorer.EndImageLoading();
                    // Fits each newly loaded image to the board.
                    DrawingBoard.FitImageToDrawingBoard();
                }
                // Runs for the cleared board too, so an empty board has no pending changes to
                // save.
                DrawingBoard.SaveFiguresAndCalibrationParamsState();
            }
            finally
            {
                // Resets the flag even if loading throws, so later board events are not ignored
                // for good.
                m_LoadingImage = false;
            }
            // A null image returns early in ShowCalibrationOf, so a cleared board leaves the bar's
            // last calibration in place.
            ShowCalibrationOf(image);
        }

        /// <summary>
        /// Keeps the image with its figures drawn on it, which the reports print, when the figures
        /// or the calibration changed since it was loaded.
        /// </summary>
        private void SaveBoardChanges(QImage image)
        {
            // Returns early in three cases. There may be no image, or the image may not be the one
            // on the board (after ImageAdded or RemoveImage has set m_BoardImage to null), or
            // nothing may have changed since the last baseline.
            if (image == null || image != m_BoardImage || !DrawingBoard.IsChangedFiguresAndCalibrationParamsState())
            {
                return;
            }
            // Renders the board with its figures and stores the result on the given image.
            ProjectExplorer.SetImageWithResults(DrawingBoard.GetImageWithResults(), image);
            // Resets the baseline, so a second call with no edits in between writes nothing.
            DrawingBoard.SaveFiguresAndCalibrationParamsState();
        }

        /// <summary>
        /// Shows an image's unit code and factor in the calibration bar items. m_FillingBarItems
        /// keeps their change handlers from writing the values back into the settings and the
        /// image.
        /// </summary>
        private void ShowCalibrationOf(QImage image)
        {
            if (image == null)
            {
                return;
            }
            m_FillingBarItems = true;
            // The unit is shown as its integer code, the value the unit combo items carry.
            UnitBarEditItem.EditValue = (int)image.GetImageUnit();
            CalibrationLenghtValuebarEditItem.EditValue = image.GetImageUnitFactor();
            m_FillingBarItems = false;
        }

        private void RefreshChart()
        {
            // Rebinds the graph to fresh data from the explorer. It is called after each
            // measurement change and each selection change.
            chartControl1.DataSource = ProjectExplorer.GetChartReportData();
        }

        /// <summary>
        /// Saves the previous image's edits before the board is refilled. SaveBoardChanges writes
        /// only when the previous image is the one that was on the board.
        /// </summary>
        private void ProjectExplorer_ActiveImageChanged(object sender, ActiveImageChangedEventArgs e)
        {
            SaveBoardChanges(e.PreviousImage);
            LoadImageOnBoard(e.Image);
            UpdateStateBar();
        }

        /// <summary>
        /// A different workspace, object or course changes which reports are enabled and what the
        /// graph shows.
        /// </summary>
        private void ProjectExplorer_ProjectItemsSelectionChanged(object sender, QProjectItemEventArgs e)
        {
            UpdateStateBar();
            RefreshChart();
        }

        private void ProjectExplorer_ImageChanged(object sender, QImageEventArgs e)
        {
            // Only unit updates of the board's own image reach the board. Changes to other images,
            // and other kinds of update, are ignored.
            if (e.Image == null || e.Image != m_BoardImage || e.UpdatedItem != QImageEventArgs.ImageUpdatedItem.Unit)
            {
                return;
            }
            // The board takes the image's unit and factor together. This is why code that stores a
            // unit reads the board's length before doing so.
            DrawingBoard.CalibrationUnit = e.Image.GetImageUnit();
            DrawingBoard.CalibrationLenght = e.Image.GetImageUnitFactor();
            ShowCalibrationOf(e.Image);
        }

        private void ProjectExplorer_MeasurementRenamed(object sender, RenameMeasurementEventArgs e)
        {
            // Figures are matched by name, so the board is told the old name to find the figure
            // and the new name to give it.
            DrawingBoard.RenameFigure(e.OldMeasurementName, e.Measurement.Name);
            RefreshChart();
        }

        private void ProjectExplorer_MeasurementSelected(object sender, QMeasurementEventArgs e)
        {
            // Looks the figure up by the measurement's name.
            DrawingBoard.SelectFigure(e.Measurement.Name);
        }

        /// <summary>
        /// The measurement takes the figure's values in the unit chosen in the grid.
        /// </summary>
        private void ProjectExplorer_MeasurementUnitChanged(object sender, QMeasurementEventArgs e)
        {
            // Reads the figure back in the measurement's newly chosen unit and saves those values.
            // Update then repaints the board.
            ProjectExplorer.SaveFigureChanges(DrawingBoard.GetFigure(e.Measurement.Name, e.Measurement.Unit));
            DrawingBoard.Update();
            RefreshChart();
        }

        private void ProjectExplorer_AppliedFixedCalibration(object sender, QMeasurementEventArgs e)
        {
            // The measurement given by the explorer is turned into a calibration on the board.
            DrawingBoard.CreateCalibration(e.Measurement);
        }

        private void ProjectExplorer_ImageDeleting(object sender, DeleteImageEventsArgs e)
        {
            // Deleting from the explorer takes the same path as the Remove button.
            RemoveImage();
        }

        private void ProjectExplorer_ImageExportingWithoutMeasurements(object sender, EventArgs e)
        {
            // Passes null as the args, which the click handler does not read.
            SaveAsBarButtonItem_ItemClick(sender, null);
        }

        private void ProjectExplorer_ImageExportingWithMeasurements(object sender, EventArgs e)
        {
            BurnedImageExportBarButtonItem_ItemClick(sender, null);
        }

        private void DrawingBoard_BoardStateChanged(object sender, BoardStateChangedEventArgs e)
        {
            // Mirrors each board state change into the status bar caption.
            DrawingBoardStateBarStaticItem.Caption = e.CurrentDrawingBoardState.ToString();
        }

        private void DrawingBoard_ZoomChanged(object sender, ZoomChangedEventArgs e)
        {
            m_SettingZoom = true;
            // Rounds to the nearest integer for the slider, so 149.6 becomes 150. m_SettingZoom
            // keeps the slider from sending the value back.
            zoomTrackerBarEditItem.EditValue = (int)Math.Round(e.Value);
            m_SettingZoom = false;
        }

        /// <summary>
        /// A figure drawn on the board becomes a measurement of the shown image; a ruler also sets
        /// the image's calibration.
        /// </summary>
        private void DrawingBoard_FigureCreated(object sender, QFigureEventArgs e)
        {
            // Figures created while loading, with no board image, or without a figure object are
            // ignored.
            if (m_LoadingImage || m_BoardImage == null || e.Figure == null)
            {
                return;
            }
            ProjectExplorer.AddMeasurement(e.Figure);
            if (e.Figure.FigureType == MeasurementType.Ruler)
            {
                StoreBoardCalibration();
            }
            // Refreshes the graph so the new measurement appears in it.
            RefreshChart();
        }

        /// <summary>
        /// The image and the toolbar take the board's calibration (a ruler drawn, an Undo, a Redo);
        /// the measurements keep their units while the image's unit stays.
        /// </summary>
        private void StoreBoardCalibration()
        {
            // Read first, because SetImageUnit raises ImageChanged, which resets the board's
            // length to the image's. A ruler giving 25 would otherwise be replaced by the image's
            // old factor before being stored.
            double length = DrawingBoard.CalibrationLenght;
            // The unit is stored only when it differs, so a ruler drawn in the image's own unit
            // changes only the length.
            if (m_BoardImage != null && DrawingBoard.CalibrationUnit != m_BoardImage.GetImageUnit())
            {
                ProjectExplorer.SetImageUnit(DrawingBoard.CalibrationUnit);
            }
            ProjectExplorer.SetImageCalibrationLength(length);
        }

        /// <summary>
        /// The measurement takes the figure's values in its own unit, the one chosen for it in the grid.
        /// </summary>
        private void DrawingBoard_FigureChanged(object sender, QFigureEventArgs e)
        {
            if (m_LoadingImage || m_BoardImage == null || e.Figure == null)
            {
                return;
            }
            // Measurements are matched to figures by name. A figure with no matching measurement
            // is saved with its own values.
            QMeasurement measurement = m_BoardImage.Measurements.FirstOrDefault(m => m.Name == e.Figure.Name);
            // When a measurement exists, the board recomputes the figure in that measurement's
            // unit. A line shown in cm stays in cm even when the image's unit is mm.
            ProjectExplorer.SaveFigureChanges(measurement == null ? e.Figure : DrawingBoard.GetFigure(e.Figure.Name, measurement.Unit));
            RefreshChart();
        }

        private void DrawingBoard_FigureDeleted(object sender, QFigureEventArgs e)
        {
            if (m_LoadingImage || m_BoardImage == null || e.Figure == null)
            {
                return;
            }
            // Removes the measurement that belongs to the deleted figure, unless an image is being
            // loaded or no image is on the board.
            ProjectExplorer.RemoveMeasurement(e.Figure);
            RefreshChart();
        }

        private void DrawingBoard_ActiveFigureChanged(object sender, QFigureEventArgs e)
        {
            // A null figure means no active figure, and the grid selection is left as it is.
            if (e.Figure != null)
            {
                ProjectExplorer.SelectMeasurement(e.Figure.Name);
            }
        }

        /// <summary>
        /// The board changed the shown image itself (rotate, crop, filter): the image of the course
        /// takes the new pixels.
        /// </summary>
        private void DrawingBoard_ImageChanged(object sender, ImageEventArgs e)
        {
            // Pixel changes raised during a load are part of that load and are not written back to
            // the course.
            if (!m_LoadingImage && m_BoardImage != null && e.ImageData != null)
            {
                ProjectExplorer.SetCurrentImage(e.ImageData);
            }
        }

        /// <summary>
        /// An image the board acquired itself (scanner, clipboard, video) joins the current course.
        /// </summary>
        private void DrawingBoard_ImageAdded(object sender, ImageEventArgs e)
        {
            // Needs a course to add to. Images reported during a load, or with no data, are
            // ignored.
            if (m_LoadingImage || ProjectExplorer.ActiveProjectItem == null || e.ImageData == null)
            {
                return;
            }
            // The board already replaced what it showed, so the image it showed keeps no changes.
            m_BoardImage = null;
            // The new image is added with the type the board reports, and ShowActiveImage then
            // loads it back onto the board with its (empty) measurements.
            ProjectExplorer.AddImage(e.ImageData, e.ImageType);
            ShowActiveImage();
        }

        private void DrawingBoard_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Opens the board's context menu at the cursor's screen position.
                DrawingBoardPopupMenu.ShowPopup(Control.MousePosition);
            }
        }

        private void DrawingBoard_StartLoadImageAndFiguresFromFile(object sender, EventArgs e)
        {
            // Begins the explorer's loading bracket for a load the board runs from a file.
            ProjectExplorer.StartImageLoading();
        }

        private void DrawingBoard_EndLoadImageAndFiguresFromFile(object sender, EventArgs e)
        {
            // Closes the loading bracket opened by the start event.
            ProjectExplorer.EndImageLoading();
        }

        #endregion

        #region Acquiring and removing images

        private void ProcessWizardButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Runs modally with this window as owner. The using block disposes the wizard when it
            // closes.
            using (ProcessWizard wizard = new ProcessWizard(this))
            {
                wizard.ShowDialog(this);
            }
        }

        private void FromMapButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The map is one of the wizard's sources; it leads on to adjusting and measuring.
            ProcessWizardButton_ItemClick(sender, e);
        }

        private void AddImageButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the file dialog in the last folder used. Cancelling gives an empty path, and
            // nothing happens.
            string path = DrawingBoard.GetFilePath(DatabaseSettings.GetLastPath(), FileType.image);
            if (string.IsNullOrEmpty(path))
            {
                return;
            }
            // Remembers the chosen folder for the next file or video dialog.
            DatabaseSettings.SetLastPath(Path.GetDirectoryName(path));
            OpenImageFile(path);
        }

        private void barButtonItem12_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Paste an image from the clipboard; the board reports it through ImageAdded.
            DrawingBoard.TryPasteFromClipboard();
        }

        private void barButtonItem7_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // An image from a video file; the board reports it through ImageAdded.
            string path = DrawingBoard.GetFilePath(DatabaseSettings.GetLastPath(), FileType.video);
            // Nothing happens when the video dialog is cancelled.
            if (!string.IsNullOrEmpty(path))
            {
                DrawingBoard.AquireFromVideo(path);
            }
        }

        private void AquireDirectBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Acquires directly from the TWAIN source.
            DrawingBoard.AcquireDirectlyFromTwainSource();
        }

        private void ScanDirectBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The scan item makes the same direct TWAIN acquisition as the acquire item.
            DrawingBoard.AcquireDirectlyFromTwainSource();
        }

        private void AcquireBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Acquires through the TWAIN source.
            DrawingBoard.AcquireFromTwainSource();
        }

        private void SelectTwainSourceBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the choice of TWAIN source used by the acquisitions above.
            DrawingBoard.SelectTwainSource();
        }

        private void barButtonItemSelectDevice_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the choice of WIA device used by barButtonItemAquireImage.
            DrawingBoard.SelectWIASource();
        }

        private void barButtonItemAquireImage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Acquires from the WIA source chosen with barButtonItemSelectDevice.
            DrawingBoard.AcquireFromWIASource();
        }

        private void RemoveImageButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RemoveImage();
        }

        private void RemoveImage()
        {
            // Does nothing when no image is active.
            if (ProjectExplorer.ActiveImage == null)
            {
                return;
            }
            // The removed image takes no changes: the explorer then reports the next image.
            m_BoardImage = null;
            // With m_BoardImage null, the SaveBoardChanges call in ActiveImageChanged finds no
            // match, so nothing is written to the removed image.
            ProjectExplorer.RemoveActiveImage();
            // Refreshes the graph without the removed image's measurements.
            RefreshChart();
        }

        #endregion

        #region View and image operations

        private void ZoomInBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DrawingBoard.ZoomIn();
        }

        private void ZoomOutBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DrawingBoard.ZoomOut();
        }

        private void FitToWindowBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DrawingBoard.FitImageToDrawingBoard();
        }

        private void EffektiveBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Runs the board's effective-size view, as the zoom buttons run its other views.
            DrawingBoard.EffectiveImageOnDrawingBoard();
        }

        private void repositoryItemZoomTrackBar2_EditValueChanged(object sender, EventArgs e)
        {
            // The sender is the editor whose value changed. A sender that is not a BaseEdit is
            // ignored.
            BaseEdit edit = sender as BaseEdit;
            if (m_SettingZoom || DrawingBoard == null || edit == null)
            {
                return;
            }
            // Zoom below 1 is raised to 1, so a slider at 0 sets zoom 1.
            DrawingBoard.SetZoom(Math.Max(1, Convert.ToDouble(edit.EditValue)));
        }

        private void LeftRotateImageBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DrawingBoard.RotateLeft();
        }

        private void RightRotateImageBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DrawingBoard.RotateRight();
        }

        private void filter1BarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DrawingBoard.EnableFilterDialog();
        }

        /// <summary>
        /// The first click lets the user draw the crop rectangle, the second crops to it.
        /// </summary>
        private void CropImageButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The first click only switches to crop mode and returns, leaving the user to draw the
            // rectangle.
            if (DrawingBoard.DrawingBoardMode != DrawingBoardMode.Crop)
            {
                DrawingBoard.SetDrawingMode(DrawingBoardMode.Crop);
                return;
            }
            // Refits only when the crop succeeded. Either way, the tool goes back to Select.
            if (DrawingBoard.CropSelection())
            {
                DrawingBoard.FitImageToDrawingBoard();
            }
            // SelectBarButtonItem is a plain button, not a check item, so SetDrawingMode always
            // applies Select here.
            SetDrawingMode(DrawingBoardMode.Select, SelectBarButtonItem);
        }

        private void barButtonItemSkew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Skews the current selection on the board.
            DrawingBoard.SkewSelection();
        }

        private void EdgeDetectionBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Runs the dark edge detection on the image.
            DrawingBoard.EdgeDetectionDark();
        }

        private void LightEdgeDetectionBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Runs the light edge detection on the image.
            DrawingBoard.EdgeDetectionLight();
        }

        /// <summary>
        /// Lets the user place the four corners of the plane to straighten.
        /// </summary>
        private void PerspectiveImageButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DrawingBoard.SetDrawingMode(DrawingBoardMode.Perspective);
        }

        /// <summary>
        /// Straightens and crops the image to the placed corners.
        /// </summary>
        private void PerspectiveCropImageButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Refits only when the perspective crop was applied, then returns to the Select tool.
            if (DrawingBoard.ApplyCrop())
            {
                DrawingBoard.FitImageToDrawingBoard();
            }
            SetDrawingMode(DrawingBoardMode.Select, SelectBarButtonItem);
        }

        private void StampButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Keeps the current mode, switches to Stamp mode with the stored colour, font and
            // text, then sets the kept mode back.
            DrawingBoardMode mode = DrawingBoard.DrawingBoardMode;
            DrawingBoard.SetDrawingMode(DrawingBoardMode.Stamp, DatabaseSettings.GetStampColor(), DatabaseSettings.GetStampFont(), DatabaseSettings.GetStampText());
            DrawingBoard.SetDrawingMode(mode);
        }

        #endregion

        #region Tools and editing

        /// <summary>
        /// Sets a tool of the board; the tool items form one radio group, so only the checked one
        /// (or a plain button) sets it.
        /// </summary>
        private void SetDrawingMode(DrawingBoardMode mode, DevExpress.XtraBars.BarItem item)
        {
            // A plain BarItem casts to null and is always applied. A check item is applied only
            // when it is checked, because unchecking one item of the group also fires
            // CheckedChanged.
            DevExpress.XtraBars.BarCheckItem checkItem = item as DevExpress.XtraBars.BarCheckItem;
            if (DrawingBoard == null || (checkItem != null && !checkItem.Checked))
            {
                return;
            }
            DrawingBoard.SetDrawingMode(mode);
            // Stores the chosen mode's name, the same form the close handler stores.
            DatabaseSettings.SetLastDrawingBoardMode(mode.ToString());
        }

        private void SelectBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetDrawingMode(DrawingBoardMode.Select, SelectBarButtonItem);
        }

        private void ZoomCheckItem_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetDrawingMode(DrawingBoardMode.ZoomSquare, ZoomCheckItem);
        }

        private void CalibrateBarButtonItem_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetDrawingMode(DrawingBoardMode.Calibrate, CalibrateBarButtonItem);
        }

        private void FreehandBarButtonItem_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // This handler tests the area item's check state and sets ClosedPolyLine.
            SetDrawingMode(DrawingBoardMode.ClosedPolyLine, AreaMeasurementBarButtonItem);
        }

        private void LineMeasurementBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetDrawingMode(DrawingBoardMode.Line, LineMeasurementBarCheckItem);
        }

        private void AngleMeasurementCheckItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetDrawingMode(DrawingBoardMode.Angle, AngleMeasurementCheckItem);
        }

        private void barCheckItem1_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetDrawingMode(DrawingBoardMode.Circle, CircleMeasurementCheckItem);
        }

        private void barCheckItem2_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetDrawingMode(DrawingBoardMode.Rectangle, RectangleMeasurementCheckItem);
        }

        private void MagicWandBarButtonItem_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetDrawingMode(DrawingBoardMode.MagicWand, MagicWandBarButtonItem);
        }

        private void EditPolyLineCheckItem_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetDrawingMode(DrawingBoardMode.EditPolyLine, EditPolyLineCheckItem);
        }

        private void CopyButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Copies from the board to the clipboard.
            DrawingBoard.CopyToClipboard();
        }

        private void PasteButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DrawingBoard.TryPasteFromClipboard();
        }

        private void SelectAllBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Selects every figure on the board.
            DrawingBoard.SelectAllFigures();
        }

        private void DeleteBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Removes the figures selected on the board.
            DrawingBoard.ClearSelectedVector();
        }

        private void ClearImageBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Clears the image on the board.
            DrawingBoard.ClearImage();
        }

        private void UndoBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DrawingBoard.Undo();
            // An undo can change the calibration, so StoreBoardCalibration copies the board's unit
            // and length back to the image.
            StoreBoardCalibration();
        }

        private void RedoBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DrawingBoard.Redo();
            // As with Undo, the redone calibration is copied to the image.
            StoreBoardCalibration();
        }

        private void lineColorBarEditItem_EditValueChanged(object sender, EventArgs e)
        {
            // The type test rejects null and anything that is not a Color.
            if (!m_FillingBarItems && lineColorBarEditItem.EditValue is Color)
            {
                DrawingBoard.ChangeLineColor((Color)lineColorBarEditItem.EditValue);
            }
        }

        private void lineThinknessBarEditItem_EditValueChanged(object sender, EventArgs e)
        {
            if (!m_FillingBarItems && lineThinknessBarEditItem.EditValue != null)
            {
                // Applied to the board only. Unlike ThicknessBarEditItem, nothing is stored in
                // DatabaseSettings.
                DrawingBoard.ChangeLineThikness(Convert.ToInt32(lineThinknessBarEditItem.EditValue));
            }
        }

        #endregion

        #region Calibration

        /// <summary>
        /// A typed length goes to the board, the stored default and the image. ShowCalibrationOf
        /// sets this item under m_FillingBarItems, so loading an image does not overwrite the
        /// stored default.
        /// </summary>
        private void CalibrationLenghtValuebarEditItem_EditValueChanged(object sender, EventArgs e)
        {
            if (m_FillingBarItems || CalibrationLenghtValuebarEditItem.EditValue == null)
            {
                return;
            }
            double length = Convert.ToDouble(CalibrationLenghtValuebarEditItem.EditValue);
            DrawingBoard.CalibrationLenght = length;
            DatabaseSettings.SetCalibrationLenght(length);
            ProjectExplorer.SetImageCalibrationLength(length);
        }

        private void UnitBarEditItem_EditValueChanged(object sender, EventArgs e)
        {
            if (m_FillingBarItems || UnitBarEditItem.EditValue == null)
            {
                return;
            }
            // The combo value is the Unit code set up in FillBarItems, where the first unit name
            // is 1.
            int code = Convert.ToInt32(UnitBarEditItem.EditValue);
            DrawingBoard.CalibrationUnit = (Unit)code;
            DatabaseSettings.SetUnit(code);
            // Setting the image unit raises ImageChanged, which sets the board from the image
            // again and refreshes the bar.
            ProjectExplorer.SetImageUnit((Unit)code);
        }

        private void ManualCalibrationBarCheckItem_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!m_FillingBarItems)
            {
                // Only stored. FillBarItems reads it back at the next load.
                DatabaseSettings.SetManualCalibration(ManualCalibrationBarCheckItem.Checked);
            }
        }

        private void AutoCalibrationBarCheckItem_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!m_FillingBarItems)
            {
                // Only stored, read back by FillBarItems.
                DatabaseSettings.SetAutoCalibration(AutoCalibrationBarCheckItem.Checked);
            }
        }

        private void DefaultCalibrationValueBarEditItem_EditValueChanged(object sender, EventArgs e)
        {
            if (!m_FillingBarItems && DefaultCalibrationValueBarEditItem.EditValue != null)
            {
                // Stored as a decimal. FillBarItems shows it again at the next load.
                DatabaseSettings.SetAutoCalibrationValue(Convert.ToDecimal(DefaultCalibrationValueBarEditItem.EditValue));
            }
        }

        private void FixedCalibrationBarCheckItem_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!m_FillingBarItems)
            {
                DatabaseSettings.SetFixedCalibration(FixedCalibrationBarCheckItem.Checked);
                // Stored, and also handed to the explorer at once.
                ProjectExplorer.FixedCalibration = FixedCalibrationBarCheckItem.Checked;
            }
        }

        private void CalibrationLevelEditItem_EditValueChanged(object sender, EventArgs e)
        {
            // Only ProjectExplorerLevel values are accepted, so any other edit value is ignored.
            if (m_FillingBarItems || !(CalibrationLevelEditItem.EditValue is ProjectExplorerLevel))
            {
                return;
            }
            ProjectExplorerLevel level = (ProjectExplorerLevel)CalibrationLevelEditItem.EditValue;
            // Stored as the level's integer value, then applied to the explorer.
            DatabaseSettings.SetCalibrationLevel((int)level);
            ProjectExplorer.CalibrationLevel = level;
        }

        private void UseSequenceUnitBarEditItem_EditValueChanged(object sender, EventArgs e)
        {
            if (!m_FillingBarItems && UseSequenceUnitBarEditItem.EditValue is bool)
            {
                // Applies only when the edit value is a bool.
                ProjectExplorer.SetUseSequenceCalibrationProperties((bool)UseSequenceUnitBarEditItem.EditValue);
            }
        }

        private void repositoryItemCheckEdit4_EditValueChanged(object sender, EventArgs e)
        {
            // The check box in the bar commits its value at once rather than on leaving it.
            CheckEdit edit = sender as CheckEdit;
            // Ignored while bar items are being filled, or when the sender is not a CheckEdit.
            if (!m_FillingBarItems && edit != null)
            {
                ProjectExplorer.SetUseSequenceCalibrationProperties(edit.Checked);
            }
        }

        #endregion

        #region Settings

        private void MaxSizeEditItem_EditValueChanged(object sender, EventArgs e)
        {
            if (!m_FillingBarItems && MaxSizeEditItem.EditValue != null)
            {
                // Convert.ToInt32 rounds a fractional value to the nearest integer, with halves
                // going to the even one, so 2.5 gives 2.
                int size = Convert.ToInt32(MaxSizeEditItem.EditValue);
                DatabaseSettings.SetMaxSize(size);
                DrawingBoard.MaxSize = size;
            }
        }

        private void FileAssociationButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (FileAssociationForm form = new FileAssociationForm())
            {
                // Modal, owned by this window, and disposed on close.
                form.ShowDialog(this);
            }
        }

        private void ShowResultBoxesBarCheckItem_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!m_FillingBarItems)
            {
                // Stored, then applied, so the board shows or hides its result boxes at once.
                DatabaseSettings.SetShowResultBoxes(ShowResultBoxesBarCheckItem.Checked);
                DrawingBoard.ResultBoxVisible = ShowResultBoxesBarCheckItem.Checked;
            }
        }

        private void ToleranceBarEditItem_EditValueChanged(object sender, EventArgs e)
        {
            if (!m_FillingBarItems && ToleranceBarEditItem.EditValue != null)
            {
                // Rounded as in MaxSizeEditItem, then stored and applied to the board.
                int tolerance = Convert.ToInt32(ToleranceBarEditItem.EditValue);
                DatabaseSettings.SetTolerance(tolerance);
                DrawingBoard.Tolerance = tolerance;
            }
        }

        private void MaxPointsBarEditItem_EditValueChanged(object sender, EventArgs e)
        {
            if (!m_FillingBarItems && MaxPointsBarEditItem.EditValue != null)
            {
                // Rounded to an integer, stored, and applied to the board.
                int maxPoints = Convert.ToInt32(MaxPointsBarEditItem.EditValue);
                DatabaseSettings.SetMaxPoints(maxPoints);
                DrawingBoard.MaxPoints = maxPoints;
            }
        }

        /// <summary>
        /// Stores the chosen language and switches the culture of the texts built from now on;
        /// the menus take it at the next start.
        /// </summary>
        private void LanguageSelectionBarEditItem_EditValueChanged(object sender, EventArgs e)
        {
            // Anything that is not a string becomes null and is ignored, as is an empty string.
            string language = LanguageSelectionBarEditItem.EditValue as string;
            if (m_FillingBarItems || string.IsNullOrEmpty(language))
            {
                return;
            }
            DatabaseSettings.SetLanguage(language);
            // Only the current thread's UI culture changes. The helper maps the stored language
            // value to the two-letter code CultureInfo takes.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(QuantifyWindowHelper.GetLanguageTwoLetters(language));
        }

        private void ViewDecimalsBarEditItem_EditValueChanged(object sender, EventArgs e)
        {
            if (m_FillingBarItems || ViewDecimalsBarEditItem.EditValue == null)
            {
                return;
            }
            int decimals = Convert.ToInt32(ViewDecimalsBarEditItem.EditValue);
            // Stored as text, the form Int32.Parse reads back in FillBarItems and
            // ApplySettingsToBoard.
            DatabaseSettings.SetDecimalFormatString(decimals.ToString());
            DrawingBoard.SetNumberOfViewDecimals(decimals);
        }

        private void ThicknessBarEditItem_EditValueChanged(object sender, EventArgs e)
        {
            if (!m_FillingBarItems && ThicknessBarEditItem.EditValue != null)
            {
                // Stored and applied as the drawing width.
                int thickness = Convert.ToInt32(ThicknessBarEditItem.EditValue);
                DatabaseSettings.SetDrawingLineThickness(thickness);
                DrawingBoard.SetDrawingWidth(thickness);
            }
        }

        private void ColorBarEditItem_EditValueChanged(object sender, EventArgs e)
        {
            if (!m_FillingBarItems && ColorBarEditItem.EditValue is Color)
            {
                // Stored, then applied as the drawing colour.
                DatabaseSettings.SetDrawingLineColour((Color)ColorBarEditItem.EditValue);
                DrawingBoard.SetDrawingColor((Color)ColorBarEditItem.EditValue);
            }
        }

        /// <summary>
        /// Puts the settings back to the values a new user starts with; each item stores its own.
        /// </summary>
        private void resetbarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // These assignments run with m_FillingBarItems false, so each item's change handler
            // also applies its value to the board.
            MaxSizeEditItem.EditValue = 5;
            ToleranceBarEditItem.EditValue = 15;
            MaxPointsBarEditItem.EditValue = 15;
            ViewDecimalsBarEditItem.EditValue = 2;
            // The thickness combo holds the enum's integer, so Medium is set as an int.
            ThicknessBarEditItem.EditValue = (int)Thickness.Medium;
            ColorBarEditItem.EditValue = Color.Black;
            ShowResultBoxesBarCheckItem.Checked = true;
        }

        private void AboutBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Shows the application name with the assembly's version.
            XtraMessageBox.Show(LanguageStrings.ApplicationName + " " + GetType().Assembly.GetName().Version, LanguageStrings.About, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #region Export, reports and printing

        /// <summary>
        /// Returns the chosen path, or null when the dialog is cancelled. The dialog is disposed
        /// either way.
        /// </summary>
        private static string AskSavePath(string filter, string fileName)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = filter;
                dialog.FileName = fileName;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }

        private void SaveAsBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            QImage image = ProjectExplorer.ActiveImage;
            if (image == null)
            {
                return;
            }
            // The filter is built from the image type, so a type of ".jpg" gives "*.jpg|*.jpg".
            // The suggested name is the file name from the image's path.
            string path = AskSavePath("*" + image.ImageType + "|*" + image.ImageType, Path.GetFileName(image.ImagePath));
            if (path != null)
            {
                // Writes the stored bytes as they are, without the figures.
                File.WriteAllBytes(path, image.Data);
            }
        }

        /// <summary>
        /// Exports the image with its figures and result boxes drawn on it, and keeps that image in
        /// the course for the reports.
        /// </summary>
        private void BurnedImageExportBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (ProjectExplorer.ActiveImage == null)
            {
                return;
            }
            string path = AskSavePath("*.png|*.png", "image.png");
            if (path != null)
            {
                // Renders the board with its results as PNG. The same bytes go to the file and to
                // the course.
                byte[] image = DrawingBoard.GetImageWithResults(RenviTra.IEvolution.IEFileFormats.Png);
                File.WriteAllBytes(path, image);
                ProjectExplorer.SetImageWithResults(image);
            }
        }

        private void ExcelExportBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string path = AskSavePath("*.xls|*.xls", "measurements.xls");
            if (path != null)
            {
                // Passes the chosen path to the explorer's Excel export.
                ProjectExplorer.ExportMeasurementsToExcel(path);
            }
        }

        private void WorspaceExportToCsvButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AskAndExportToCsv(ProjectExplorerLevel.Workspace);
        }

        private void ProjectExportToCsvButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AskAndExportToCsv(ProjectExplorerLevel.Object);
        }

        private void SequenceExportToCsvButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AskAndExportToCsv(ProjectExplorerLevel.Course);
        }

        private void AskAndExportToCsv(ProjectExplorerLevel level)
        {
            // The suggested file name is the level's name, such as "Course.csv".
            string path = AskSavePath("*.csv|*.csv", level + ".csv");
            if (path != null)
            {
                ExportToCsv(level, path);
            }
        }

        /// <summary>
        /// Writes the measurements of the current workspace, object or course to a CSV file.
        /// </summary>
        internal void ExportToCsv(ProjectExplorerLevel level, string path)
        {
            // Course, and any value other than Workspace and Object, falls to the sequence export.
            switch (level)
            {
                case ProjectExplorerLevel.Workspace:
                    ProjectExplorer.ExportWorkspaceToCsv(path);
                    break;
                case ProjectExplorerLevel.Object:
                    ProjectExplorer.ExportProjectToCsv(path);
                    break;
                default:
                    ProjectExplorer.ExportSequenceToCsv(path);
                    break;
            }
        }

        private void WorkspaceReportBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowReport(ProjectExplorerLevel.Workspace, false);
        }

        private void EditWorkspaceReportButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowReport(ProjectExplorerLevel.Workspace, true);
        }

        private void ProjectReportBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowReport(ProjectExplorerLevel.Object, false);
        }

        private void EditProjectReportButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowReport(ProjectExplorerLevel.Object, true);
        }

        private void SequenceReportBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowReport(ProjectExplorerLevel.Course, false);
        }

        private void EditSequenceReportButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowReport(ProjectExplorerLevel.Course, true);
        }

        /// <summary>
        /// Fills the report of the current workspace, object or course from the database and shows
        /// its preview, or its layout to edit.
        /// </summary>
        private void ShowReport(ProjectExplorerLevel level, bool edit)
        {
            // Saves first, so the report prints the board's latest burned-in image.
            SaveBoardChanges(m_BoardImage);
            XtraReport report;
            switch (level)
            {
                case ProjectExplorerLevel.Workspace:
                    WorkspaceReport workspaceReport = new WorkspaceReport();
                    // Each report is filled from the active item of its level. UpdateStateBar
                    // enables a level's report items only when that level has an active item.
                    ReportDataBuilder.Fill(workspaceReport, ProjectExplorer.ActiveWorkspace);
                    report = workspaceReport;
                    break;
                case ProjectExplorerLevel.Object:
                    ProjectReport projectReport = new ProjectReport();
                    ReportDataBuilder.Fill(projectReport, ProjectExplorer.ActiveProject);
                    report = projectReport;
                    break;
                default:
                    SequenceReport sequenceReport = new SequenceReport();
                    ReportDataBuilder.Fill(sequenceReport, ProjectExplorer.ActiveProjectItem);
                    report = sequenceReport;
                    break;
            }
            if (edit)
            {
                // Edit opens the layout designer, and otherwise the print preview is shown.
                report.ShowDesigner();
            }
            else
            {
                report.ShowPreview();
            }
        }

        private void PrintBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Prints from the board.
            DrawingBoard.Print();
        }

        private void PrintResultsBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Prints the results through the explorer.
            ProjectExplorer.PrintResults();
        }

        private void PrintGraphButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Rebinds the data before the chart is captured, so the printout matches the current
            // measurements.
            RefreshChart();
            // Width and height are kept at 1 or more because Bitmap throws ArgumentException for a
            // zero size. A collapsed graph panel of width 0 gives a 1-pixel-wide bitmap.
            using (Bitmap graph = new Bitmap(Math.Max(1, chartControl1.Width), Math.Max(1, chartControl1.Height)))
            {
                chartControl1.DrawToBitmap(graph, new Rectangle(Point.Empty, graph.Size));
                // Shows the captured bitmap in a modal preview. The bitmap is disposed when the
                // preview closes.
                DevExpress.XtraPrinting.PrintPreview.ShowDialog(graph, this);
            }
        }

        /// <summary>
        /// Formats each point label with "F" followed by the decimals setting, so 2 gives "F2" and
        /// 3.14159 shows as 3.14.
        /// </summary>
        private void chartControl1_CustomDrawSeriesPoint(object sender, DevExpress.XtraCharts.CustomDrawSeriesPointEventArgs e)
        {
            // Point labels show the value with the chosen number of decimals.
            e.LabelText = e.SeriesPoint.Values[0].ToString("F" + ViewDecimalsBarEditItem.EditValue);
        }

        #endregion

        #region Direct video

        private void barButtonItem11_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Switches the board between the still image and the camera picture with its strip.
            m_VideoMode = !m_VideoMode;
            // The board switches first. The strip panel is then shown or hidden to match.
            DrawingBoard.SetVideoMode(m_VideoMode);
            DirectVideoManager.Visible = m_VideoMode;
            if (m_VideoMode)
            {
                // Starts the live picture when entering video mode.
                DrawingBoard.StartVideoShow();
            }
            else
            {
                // Stops polling when leaving video mode, so no tick reads a position from a board
                // that has stopped its show.
                timer1.Stop();
                DrawingBoard.StopVideoShow();
            }
        }

        private void StartVideoRecord()
        {
            DrawingBoard.StartVideoRecord();
            // Marks a recording as running, so the next StopVideo ends it instead of pausing.
            m_IsRecordStarted = true;
        }

        private void StopVideo()
        {
            // The timer stops in both cases, so the sliders stay where they are.
            timer1.Stop();
            if (m_IsRecordStarted)
            {
                m_IsRecordStarted = false;
                DrawingBoard.StopVideoRecord();
                // Refreshes the sliders once, to show the position the board reports after the
                // recording ends.
                timer1_Tick(this, EventArgs.Empty);
            }
            else
            {
                // With no recording running, Stop only pauses playback.
                DrawingBoard.PauseVideo();
            }
        }

        private void PlayVideo()
        {
            // The board gives -1 at the end or with nothing loaded, so playback rewinds to 0 and
            // starts again from the beginning.
            if (DrawingBoard.GetVideoPosition() == -1)
            {
                DrawingBoard.SetVideoPosition(0);
            }
            DrawingBoard.PlayVideo();
            // Starts polling, so the sliders follow playback.
            timer1.Start();
        }

        /// <summary>
        /// Steps through the recording by a hundredth of its length (positions run 0..1000; -1 is
        /// the end).
        /// </summary>
        private void MoveVideo(int step)
        {
            int position = DrawingBoard.GetVideoPosition();
            // A position of -1 counts as 1000, and the result is clamped to 0..1000. From -1, a
            // step of -10 gives 990; from 5 it gives 0; from 995, a step of +10 gives 1000.
            SetVideoPosition(Math.Max(0, Math.Min(1000, (position == -1 ? 1000 : position) + step)));
        }

        private void SetVideoPosition(int position)
        {
            // Ignored while timer1_Tick is moving the sliders, so a reported position is not
            // sought again.
            if (m_SettingVideoPosition)
            {
                return;
            }
            DrawingBoard.SetVideoPosition(position);
            // Refreshes both sliders right after seeking, without waiting for the next tick.
            timer1_Tick(this, EventArgs.Empty);
        }

        private void recDirectVideoButton_Click(object sender, EventArgs e)
        {
            StartVideoRecord();
        }

        private void stopDirectVideoButton_Click(object sender, EventArgs e)
        {
            StopVideo();
        }

        private void playDirectVideoButton_Click(object sender, EventArgs e)
        {
            PlayVideo();
        }

        private void backDirectVideoButton_Click(object sender, EventArgs e)
        {
            // Ten positions is a hundredth of the 0..1000 range.
            MoveVideo(-10);
        }

        private void forwardDirectVideoButton_Click(object sender, EventArgs e)
        {
            // Ten positions forward, clamped at 1000.
            MoveVideo(10);
        }

        private void hScrollBar1_Scroll_1(object sender, ScrollEventArgs e)
        {
            // The strip scrollbar's value is already in board positions, so it is passed on
            // unchanged.
            SetVideoPosition(e.NewValue);
        }

        private void recBarItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            StartVideoRecord();
        }

        private void stopBarItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            StopVideo();
        }

        private void playBarItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PlayVideo();
        }

        private void backBarItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MoveVideo(-10);
        }

        private void forwardBarItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MoveVideo(10);
        }

        private void hScrollBar2_EditValueChanged(object sender, EventArgs e)
        {
            if (hScrollBar2.EditValue != null)
            {
                // Converts back from the toolbar range. 136 with a Maximum of 300 gives
                // 136*1000/300 = 453 after integer division.
                SetVideoPosition(Convert.ToInt32(hScrollBar2.EditValue) * 1000 / repositoryItemTrackBar1.Maximum);
            }
        }

        #endregion

        #region Designer fields

        internal DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        internal DevExpress.XtraEditors.SimpleButton recDirectVideoButton;
        internal DevExpress.XtraEditors.SimpleButton backDirectVideoButton;
        internal DevExpress.XtraEditors.SimpleButton forwardDirectVideoButton;
        internal DevExpress.XtraEditors.SimpleButton stopDirectVideoButton;
        internal DevExpress.XtraEditors.SimpleButton playDirectVideoButton;
        /// <summary>
        /// The strip scrollbar, holding board positions 0..1000.
        /// </summary>
        internal DevExpress.XtraEditors.HScrollBar hScrollBar1;
        internal DevExpress.XtraBars.BarAndDockingController barAndDockingController;
        internal DevExpress.XtraBars.Docking.DockManager dockManager;
        internal System.Windows.Forms.ImageList imageList;
        internal DevExpress.XtraBars.Docking.DockPanel ExplorerDockPanel;
        /// <summary>
        /// Hosts the explorer's control, added at load.
        /// </summary>
        internal DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        internal DevExpress.XtraBars.Docking.DockPanel panelContainer1;
        internal DevExpress.XtraBars.Docking.DockPanel DrawingBoardDockPanel;
        /// <summary>
        /// Hosts the drawing board control created at load.
        /// </summary>
        internal DevExpress.XtraBars.Docking.ControlContainer controlContainer1;
        /// <summary>
        /// The video strip panel, hidden until video mode is switched on.
        /// </summary>
        internal System.Windows.Forms.Panel DirectVideoManager;
        internal DevExpress.XtraBars.Docking.DockPanel GraphDockPanel;
        internal DevExpress.XtraBars.Docking.ControlContainer controlContainer3;
        /// <summary>
        /// The graph, bound to the explorer's data by RefreshChart.
        /// </summary>
        internal DevExpress.XtraCharts.ChartControl chartControl1;
        internal DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel;
        internal DevExpress.XtraBars.Bar bar1;
        internal DevExpress.XtraBars.Ribbon.ApplicationMenu applicationMenu;
        internal DevExpress.XtraBars.BarManager barManager;
        internal DevExpress.XtraBars.Bar CalibrationToolBar;
        internal DevExpress.XtraBars.BarCheckItem CalibrateBarButtonItem;
        /// <summary>
        /// Shows the board image's calibration factor and, when edited, sets the board, the stored
        /// default and the image.
        /// </summary>
        public DevExpress.XtraBars.BarEditItem CalibrationLenghtValuebarEditItem;
        internal DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit CalibrationlenghtRepositoryItemSpinEdit;
        /// <summary>
        /// Shows the board image's unit code and, when edited, sets the board, the stored unit and
        /// the image.
        /// </summary>
        public DevExpress.XtraBars.BarEditItem UnitBarEditItem;
        internal DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox UnitItemComboBox;
        internal DevExpress.XtraBars.BarButtonItem barButtonItem2;
        internal DevExpress.XtraBars.Bar ViewBar;
        internal DevExpress.XtraBars.BarButtonItem ZoomInBarButtonItem;
        internal DevExpress.XtraBars.BarButtonItem ZoomOutBarButtonItem;
        internal DevExpress.XtraBars.BarCheckItem ZoomCheckItem;
        internal DevExpress.XtraBars.BarButtonItem FitToWindowBarButtonItem;
        internal DevExpress.XtraBars.BarButtonItem EffektiveBarButtonItem;
        internal DevExpress.XtraBars.BarButtonItem LeftRotateImageBarButtonItem;
        internal DevExpress.XtraBars.BarButtonItem RightRotateImageBarButtonItem;
        internal DevExpress.XtraBars.BarButtonItem filter1BarButtonItem;
        internal DevExpress.XtraBars.BarButtonItem CropImageButtonItem;
        internal DevExpress.XtraBars.BarButtonItem barButtonItemSkew;
        internal DevExpress.XtraBars.BarSubItem EdgeDetectionBarSubItem;
        internal DevExpress.XtraBars.BarButtonItem EdgeDetectionDarkBarButtonItem;
        internal DevExpress.XtraBars.BarButtonItem EdgeDetectionLightBarButtonItem;
        internal DevExpress.XtraBars.BarButtonItem PerspectiveImageButtonItem;
        internal DevExpress.XtraBars.BarButtonItem PerspectiveCropImageButtonItem;
        internal DevExpress.XtraBars.Bar DrawingToolBar;
        internal DevExpress.XtraBars.BarButtonItem SelectBarButtonItem;
        internal DevExpress.XtraBars.BarCheckItem AreaMeasurementBarButtonItem;
        internal DevExpress.XtraBars.BarCheckItem LineMeasurementBarCheckItem;
        internal DevExpress.XtraBars.BarCheckItem AngleMeasurementCheckItem;
        internal DevExpress.XtraBars.BarCheckItem CircleMeasurementCheckItem;
        internal DevExpress.XtraBars.BarCheckItem RectangleMeasurementCheckItem;
        internal DevExpress.XtraBars.BarCheckItem MagicWandBarButtonItem;
        internal DevExpress.XtraBars.Bar MainBar;
        internal DevExpress.XtraBars.BarSubItem ImageBarSubItem;
        internal DevExpress.XtraBars.BarButtonItem ProcessWizardButton;
        internal DevExpress.XtraBars.BarButtonItem AddImageButton;
        internal DevExpress.XtraBars.BarButtonItem FromMapButton;
        internal DevExpress.XtraBars.BarSubItem ScanBarSubItem;
        internal DevExpress.XtraBars.BarSubItem throughTwainBarSubItem;
        internal DevExpress.XtraBars.BarButtonItem AquireDirectBarButtonItem;
        internal DevExpress.XtraBars.BarButtonItem AcquireBarButtonItem;
        internal DevExpress.XtraBars.BarButtonItem SelectTwainSourceBarButtonItem;
        internal DevExpress.XtraBars.BarSubItem throughWIABarSubItem;
        internal DevExpress.XtraBars.BarButtonItem SelectDeviceBarButtonItem;
        internal DevExpress.XtraBars.BarButtonItem AquireImageBarButtonItem;
        internal DevExpress.XtraBars.BarButtonItem RemoveImageButton;
        internal DevExpress.XtraBars.BarSubItem ExportImageBarSubItem;
        internal DevExpress.XtraBars.BarButtonItem SaveAsBarButtonItem;
        internal DevExpress.XtraBars.BarButtonItem BurnedImageExportBarButtonItem;
        internal DevExpress.XtraBars.BarSubItem DataBarSubItem;
        internal DevExpress.XtraBars.BarSubItem ExportSubItem;
        internal DevExpress.XtraBars.BarButtonItem ExcelExportBarButtonItem;
        internal DevExpress.XtraBars.BarSubItem CsvExportSubItem;
        internal DevExpress.XtraBars.BarButtonItem WorspaceExportToCsvButton;
        internal DevExpress.XtraBars.BarButtonItem ProjectExportToCsvButton;
        internal DevExpress.XtraBars.BarButtonItem SequenceExportToCsvButton;
        internal DevExpress.XtraBars.BarSubItem ReportBarSubItem;
        internal DevExpress.XtraBars.BarSubItem WorkspaceReportSubItem;
        internal DevExpress.XtraBars.BarButtonItem WorkspaceReportBarButtonItem;
        internal DevExpress.XtraBars.BarButtonItem EditWorkspaceReportButton;
        internal DevExpress.XtraBars.BarSubItem ProjectReportSubItem;
        internal DevExpress.XtraBars.BarButtonItem ProjectReportBarButtonItem;
        internal DevExpress.XtraBars.BarButtonItem EditProjectReportButton;
        internal DevExpress.XtraBars.BarSubItem SequenceReportSubItem;
        internal DevExpress.XtraBars.BarButtonItem SequenceReportBarButtonItem;
        internal DevExpress.XtraBars.BarButtonItem EditSequenceReportButton;
        internal DevExpress.XtraBars.BarSubItem PrintBarSubItem;
        internal DevExpress.XtraBars.BarButtonItem PrintImageBarButtonItem;
        internal DevExpress.XtraBars.BarButtonItem PrintResultsBarButtonItem;
        internal DevExpress.XtraBars.BarButtonItem PrintGraphButton;
        internal DevExpress.XtraBars.BarSubItem EditBarSubItem;
        internal DevExpress.XtraBars.BarButtonItem CopyButtonItem;
        internal DevExpress.XtraBars.BarButtonItem PasteButtonItem;
        internal DevExpress.XtraBars.BarCheckItem EditPolyLineCheckItem;
        internal DevExpress.XtraBars.BarButtonItem SelectAllBarButtonItem;
        internal DevExpress.XtraBars.BarButtonItem DeleteBarButtonItem;
        internal DevExpress.XtraBars.BarButtonItem ClearImageBarButtonItem;
        internal DevExpress.XtraBars.BarButtonItem UndoBarButtonItem;
        internal DevExpress.XtraBars.BarButtonItem RedoBarButtonItem;
        internal DevExpress.XtraBars.BarSubItem DrawingBarSubItem;
        internal DevExpress.XtraBars.BarSubItem ScaleBarSubItem;
        internal DevExpress.XtraBars.BarSubItem SettingsBarSubItem;
        internal DevExpress.XtraBars.BarEditItem MaxSizeEditItem;
        internal DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit MaxSizeItemSpinEdit;
        internal DevExpress.XtraBars.BarButtonItem FileAssociationButton;
        public DevExpress.XtraBars.BarCheckItem ShowResultBoxesBarCheckItem;
        internal DevExpress.XtraBars.BarButtonItem StampButtonItem;
        internal DevExpress.XtraBars.BarCheckItem ManualCalibrationBarCheckItem;
        public DevExpress.XtraBars.BarCheckItem AutoCalibrationBarCheckItem;
        internal DevExpress.XtraBars.BarEditItem DefaultCalibrationValueBarEditItem;
        internal DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        public DevExpress.XtraBars.BarCheckItem FixedCalibrationBarCheckItem;
        internal DevExpress.XtraBars.BarEditItem CalibrationLevelEditItem;
        internal DevExpress.XtraEditors.Repository.RepositoryItemComboBox CalibrationLevelComboBox;
        public DevExpress.XtraBars.BarEditItem ToleranceBarEditItem;
        internal DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        public DevExpress.XtraBars.BarEditItem MaxPointsBarEditItem;
        internal DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit2;
        internal DevExpress.XtraBars.BarEditItem LanguageSelectionBarEditItem;
        internal DevExpress.XtraEditors.Repository.RepositoryItemComboBox LanguageRepositoryItemComboBox;
        internal DevExpress.XtraBars.BarEditItem ViewDecimalsBarEditItem;
        internal DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit3;
        internal DevExpress.XtraBars.BarEditItem ThicknessBarEditItem;
        internal DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ThicknessRepositoryItemComboBox;
        internal DevExpress.XtraBars.BarEditItem ColorBarEditItem;
        internal DevExpress.XtraEditors.Repository.RepositoryItemColorEdit repositoryItemColorEdit2;
        internal DevExpress.XtraBars.BarButtonItem resetbarButtonItem;
        internal DevExpress.XtraBars.BarButtonItem AboutBarButtonItem;
        internal DevExpress.XtraBars.Bar StatusBar;
        internal DevExpress.XtraBars.BarStaticItem DrawingBoardStateBarStaticItem;
        /// <summary>
        /// Moved from code by DrawingBoard_ZoomChanged under m_SettingZoom.
        /// </summary>
        internal DevExpress.XtraBars.BarEditItem zoomTrackerBarEditItem;
        internal DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar repositoryItemZoomTrackBar2;
        internal DevExpress.XtraBars.BarStaticItem Fullname;
        internal DevExpress.XtraBars.Bar CommonBar;
        internal DevExpress.XtraBars.Bar EditBar;
        internal DevExpress.XtraBars.Bar bar2;
        internal DevExpress.XtraBars.BarButtonItem barButtonItem12;
        internal DevExpress.XtraBars.Bar bar3;
        internal DevExpress.XtraBars.Bar bar4;
        internal DevExpress.XtraBars.BarButtonItem barButtonItem11;
        internal DevExpress.XtraBars.BarButtonItem backBarItem;
        internal DevExpress.XtraBars.BarButtonItem recBarItem;
        internal DevExpress.XtraBars.BarButtonItem stopBarItem;
        internal DevExpress.XtraBars.BarButtonItem playBarItem;
        internal DevExpress.XtraBars.BarButtonItem forwardBarItem;
        /// <summary>
        /// The toolbar video slider. Its values are scaled against repositoryItemTrackBar1.Maximum.
        /// </summary>
        internal DevExpress.XtraBars.BarEditItem hScrollBar2;
        /// <summary>
        /// Its Maximum sets the toolbar slider's range used to convert between the slider and board
        /// positions.
        /// </summary>
        internal DevExpress.XtraEditors.Repository.RepositoryItemTrackBar repositoryItemTrackBar1;
        internal DevExpress.XtraBars.Bar PropertiesBar;
        internal DevExpress.XtraBars.BarEditItem lineColorBarEditItem;
        internal DevExpress.XtraEditors.Repository.RepositoryItemColorEdit repositoryItemColorEdit3;
        internal DevExpress.XtraBars.BarEditItem lineThinknessBarEditItem;
        internal DevExpress.XtraBars.Bar Automate;
        internal DevExpress.XtraBars.BarButtonItem playBarButtonItem;
        internal DevExpress.XtraBars.BarButtonItem stopBarButtonItem;
        internal DevExpress.XtraBars.BarButtonItem recordBarButtonItem;
        internal DevExpress.XtraBars.BarDockControl barDockControlTop;
        internal DevExpress.XtraBars.BarDockControl barDockControlBottom;
        internal DevExpress.XtraBars.BarDockControl barDockControlLeft;
        internal DevExpress.XtraBars.BarDockControl barDockControlRight;
        internal DevExpress.Utils.ImageCollection imageCollection1;
        internal DevExpress.XtraBars.BarSubItem FileSubItem;
        internal DevExpress.XtraBars.BarButtonItem SelectScannerItem;
        internal DevExpress.XtraBars.BarSubItem ViewBarSubItem;
        internal DevExpress.XtraBars.BarSubItem MeasureBarSubItem;
        internal DevExpress.XtraBars.BarStaticItem MeasurementTypebarStaticItem;
        internal DevExpress.XtraBars.BarStaticItem MeasurementResultStaticItem;
        internal DevExpress.XtraBars.BarStaticItem ApplicationStatusStaticText;
        internal DevExpress.XtraBars.BarSubItem FileBarSubItem;
        internal DevExpress.XtraBars.BarButtonItem SelectScannerBarButtonItem;
        internal DevExpress.XtraBars.BarButtonItem ScanDirectBarButtonItem;
        internal DevExpress.XtraBars.BarButtonItem PrintResultBarButtonItem;
        internal DevExpress.XtraBars.BarButtonItem SettingsBarButtonItem;
        internal DevExpress.XtraBars.BarButtonItem WordExportBarButtonItem;
        internal DevExpress.XtraBars.BarButtonItem HtmlExportbarButtonItem;
        internal DevExpress.XtraBars.BarButtonItem PDFExportBarButtonItem;
        internal DevExpress.XtraBars.BarButtonItem RTFExportbarButtonItem;
        internal DevExpress.XtraBars.BarEditItem UseSequenceUnitBarEditItem;
        internal DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
        internal DevExpress.XtraBars.BarSubItem AquireBarSubItem;
        internal DevExpress.XtraBars.BarButtonItem barButtonItem1;
        internal DevExpress.XtraBars.BarStaticItem barStaticItem1;
        internal DevExpress.XtraBars.BarSubItem barSubItem1;
        internal DevExpress.XtraBars.BarButtonItem barButtonItem3;
        internal DevExpress.XtraBars.BarButtonItem barButtonItem4;
        internal DevExpress.XtraBars.BarButtonItem barButtonItem6;
        internal DevExpress.XtraBars.BarButtonItem barButtonItem7;
        internal DevExpress.XtraBars.BarButtonItem barButtonItem8;
        internal DevExpress.XtraBars.BarButtonItem barButtonItem9;
        internal DevExpress.XtraBars.BarButtonItem barButtonItem10;
        internal DevExpress.XtraBars.Ribbon.GalleryDropDown galleryDropDown1;
        internal DevExpress.XtraBars.BarEditItem barEditItem1;
        internal DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
        internal DevExpress.XtraBars.BarEditItem barEditItem2;
        internal DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar repositoryItemZoomTrackBar3;
        internal DevExpress.XtraBars.BarButtonItem barButtonItem13;
        internal DevExpress.XtraBars.SkinBarSubItem skinBarSubItem1;
        internal DevExpress.XtraBars.BarLargeButtonItem Start;
        internal DevExpress.XtraBars.BarLargeButtonItem Stop;
        internal DevExpress.XtraBars.BarToggleSwitchItem barToggleSwitchItem1;
        internal DevExpress.XtraBars.BarCheckItem stopBarCheckItem;
        internal DevExpress.XtraBars.SkinBarSubItem skinBarSubItem2;
        internal DevExpress.XtraBars.BarToggleSwitchItem barToggleSwitchItem2;
        internal DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
        internal DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        internal DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        internal DevExpress.XtraEditors.Repository.RepositoryItemComboBox ColourRepositoryItemComboBox;
        internal DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        internal DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        internal DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        internal DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox2;
        internal DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEdit1;
        internal DevExpress.XtraEditors.Repository.RepositoryItemColorEdit repositoryItemColorEdit1;
        internal DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        internal DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox3;
        internal DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        internal DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar repositoryItemZoomTrackBar1;
        internal DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
        internal DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        /// <summary>
        /// Shown when the right mouse button is released over the board.
        /// </summary>
        internal DevExpress.XtraBars.PopupMenu DrawingBoardPopupMenu;
        internal DevExpress.XtraBars.BarStaticItem barStaticItemName;
        internal DevExpress.XtraBars.BarButtonItem FilterBarButtonItem;
        internal DevExpress.XtraBars.BarButtonItem barButtonItem5;
        internal DevExpress.XtraBars.PopupMenu popupMenu1;
        /// <summary>
        /// Polls the board's playback position. It is started by PlayVideo and stopped at the end,
        /// on Stop, when leaving video mode and on close.
        /// </summary>
        internal System.Windows.Forms.Timer timer1;

        #endregion
    }
}
