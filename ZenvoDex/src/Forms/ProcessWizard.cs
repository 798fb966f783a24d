/*
 * Runs a full-screen, step-by-step wizard that gets an image, adjusts it, calibrates its scale and
 * measures on it. The DevExpress page group holds the step documents in this order: Acquire 0,
 * Scan 1, Pdf 2, GoogleMap 3, Adjust 4, Scale 5, Measure 6, DirectVideo 7. The Calibrate document
 * lives in a flyout. The constructor builds one drawing board inside one panel, and each image
 * step borrows that panel when it becomes active. Buttons in the step group are told apart only by
 * their string tags. The click, check and uncheck handlers, and the hot-key handler, dispatch on
 * those tags to board operations, navigation, map calls or video calls. Finish exports the board
 * into the main window's board and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using Calsaria.Quantify.WinUI.Presentations.Wizard;
using Calsaria.Quantify.WinUI.Presentations.PresentationHelpers;
using RenviTra.IEvolution;
using Calsaria.Quantify.Framework;
using Calsaria.Quantify.WinUI.Application;
using Calsaria.Quantify.WinUI.Commands;
using Calsaria.Quantify.WinUI.Controls;
using Calsaria.QuantifyImage;
using DevExpress.XtraPrinting;

namespace Calsaria.Quantify.WinUI.Presentations.Forms
{
    public partial class ProcessWizard : DevExpress.XtraEditors.XtraForm
    {

        #region Properties

        public string SelectedFile
        {
            get;
            set;
        }

        public bool IsCalibrated
        {
            get;
            set;
        }

        public bool IsMeasured
        {
            get;
            set;
        }

        #endregion

        /// <summary>
        /// Created once in the constructor from DrawingPanel. Every step that shows an image draws
        /// on this single control's board, so image, figures and calibration carry over from step
        /// to step.
        /// </summary>
        private DrawingBoardControl m_DrawingBoardControl;

        string videoFileName = Path.Combine(Environment.CurrentDirectory, "fragment.avi");

        /// <summary>
        /// Set true when an existing ruler figure is changed, and cleared when a new ruler is
        /// created or ClearAll runs. Finish removes the ruler only when fixed calibration is on and
        /// this flag is still false.
        /// </summary>
        private bool rulerChanged = false;

        /// <summary>
        /// Tells the Stop button whether it ends a recording (true) or a playback (false). Rec sets
        /// it; Stop clears it.
        /// </summary>
        private bool IsRecordStarted = false;

        /// <summary>
        /// Stays null until the user runs a zoom command. While it is null, activating an image
        /// step fits the image to the board; once it holds a value, the user's zoom is kept across
        /// steps.
        /// </summary>
        private double? zoom = null;

        /// <summary>
        /// Supplies the calibration and measurement settings read in the constructor. Finish loads
        /// the finished image into this window's drawing board.
        /// </summary>
        public ZenvoDexWindow MainWindow { get; set; }
        /// <summary>
        /// Hosts the shared board. It is added to the Controls of whichever image module is
        /// activated, and in WinForms that also takes it out of its previous parent.
        /// </summary>
        private DrawingViewPanel DrawingPanel { get; set; }

        /// <summary>
        /// Shorthand used by all handlers. It reaches the board through the control created in the
        /// constructor.
        /// </summary>
        private IDrawingBoard DrawingBoard
        {
            get
            {
                return DrawingBoardControl.DrawingBoard;
            }
        }

        private DrawingBoardControl DrawingBoardControl
        {
            get
            {
                return m_DrawingBoardControl;
            }
        }

        /// <summary>
        /// InitializeComponent must run first so the designer's view, page group and documents
        /// exist before anything else is wired to them.
        /// </summary>
        public ProcessWizard(ZenvoDexWindow mainWindow)
        {
            InitializeComponent();

            // The hot-key component is built in code, not by the designer. Its keys are registered
            // on Load and removed on FormClosing.
            hotKey1 = new HotKey();
            hotKey1.Location = new Point(54, 35);
            hotKey1.Name = "hotKey1";
            hotKey1.Size = new Size(78, 23);
            hotKey1.TabIndex = 0;
            hotKey1.Text = "hotKey1";
            this.Controls.Add(hotKey1);
            hotKey1.HotKeyPressed += hotKey1_HotKeyPressed;

            // Assigned before the try block because that block reads the unit, length, result-box,
            // max-points and tolerance values from this window's bar items.
            MainWindow = mainWindow;
          
            // Docked to fill so the board takes the whole client area of whichever module hosts
            // it.
            DrawingPanel = new DrawingViewPanel();

            DrawingPanel.Dock = DockStyle.Fill;
            if (m_DrawingBoardControl == null)
            {
                try
                {
                    // Each step from here on sits inside one try. If any Parse or settings call
                    // throws, the remaining settings are skipped and the board keeps the values
                    // already applied.
                    m_DrawingBoardControl = QuantifyWindowHelper.CreateProjectItemViewer(DrawingPanel);
                    m_DrawingBoardControl.DrawingBoard.ShortFormOfUnits = QuantifyWindowHelper.GetShortFormsOfUnits();
                    m_DrawingBoardControl.DrawingBoard.MeasurementsFormat = Properties.Settings.Default.QIMeasurementsFormat;
                    m_DrawingBoardControl.DrawingBoard.DrawingBoardComponent.AllowDrop = true;
                    m_DrawingBoardControl.DrawingBoard.BoardStateChanged += new EventHandler<global::Quantify.Framework.DelegatesAndArguments.BoardStateChangedEventArgs>(DrawingBoard_DrawingBoardStateChanged);
                    m_DrawingBoardControl.DrawingBoard.FigureChanged += new EventHandler<global::Quantify.Framework.DelegatesAndArguments.QFigureEventArgs>(DrawingBoard_FigureChanged);
                    m_DrawingBoardControl.DrawingBoard.FigureCreated += new EventHandler<global::Quantify.Framework.DelegatesAndArguments.QFigureEventArgs>(DrawingBoard_FigureCreated);
                    m_DrawingBoardControl.DrawingBoard.MouseUp += new EventHandler<MouseEventArgs>(DrawingBoard_MouseUp);
                    m_DrawingBoardControl.DrawingBoard.DrawingBoardComponent.AllowDrop = false; 
                    // Clears the board before the colour, width and decimal settings from the
                    // database are applied.
                    m_DrawingBoardControl.DrawingBoard.ClearBoard(true);
                    DrawingBoardControl.DrawingBoard.SetDrawingColor(DatabaseSettings.GetDrawingLineColour());
                    DrawingBoardControl.DrawingBoard.SetDrawingWidth(DatabaseSettings.GetDrawingLineThickness());

                    // The decimal format setting must parse as an integer, for example "2". Any
                    // other text throws and is caught below.
                    DrawingBoardControl.DrawingBoard.SetNumberOfViewDecimals(Int32.Parse(DatabaseSettings.GetDecimalFormatString()));
                    // The unit bar item holds a numeric code that GetImageUnit maps to a Unit; for
                    // example "4" gives Meters.
                    DrawingBoard.CalibrationUnit = GetImageUnit(Int32.Parse(MainWindow.UnitBarEditItem.EditValue.ToString()));
                    DrawingBoard.CalibrationLenght = Double.Parse(MainWindow.CalibrationLenghtValuebarEditItem.EditValue.ToString());
                    DrawingBoard.ResultBoxVisible = MainWindow.ShowResultBoxesBarCheckItem.Checked;
                    DrawingBoard.MaxPoints = int.Parse(MainWindow.MaxPointsBarEditItem.EditValue.ToString());
                    DrawingBoard.Tolerance = int.Parse(MainWindow.ToleranceBarEditItem.EditValue.ToString());
                }
                catch (Exception ex)
                {
                    // Failures are only logged, with false passed as the last argument, and
                    // construction then goes on.
                    ErrorHandler.LogError("LoadConfigSettings", ex, false);
                }
            }
        }

        /// <summary>
        /// Maps each registered key to the same action as its toolbar button. Every key except
        /// Escape acts only when that button, or the module's own navigation panel, is visible and
        /// enabled, so a shortcut cannot get past the button state set in
        /// windowsUIView1_DocumentActivated.
        /// </summary>
        private void hotKey1_HotKeyPressed(object sender, HotKeyEventArgs e)
        {
            switch (e.HotKey)
            {
                // Escape cancels from any step.
                case "Escape":
                    this.Cancel();
                    break;
                // The zoom keys (Ctrl+Plus, Ctrl+Minus, Ctrl+0) work only on the Adjust, Scale and
                // Measure modules, which are the steps that host the drawing board.
                case "Control+Oemplus":
                    if (windowsUIView1.ActiveDocument.Control != null && 
                        ((windowsUIView1.ActiveDocument.Control is AdjustModule) ||
                        (windowsUIView1.ActiveDocument.Control is ScaleModule) || (windowsUIView1.ActiveDocument.Control is MeasureModule))
                        && (WizardButtons.GetButtonByTag(stepsGroup.Buttons, "ZoomIn") != null && WizardButtons.GetButtonByTag(stepsGroup.Buttons, "ZoomIn").Properties.Visible && WizardButtons.GetButtonByTag(stepsGroup.Buttons, "ZoomIn").Properties.Enabled))
                    {
                        ZoomIn();
                    }
                    break;
                case "Control+OemMinus":
                    if (windowsUIView1.ActiveDocument.Control != null &&
                        ((windowsUIView1.ActiveDocument.Control is AdjustModule) ||
                        (windowsUIView1.ActiveDocument.Control is ScaleModule) || (windowsUIView1.ActiveDocument.Control is MeasureModule))
                        && (WizardButtons.GetButtonByTag(stepsGroup.Buttons, "ZoomOut") != null && WizardButtons.GetButtonByTag(stepsGroup.Buttons, "ZoomOut").Properties.Visible && WizardButtons.GetButtonByTag(stepsGroup.Buttons, "ZoomOut").Properties.Enabled))
                    {
                        ZoomOut();
                    }
                    break;
                case "Control+D0":
                    if (windowsUIView1.ActiveDocument.Control != null &&
                       ((windowsUIView1.ActiveDocument.Control is AdjustModule) ||
                       (windowsUIView1.ActiveDocument.Control is ScaleModule) || (windowsUIView1.ActiveDocument.Control is MeasureModule))
                       && (WizardButtons.GetButtonByTag(stepsGroup.Buttons, "FitToWindow") != null && WizardButtons.GetButtonByTag(stepsGroup.Buttons, "FitToWindow").Properties.Visible && WizardButtons.GetButtonByTag(stepsGroup.Buttons, "FitToWindow").Properties.Enabled))
                    {
                        FitToWindow();
                    }
                    break;
                // Left and Right follow the active module's own previous and next panels, not the
                // page group's Back and Next buttons.
                case "Right":
                    if (windowsUIView1.ActiveDocument.Control != null && (windowsUIView1.ActiveDocument.Control as BaseModule).nextButtonPanel.Visible
                        && (windowsUIView1.ActiveDocument.Control as BaseModule).nextButtonPanel.Enabled)
                    {
                        MoveNext();
                    }
                    break;
                case "Left":
                    if (windowsUIView1.ActiveDocument.Control != null && (windowsUIView1.ActiveDocument.Control as BaseModule).prevButtonPanel.Visible
                       && (windowsUIView1.ActiveDocument.Control as BaseModule).prevButtonPanel.Enabled)
                    {
                        MovePrev();
                    }
                    break;
                // On the Scale step, Delete clears the whole image and its calibration through
                // ClearAll. On the Measure step it removes only the selected figure.
                case "Delete":
                    if (windowsUIView1.ActiveDocument.Control != null && windowsUIView1.ActiveDocument.Control is ScaleModule
                        && WizardButtons.GetButtonByTag(stepsGroup.Buttons, "ClearAll") != null && WizardButtons.GetButtonByTag(stepsGroup.Buttons, "ClearAll").Properties.Visible
                        && WizardButtons.GetButtonByTag(stepsGroup.Buttons, "ClearAll").Properties.Enabled)
                    {
                        this.ClearAll();
                    }
                    // This check does not exclude the ClearAll branch above. ClearAll run from
                    // Measure moves back to Scale, so this second condition then no longer
                    // matches.
                    if (windowsUIView1.ActiveDocument.Control != null && windowsUIView1.ActiveDocument.Control is MeasureModule
                        && WizardButtons.GetButtonByTag(stepsGroup.Buttons, "Delete") != null && WizardButtons.GetButtonByTag(stepsGroup.Buttons, "Delete").Properties.Visible
                        && WizardButtons.GetButtonByTag(stepsGroup.Buttons, "Delete").Properties.Enabled)
                    {
                        this.Delete();
                    }
                    break;
                default:
                   
                    break;
            }
        }

        /// <summary>
        /// Turns a numeric unit code into a Unit by comparing its string form. Codes 1 to 11 map in
        /// order from Nanometers to Pixels; for example 10 gives Microns. Any other value, such as
        /// 0 or 12, falls back to Millimeters, the same result as code 2.
        /// </summary>
        private Unit GetImageUnit(int value)
        {
            Unit unit = Unit.Millimeters;

            switch (value.ToString())
            {
                case "1":
                    unit = Unit.Nanometers;
                    break;
                case "2":
                    unit = Unit.Millimeters;
                    break;
                case "3":
                    unit = Unit.Centimeters;
                    break;
                case "4":
                    unit = Unit.Meters;
                    break;
                case "5":
                    unit = Unit.Kilometers;
                    break;
                case "6":
                    unit = Unit.Inches;
                    break;
                case "7":
                    unit = Unit.Feet;
                    break;
                case "8":
                    unit = Unit.Yards;
                    break;
                case "9":
                    unit = Unit.Miles;
                    break;
                case "10":
                    unit = Unit.Microns;
                    break;
                case "11":
                    unit = Unit.Pixels;
                    break;
            }

            return unit;
        }

        /// <summary>
        /// A change to an existing ruler marks the calibration as user-edited, which makes Finish
        /// keep the ruler.
        /// </summary>
        private void DrawingBoard_FigureChanged(object sender, global::Quantify.Framework.DelegatesAndArguments.QFigureEventArgs e)
        {
            if (e.Figure != null && e.Figure.FigureType == MeasurementType.Ruler)
            {
                rulerChanged = true;
            }
        }

        /// <summary>
        /// A newly drawn ruler resets the flag, so only edits made after the ruler was created
        /// count.
        /// </summary>
        private void DrawingBoard_FigureCreated(object sender, global::Quantify.Framework.DelegatesAndArguments.QFigureEventArgs e)
        {
            if (e.Figure != null && e.Figure.FigureType == MeasurementType.Ruler)
            {
                rulerChanged = false;
            }
        }

        /// <summary>
        /// A right-button release forces the board to repaint.
        /// </summary>
        private void DrawingBoard_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.DrawingBoard.Update();
            }
        }

        /// <summary>
        /// Once an image has been imported into the board, the board switches to zoom mode and the
        /// active step's Next panel is enabled. This is how the Acquire, Scan and Pdf steps let the
        /// user move on.
        /// </summary>
        private void DrawingBoard_DrawingBoardStateChanged(object sender, global::Quantify.Framework.DelegatesAndArguments.BoardStateChangedEventArgs e)
        {
            if (e.CurrentDrawingBoardState == DrawingBoardState.Imported)
            {
                this.DrawingBoard.SetDrawingMode(DrawingBoardMode.Zoom);
                (windowsUIView1.ActiveDocument.Control as BaseModule).nextButtonPanel.Enabled = true;
            }
        }

        #region Events

        /// <summary>
        /// The view raises this when a document first needs its control. The module type is found
        /// by reflection from ControlTypeName in this assembly, and the instance is cached in
        /// Document.Tag, so a later query for the same document reuses it.
        /// </summary>
        private void windowsUIView1_QueryControl_1(object sender, DevExpress.XtraBars.Docking2010.Views.QueryControlEventArgs e)
        {
            // The Calibrate document is shown in the flyout. It is given only the board and is not
            // initialized as a BaseModule step.
            if (e.Document.ControlName == "CalibrateControl")
            {
                CalibrateModule calibrateModule = e.Document.Tag is CalibrateModule ? (CalibrateModule)e.Document.Tag : Activator.CreateInstance(Assembly.GetExecutingAssembly().GetType(e.Document.ControlTypeName)) as CalibrateModule;
                calibrateModule.Show(DrawingBoard);
                e.Document.Tag = calibrateModule;
                e.Control = calibrateModule;
                return;
            }
            // Every other document becomes a BaseModule and gets the shared board, panel, view and
            // this wizard. InitModule runs on each query, including when the instance is reused
            // from Tag.
            BaseModule module = e.Document.Tag is BaseModule ? (BaseModule)e.Document.Tag : Activator.CreateInstance(Assembly.GetExecutingAssembly().GetType(e.Document.ControlTypeName)) as BaseModule;
            module.InitModule(null, DrawingBoard, DrawingPanel, windowsUIView1, this);
            DevExpress.XtraBars.Docking2010.Views.WindowsUI.BaseTile openTile = null;
            // ShowModule is called only when the view holds a tile for this document.
            if (this.windowsUIView1.Tiles.TryGetValue(e.Document, out openTile))
                module.ShowModule(string.Empty);
            // The module is stored in Tag before it is returned, so the next query finds it there.
            e.Document.Tag = module;
            e.Control = module;
            // The Acquire module refreshes its tiles as soon as it is created.
            if (e.Control is AcquireModule)
            {
                ((AcquireModule)e.Control).UpdateTailesStatus();
            }
        }

        private void windowsUIView1_ControlReleasing(object sender, DevExpress.XtraBars.Docking2010.Views.ControlReleasingEventArgs e)
        {
        }

        /// <summary>
        /// Visibility and enablement are always set together to the same value.
        /// </summary>
        public void EnableDirectVideoButton(DevExpress.XtraEditors.ButtonPanel.IBaseButton button, bool enable)
        {
            button.Properties.Visible = enable;
            button.Properties.Enabled = enable;
        }

        /// <summary>
        /// Syncs the whole toolbar to the step just activated. It sets the caption, the module's
        /// navigation panels, which tag groups are visible and enabled, the board's drawing mode,
        /// and where the shared drawing panel is hosted.
        /// </summary>
        private void windowsUIView1_DocumentActivated(object sender, DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs e)
        {
            // The Calibrate flyout document must not change the step caption or the buttons, so it
            // leaves at once.
            if (e.Document.ControlName == "CalibrateControl")
            {
                return;
            }

            // With page headers turned off in the page group, the step name is shown through the
            // group's caption.
            stepsGroup.Caption = e.Document.Caption;
            // Previous is hidden only on Acquire (index 0). Next is shown from GoogleMap (index 3)
            // onward, or on Acquire once the board holds an image.
            if (e.Document.Control != null)
            {
                (e.Document.Control as BaseModule).prevButtonPanel.Visible = stepsGroup.SelectedItemIndex > 0;
                (e.Document.Control as BaseModule).nextButtonPanel.Visible = stepsGroup.SelectedItemIndex > 2 || (e.Document.Control is AcquireModule && DrawingBoard.CurrentDrawingBoardState != DrawingBoardState.Empty);
            }
            // Index above 3 means Adjust, Scale, Measure or DirectVideo. DirectVideo hides these
            // zoom buttons again further below.
            WizardButtons.GetButtonByTag(stepsGroup.Buttons, "ZoomIn").Properties.Visible = stepsGroup.SelectedItemIndex > 3;
            WizardButtons.GetButtonByTag(stepsGroup.Buttons, "ZoomOut").Properties.Visible = stepsGroup.SelectedItemIndex > 3;
            WizardButtons.GetButtonByTag(stepsGroup.Buttons, "ZoomSelect").Properties.Visible = stepsGroup.SelectedItemIndex > 3;
            WizardButtons.GetButtonByTag(stepsGroup.Buttons, "FitToWindow").Properties.Visible = stepsGroup.SelectedItemIndex > 3;
            WizardButtons.GetButtonByTag(stepsGroup.Buttons, "EffectiveSize").Properties.Visible = stepsGroup.SelectedItemIndex > 3;

            // Each tool group is shown only on its own step: image edits on Adjust, drawing tools
            // on Measure, ClearAll on Measure and Scale, map toggles on GoogleMap, and Calibrate
            // on Scale.
            WizardButtons.GetButtonByTag(stepsGroup.Buttons, "RotateLeft").Properties.Visible = e.Document.ControlName == "AdjustControl";
            WizardButtons.GetButtonByTag(stepsGroup.Buttons, "RotateRight").Properties.Visible = e.Document.ControlName == "AdjustControl";
            WizardButtons.GetButtonByTag(stepsGroup.Buttons, "Filter").Properties.Visible = e.Document.ControlName == "AdjustControl";
            WizardButtons.GetButtonByTag(stepsGroup.Buttons, "Crop").Properties.Visible = e.Document.ControlName == "AdjustControl";
            WizardButtons.GetButtonByTag(stepsGroup.Buttons, "Skew").Properties.Visible = e.Document.ControlName == "AdjustControl";
            WizardButtons.GetButtonByTag(stepsGroup.Buttons, "PerspectiveImageCorrection").Properties.Visible = e.Document.ControlName == "AdjustControl";
            WizardButtons.GetButtonByTag(stepsGroup.Buttons, "EdgeDark").Properties.Visible = e.Document.ControlName == "AdjustControl";
            WizardButtons.GetButtonByTag(stepsGroup.Buttons, "EdgeLight").Properties.Visible = e.Document.ControlName == "AdjustControl";

            WizardButtons.GetButtonByTag(stepsGroup.Buttons, "EditPolyline").Properties.Visible = e.Document.ControlName == "MeasureControl";
            WizardButtons.GetButtonByTag(stepsGroup.Buttons, "Select").Properties.Visible = e.Document.ControlName == "MeasureControl";
            WizardButtons.GetButtonByTag(stepsGroup.Buttons, "AreaMeasurement").Properties.Visible = e.Document.ControlName == "MeasureControl";
            WizardButtons.GetButtonByTag(stepsGroup.Buttons, "LineMeasurement").Properties.Visible = e.Document.ControlName == "MeasureControl";
            WizardButtons.GetButtonByTag(stepsGroup.Buttons, "AngleMeasurement").Properties.Visible = e.Document.ControlName == "MeasureControl";
            WizardButtons.GetButtonByTag(stepsGroup.Buttons, "MagicWand").Properties.Visible = e.Document.ControlName == "MeasureControl";
            WizardButtons.GetButtonByTag(stepsGroup.Buttons, "Delete").Properties.Visible = e.Document.ControlName == "MeasureControl";
            WizardButtons.GetButtonByTag(stepsGroup.Buttons, "ClearAll").Properties.Visible = e.Document.ControlName == "MeasureControl" || e.Document.ControlName == "ScaleControl";

            WizardButtons.GetButtonByTag(stepsGroup.Buttons, "Reset").Properties.Visible = e.Document.ControlName == "GoogleMapControl";
            WizardButtons.GetButtonByTag(stepsGroup.Buttons, "ShowMapControls").Properties.Visible = e.Document.ControlName == "GoogleMapControl";
            WizardButtons.GetButtonByTag(stepsGroup.Buttons, "ShowSearchBox").Properties.Visible = e.Document.ControlName == "GoogleMapControl";
            WizardButtons.GetButtonByTag(stepsGroup.Buttons, "ShowMapScale").Properties.Visible = e.Document.ControlName == "GoogleMapControl";
            WizardButtons.GetButtonByTag(stepsGroup.Buttons, "MapAutocalibrate").Properties.Visible = e.Document.ControlName == "GoogleMapControl";

            WizardButtons.GetButtonByTag(stepsGroup.Buttons, "Calibrate").Properties.Visible = e.Document.ControlName == "ScaleControl";

            // On the video step all five video buttons are shown and only Rec is enabled; every
            // other step hides them.
            if (e.Document.Control as DirectVideoModule != null)
            {
                WizardButtons.GetButtonByTag(stepsGroup.Buttons, "VideoBackButton").Properties.Visible = true;
                WizardButtons.GetButtonByTag(stepsGroup.Buttons, "VideoBackButton").Properties.Enabled = false;
                WizardButtons.GetButtonByTag(stepsGroup.Buttons, "VideoRecButton").Properties.Visible = true;
                WizardButtons.GetButtonByTag(stepsGroup.Buttons, "VideoRecButton").Properties.Enabled = true;
                WizardButtons.GetButtonByTag(stepsGroup.Buttons, "VideoStopButton").Properties.Visible = true;
                WizardButtons.GetButtonByTag(stepsGroup.Buttons, "VideoStopButton").Properties.Enabled = false;
                WizardButtons.GetButtonByTag(stepsGroup.Buttons, "VideoPlayButton").Properties.Visible = true;
                WizardButtons.GetButtonByTag(stepsGroup.Buttons, "VideoPlayButton").Properties.Enabled = false;
                WizardButtons.GetButtonByTag(stepsGroup.Buttons, "VideoForwardButton").Properties.Visible = true;
                WizardButtons.GetButtonByTag(stepsGroup.Buttons, "VideoForwardButton").Properties.Enabled = false;

                WizardButtons.GetButtonByTag(stepsGroup.Buttons, "ZoomIn").Properties.Visible = false;
                WizardButtons.GetButtonByTag(stepsGroup.Buttons, "ZoomOut").Properties.Visible = false;
                WizardButtons.GetButtonByTag(stepsGroup.Buttons, "ZoomSelect").Properties.Visible = false;
                WizardButtons.GetButtonByTag(stepsGroup.Buttons, "FitToWindow").Properties.Visible = false;
                WizardButtons.GetButtonByTag(stepsGroup.Buttons, "EffectiveSize").Properties.Visible = false;
            }
            else
            {
                WizardButtons.GetButtonByTag(stepsGroup.Buttons, "VideoBackButton").Properties.Visible = false;
                WizardButtons.GetButtonByTag(stepsGroup.Buttons, "VideoRecButton").Properties.Visible = false;
                WizardButtons.GetButtonByTag(stepsGroup.Buttons, "VideoStopButton").Properties.Visible = false;
                WizardButtons.GetButtonByTag(stepsGroup.Buttons, "VideoPlayButton").Properties.Visible = false;
                WizardButtons.GetButtonByTag(stepsGroup.Buttons, "VideoForwardButton").Properties.Visible = false;

            }

            // Returning to Acquire refreshes its tiles, which may depend on whether an image is
            // already loaded.
            if (e.Document.ControlName == "AcquireControl" && e.Document.Control != null)
            {
                ((AcquireModule)e.Document.Control).UpdateTailesStatus();
            }

            // On Adjust, Next is always enabled and the board goes to zoom mode. The
            // image-changing tools are enabled only while the board has no calibration.
            if (e.Document.ControlName == "AdjustControl")
            {
                DrawingBoard.SetDrawingMode(DrawingBoardMode.Zoom);
                (e.Document.Control as BaseModule).nextButtonPanel.Enabled = true;

                // The same flag, !IsCalibrated, drives all eight Adjust tools.
                WizardButtons.GetButtonByTag(stepsGroup.Buttons, "RotateLeft").Properties.Enabled = !DrawingBoard.IsCalibrated;
                WizardButtons.GetButtonByTag(stepsGroup.Buttons, "RotateRight").Properties.Enabled = !DrawingBoard.IsCalibrated;
                WizardButtons.GetButtonByTag(stepsGroup.Buttons, "Filter").Properties.Enabled = !DrawingBoard.IsCalibrated;
                WizardButtons.GetButtonByTag(stepsGroup.Buttons, "Crop").Properties.Enabled = !DrawingBoard.IsCalibrated;
                WizardButtons.GetButtonByTag(stepsGroup.Buttons, "Skew").Properties.Enabled = !DrawingBoard.IsCalibrated;
                WizardButtons.GetButtonByTag(stepsGroup.Buttons, "PerspectiveImageCorrection").Properties.Enabled = !DrawingBoard.IsCalibrated;
                WizardButtons.GetButtonByTag(stepsGroup.Buttons, "EdgeDark").Properties.Enabled = !DrawingBoard.IsCalibrated;
                WizardButtons.GetButtonByTag(stepsGroup.Buttons, "EdgeLight").Properties.Enabled = !DrawingBoard.IsCalibrated;
            }

            // On Scale, Next is enabled only after a calibration exists, so the user cannot reach
            // Measure without one.
            if (e.Document.ControlName == "ScaleControl")
            {
                (e.Document.Control as BaseModule).nextButtonPanel.Enabled = DrawingBoard.IsCalibrated;
                // An uncalibrated board starts in Calibrate mode so the user can draw the ruler
                // right away.
                if (DrawingBoard.IsCalibrated)
                {
                    DrawingBoard.SetDrawingMode(DrawingBoardMode.Zoom);
                }
                else
                {
                    DrawingBoard.SetDrawingMode(DrawingBoardMode.Calibrate);
                }
                // The names array is read one position below the unit's integer value. For
                // example, a unit whose value is 3 gives unitNames[2]. When no index matches, cl
                // stays empty and the caption shows only the length.
                string[] unitNames = QuantifyWindowHelper.GetUnitNames();
                string cl = "";
                for (int i = 0; i <= unitNames.Length; i++)
                {
                    if (i == (int)DrawingBoard.CalibrationUnit)
                    {
                        cl = unitNames[i - 1];
                    }
                }
                // The Calibrate button's caption shows the current length and unit, for example
                // "10" followed by the unit's name.
                WizardButtons.GetButtonByTag(stepsGroup.Buttons, "Calibrate").Properties.Caption = DrawingBoard.CalibrationLenght.ToString() + " " + cl;
            }

            // Measure opens in line mode, and the LineMeasurement check button is checked to match
            // that mode.
            if (e.Document.ControlName == "MeasureControl")
            {
                DrawingBoard.SetDrawingMode(DrawingBoardMode.Line);
                // Buttons are found by comparing their Tag strings, the same key that
                // GetButtonByTag uses.
                foreach (DevExpress.XtraBars.Docking2010.WindowsUIButton item in stepsGroup.Buttons)
                {
                    if ((string)item.Tag == "LineMeasurement")
                    {
                        item.Checked = true;
                    }
                }
            }

            // On the map step, Next starts disabled.
            if (e.Document.ControlName == "GoogleMapControl")
            {
                (e.Document.Control as BaseModule).nextButtonPanel.Enabled = false;
            }

            // Only the Adjust, Scale and Measure modules take the shared drawing panel.
            // DirectVideo starts its live video instead.
            if (e.Document.Control != null)
            {
                if (e.Document.Control is AdjustModule || e.Document.Control is ScaleModule || e.Document.Control is MeasureModule || e.Document.Control is DirectVideoModule)
                {
                    if (e.Document.Control is DirectVideoModule)
                    {
                        DirectVideoModule dvm = e.Document.Control as DirectVideoModule;
                        dvm.StartShowVideo();
                    }
                    else
                    {
                        // Adding the panel here moves it out of the module that hosted it before.
                        e.Document.Control.Controls.Add(DrawingPanel);
                        // The image is fitted only while the user has not set a zoom; after any
                        // zoom command, the stored zoom is left alone.
                        if (!zoom.HasValue)
                        {
                            DrawingBoard.FitImageToDrawingBoard();
                        }
                    }
                }
                // An empty board gives the tile list the whole page. With an image loaded, the
                // tiles are docked left at 286 by 678 and the panel shows a preview.
                if (e.Document.Control is AcquireModule)
                {
                    if (DrawingBoard.CurrentDrawingBoardState == DrawingBoardState.Empty)
                    {
                        ((AcquireModule)e.Document.Control).tileControl1.Dock = DockStyle.Fill;
                        ((AcquireModule)e.Document.Control).panelControl1.Visible = false;
                    }
                    else
                    {
                        ((AcquireModule)e.Document.Control).tileControl1.Dock = DockStyle.Left;
                        ((AcquireModule)e.Document.Control).tileControl1.VerticalContentAlignment = DevExpress.Utils.VertAlignment.Top;
                        ((AcquireModule)e.Document.Control).tileControl1.Size = new Size(286, 678);
                        ((AcquireModule)e.Document.Control).panelControl1.Dock = DockStyle.Fill;
                        ((AcquireModule)e.Document.Control).panelControl1.Visible = true;

                        ((AcquireModule)e.Document.Control).panelControl1.Controls.Add(DrawingPanel);
                        // Same rule as for the image steps: fit only while no user zoom is
                        // recorded.
                        if (!zoom.HasValue)
                        {
                            DrawingBoard.FitImageToDrawingBoard();
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Pulls the current DirectShow sample into the viewer that raised the event and repaints
        /// it. The sender must be an IEViewer.
        /// </summary>
        private void Viewer_DShowNewFrame(object sender, EventArgs e)
        {
            IEViewer viewer = (IEViewer)sender;
            viewer.DirectShow.GetSample();
            viewer.UpdateImage();
        }

        /// <summary>
        /// Unchecks every button except the excluded tag and the four map toggles, so the map
        /// options survive tool changes.
        /// </summary>
        private void ResetCheckedButtons(string excludingBtn)
        {
            foreach (DevExpress.XtraBars.Docking2010.WindowsUIButton item in stepsGroup.Buttons)
            {
                // Tags are cast with (string), so every button in the group needs a string tag or
                // null.
                if (excludingBtn != (string)item.Tag && (string)item.Tag != "ShowMapControls" && (string)item.Tag != "ShowMapScale" && (string)item.Tag != "MapAutocalibrate" && (string)item.Tag != "ShowSearchBox")
                {
                    // Check events are locked, so unchecking here does not run
                    // stepsGroup_ButtonUnchecked. A crop in progress is therefore not applied, and
                    // PrevMode is not restored.
                    item.LockCheckEvent();
                    item.Checked = false;
                    item.UnlockCheckEvent();
                }
            }
        }

        /// <summary>
        /// Routes a toolbar click by its tag. Tags with no case, such as the check-button tools,
        /// fall through to default here and are handled by the checked and unchecked events.
        /// </summary>
        private void stepsGroup_ButtonClick(object sender, DevExpress.XtraBars.Docking2010.ButtonEventArgs e)
        {
            // Every click except Reset first clears the checked tool buttons, so a push action
            // ends any active drawing tool.
            if ((string)e.Button.Properties.Tag != "Reset")
            {
                this.ResetCheckedButtons("");
            }
            var tag = e.Button.Properties.Tag as string;
            switch (tag)
            {
                case "Cancel":
                    Cancel();
                    break;
                case "Back":
                    MovePrev();
                    break;
                case "Next":
                    MoveNext();
                    break;
                case "Finish":
                    Finish();
                    break;
                case "ZoomIn":
                    ZoomIn();
                    break;
                case "ZoomOut":
                    ZoomOut();
                    break;
                case "FitToWindow":
                    FitToWindow();
                    break;
                case "EffectiveSize":
                    EffectiveSize();
                    break;
                case "RotateLeft":
                    RotateLeft();
                    break;
                case "RotateRight":
                    RotateRight();
                    break;
                case "Filter":
                    Filter();
                    break;
                case "Skew":
                    Skew();
                    break;
                case "EdgeDark":
                    EdgeDark();
                    break;
                case "EdgeLight":
                    EdgeLight();
                    break;
                case "Delete":
                    Delete();
                    break;
                case "ClearAll":
                    ClearAll();
                    break;
                case "Reset":
                    Reset();
                    break;
                case "Calibrate":
                    EditCalibrationLength();
                    break;
                // The video cases cast DirectVideoControl.Control directly, so that document's
                // control must already have been created.
                case "VideoBackButton":
                    DirectVideoModule VideoBackControl = (DirectVideoModule)DirectVideoControl.Control;
                    VideoBackControl.BackVideo();
                    break;
                // While recording, only Stop stays enabled.
                case "VideoRecButton":
                    DirectVideoModule dvm = (DirectVideoModule)DirectVideoControl.Control;
                    dvm.StartVideoRecord();

                    WizardButtons.GetButtonByTag(stepsGroup.Buttons, "VideoBackButton").Properties.Enabled = false;
                    WizardButtons.GetButtonByTag(stepsGroup.Buttons, "VideoRecButton").Properties.Enabled = false;
                    WizardButtons.GetButtonByTag(stepsGroup.Buttons, "VideoStopButton").Properties.Enabled = true;
                    WizardButtons.GetButtonByTag(stepsGroup.Buttons, "VideoPlayButton").Properties.Enabled = false;
                    WizardButtons.GetButtonByTag(stepsGroup.Buttons, "VideoForwardButton").Properties.Enabled = false;

                    // Tells the next Stop to end the recording, not a playback.
                    IsRecordStarted = true;
                    break;
                // After Stop, every video button except Stop is enabled again.
                case "VideoStopButton":
                    DirectVideoModule dvmStop = (DirectVideoModule)DirectVideoControl.Control;
                    // Stop ends whichever is running. The recording flag is cleared first, so a
                    // later Stop treats the module as playing.
                    if (IsRecordStarted)
                    {
                        IsRecordStarted = false;
                        dvmStop.StopVideoRec();
                    }
                    else
                    {
                        dvmStop.StopVideoPlay();
                    }
                    WizardButtons.GetButtonByTag(stepsGroup.Buttons, "VideoBackButton").Properties.Enabled = true;
                    WizardButtons.GetButtonByTag(stepsGroup.Buttons, "VideoRecButton").Properties.Enabled = true;
                    WizardButtons.GetButtonByTag(stepsGroup.Buttons, "VideoStopButton").Properties.Enabled = false;
                    WizardButtons.GetButtonByTag(stepsGroup.Buttons, "VideoPlayButton").Properties.Enabled = true;
                    WizardButtons.GetButtonByTag(stepsGroup.Buttons, "VideoForwardButton").Properties.Enabled = true;

                    break;
                // While playing, only Stop stays enabled, the same as during recording, but
                // IsRecordStarted stays false.
                case "VideoPlayButton":
                    DirectVideoModule dvmPlay = (DirectVideoModule)DirectVideoControl.Control;
                    dvmPlay.PlayVideoCommon();

                    WizardButtons.GetButtonByTag(stepsGroup.Buttons, "VideoBackButton").Properties.Enabled = false;
                    WizardButtons.GetButtonByTag(stepsGroup.Buttons, "VideoRecButton").Properties.Enabled = false;
                    WizardButtons.GetButtonByTag(stepsGroup.Buttons, "VideoStopButton").Properties.Enabled = true;
                    WizardButtons.GetButtonByTag(stepsGroup.Buttons, "VideoPlayButton").Properties.Enabled = false;
                    WizardButtons.GetButtonByTag(stepsGroup.Buttons, "VideoForwardButton").Properties.Enabled = false;
                    break;
                case "VideoForwardButton":
                    DirectVideoModule VideoForwardControl = (DirectVideoModule)DirectVideoControl.Control;
                    VideoForwardControl.ForwardVideo();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Opens the flyout that hosts CalibrateControl with OK and Cancel. The values entered are
        /// applied in windowsUIView1_FlyoutHidden.
        /// </summary>
        private void EditCalibrationLength()
        {
            this.windowsUIView1.ActivateContainer(flyout1);
        }

        /// <summary>
        /// The Reset button is visible only on the GoogleMap step, so the active control is
        /// expected to be a GoogleMapModule.
        /// </summary>
        private void Reset()
        {
            (windowsUIView1.ActiveDocument.Control as GoogleMapModule).Reset();
        }

        /// <summary>
        /// Removes only the selected figure, passing true.
        /// </summary>
        private void Delete()
        {
            this.DrawingBoard.ClearSelectedVector(true);
        }

        /// <summary>
        /// Wipes the image, stamps the cleared board, goes back to Calibrate mode and forgets any
        /// ruler edit. If it was run from Measure, it steps back to Scale.
        /// </summary>
        private void ClearAll()
        {
            // Clears the image before stamping and before the mode change.
            this.DrawingBoard.ClearImage();
            this.CheckIfToStamp();
            DrawingBoard.SetDrawingMode(DrawingBoardMode.Calibrate);
            // With the ruler gone, Finish will treat the next ruler as not edited.
            this.rulerChanged = false;
            // From Measure (index 6), this activates Scale (index 5). Its DocumentActivated sets
            // Next from IsCalibrated, and the line after the if then forces Next to false on
            // whichever step is active.
            if (windowsUIView1.ActiveDocument.ControlName == "MeasureControl")
            {
                windowsUIView1.ActivateDocument(stepsGroup.Items[stepsGroup.SelectedItemIndex - 1]);
            }
            (windowsUIView1.ActiveDocument.Control as BaseModule).nextButtonPanel.Enabled = false;
        }

        private void Filter()
        {
            this.DrawingBoard.EnableFilterDialog();
        }

        private void Skew()
        {
            this.DrawingBoard.SkewSelection();
        }

        private void EdgeDark()
        {
            this.DrawingBoard.EdgeDetectionDark();
        }

        private void EdgeLight()
        {
            this.DrawingBoard.EdgeDetectionLight();
        }

        private void RotateRight()
        {
            this.DrawingBoard.RotateRight();
        }

        private void RotateLeft()
        {
            this.DrawingBoard.RotateLeft();
        }

        private void EditPolyline()
        {
            this.DrawingBoard.SetDrawingMode(DrawingBoardMode.EditPolyLine);
        }

        /// <summary>
        /// Each zoom command stores the resulting zoom, so later step changes stop refitting the
        /// image.
        /// </summary>
        private void EffectiveSize()
        {
            this.DrawingBoard.EffectiveImageOnDrawingBoard();
            this.zoom = this.DrawingBoard.Zoom;
        }

        private void FitToWindow()
        {
            this.DrawingBoard.FitImageToDrawingBoard();
            this.zoom = this.DrawingBoard.Zoom;
        }

        /// <summary>
        /// Same pattern as FitToWindow: zoom, then store the board's zoom.
        /// </summary>
        private void ZoomIn()
        {
            this.DrawingBoard.ZoomIn();
            this.zoom = this.DrawingBoard.Zoom;
        }

        private void ZoomOut()
        {
            this.DrawingBoard.ZoomOut();
            this.zoom = this.DrawingBoard.Zoom;
        }

        /// <summary>
        /// BeginInvoke defers Close until the hot-key or button handler that called this has
        /// returned.
        /// </summary>
        public void Cancel()
        {
            this.BeginInvoke(new MethodInvoker(Close));
        }

        private void MoveGMNext()
        {
        }

        private void MoveGMPrev()
        {
            windowsUIView1.ActivateDocument(stepsGroup.Items[0]);
        }

        /// <summary>
        /// Picks the next step. The map and Acquire steps have their own jumps, Measure (index 6)
        /// finishes the wizard, and every other step moves to index + 1; for example Adjust 4 goes
        /// to Scale 5.
        /// </summary>
        public void MoveNext()
        {
            // From the map step, the navigation panels are hidden and the map is snapshotted. The
            // snapshot is then loaded from map.png under LocalApplicationData\ZenvoDexApp.
            if (windowsUIView1.ActiveDocument.ControlName == GoogleMapControl.ControlName)
            {
                (windowsUIView1.ActiveDocument.Control as BaseModule).prevButtonPanel.Visible = false;
                (windowsUIView1.ActiveDocument.Control as BaseModule).nextButtonPanel.Visible = false;
                (windowsUIView1.ActiveDocument.Control as GoogleMapModule).Update();
                (windowsUIView1.ActiveDocument.Control as GoogleMapModule).Snapshot();

                // This local zoom is the map's zoom level and hides the zoom field, which stays
                // unchanged here.
                int zoom = (windowsUIView1.ActiveDocument.Control as GoogleMapModule).ZoomVariable;
                decimal lat = (windowsUIView1.ActiveDocument.Control as GoogleMapModule).LatValue;
                bool streetviewOpened = (windowsUIView1.ActiveDocument.Control as GoogleMapModule).StreetviewOpened;
                bool automaticCalibration = (windowsUIView1.ActiveDocument.Control as GoogleMapModule).AutomaticCalibration;
                int tilt = (windowsUIView1.ActiveDocument.Control as GoogleMapModule).Tilt;
                // Automatic calibration applies only with no street view open and a tilt other
                // than 45.
                if (!streetviewOpened && tilt != 45)
                {
                    // Auto-calibration also needs a map zoom from 4 to 20 inclusive. For example,
                    // zoom 12 goes straight to Measure, while zoom 3 or 21 goes to Adjust.
                    if (automaticCalibration && zoom > 3 && zoom < 21)
                    {
                        windowsUIView1.ActivateDocument(MeasureControl);

                        // The snapshot is loaded after Measure is activated, so the fit and line
                        // mode below are applied to the map image rather than to the previous
                        // board contents.
                        CommandHelper.LoadFileCommand(this.DrawingBoard, null, this, Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\ZenvoDexApp\map.png");

                        (windowsUIView1.ActiveDocument.Control as MeasureModule).CalibrateFromMap(zoom, lat);
                        DrawingBoard.FitImageToDrawingBoard();
                        DrawingBoard.SetDrawingMode(DrawingBoardMode.Line);

                        return;
                    }
                }
                // Without auto-calibration, the map image goes to Adjust and the Scale step will
                // need a manual calibration.
                windowsUIView1.ActivateDocument(AdjustControl);
                CommandHelper.LoadFileCommand(this.DrawingBoard, null, this, Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\ZenvoDexApp\map.png");
                DrawingBoard.FitImageToDrawingBoard();
                return;
            }
            // From Acquire with an image loaded, the wizard jumps to Adjust and skips Scan, Pdf
            // and GoogleMap.
            if (windowsUIView1.ActiveDocument.ControlName == AcquireControl.ControlName && DrawingBoard.CurrentDrawingBoardState != DrawingBoardState.Empty)
            {
                windowsUIView1.ActivateDocument(AdjustControl);
                return;
            }

            // Index 6 is Measure, the last step before finishing.
            if (stepsGroup.SelectedItemIndex == 6)
            {
                Finish();
            }
            else
            {
                // For example, Scale (5) goes to Measure (6).
                windowsUIView1.ActivateDocument(stepsGroup.Items[stepsGroup.SelectedItemIndex + 1]);
            }
        }

        /// <summary>
        /// The source steps and Adjust all return to Acquire (index 0), since they are alternative
        /// ways in. Any other step goes back by one; for example Measure 6 goes to Scale 5.
        /// </summary>
        public void MovePrev()
        {
            // Each branch compares ControlName strings, not document references.
            if (windowsUIView1.ActiveDocument.ControlName == GoogleMapControl.ControlName)
            {
                windowsUIView1.ActivateDocument(stepsGroup.Items[0]);
            }
            else if (windowsUIView1.ActiveDocument.ControlName == ScanControl.ControlName)
            {
                windowsUIView1.ActivateDocument(stepsGroup.Items[0]);
            }
            else if (windowsUIView1.ActiveDocument.ControlName == AdjustControl.ControlName)
            {
                windowsUIView1.ActivateDocument(stepsGroup.Items[0]);
            }
            else if (windowsUIView1.ActiveDocument.ControlName == PdfControl.ControlName)
            {
                windowsUIView1.ActivateDocument(stepsGroup.Items[0]);
            }
            else
            {
                // Reached by Scale, Measure and DirectVideo, and by Acquire only if its Previous
                // panel was shown.
                windowsUIView1.ActivateDocument(stepsGroup.Items[stepsGroup.SelectedItemIndex - 1]);
            }
        }

        /// <summary>
        /// Hands the result to the main window. The image and figures are exported, marked as
        /// calibrated with unsaved changes, loaded into the main board, and the form is then
        /// closed.
        /// </summary>
        private void Finish()
        {
            var rulerPoints = this.DrawingBoard.GetRulerPoints();
            // With fixed calibration, a ruler the user never edited is dropped before export. An
            // edited ruler is kept.
            if (MainWindow.ProjectExplorer.FixedCalibration && !rulerChanged)
                DrawingBoard.RemoveRuler();
            // Exported after the ruler removal, so the main window never receives a ruler that was
            // dropped.
            var info = DrawingBoard.ExportImageAndFigures();
            info.BoardState = DrawingBoardState.ImageContainsUnsavedChangesCalibrated;
            // This wizard is passed as the owner of the load command.
            CommandHelper.LoadImageCommand(MainWindow.DrawingBoard, MainWindow, this, info);
            MainWindow.DrawingBoard.SetDrawingMode(DrawingBoardMode.Calibrate);
            DatabaseSettings.SetLastDrawingBoardMode(DrawingBoardMode.Calibrate.ToString());
            // Close is deferred, the same way as in Cancel.
            this.BeginInvoke(new MethodInvoker(this.Close));
        }
        #endregion

        /// <summary>
        /// Removes from the page group's action bar every action whose caption matches a document
        /// caption or the localized Active text, so those entries do not appear.
        /// </summary>
        private void stepsGroup_ActionCustomization(object sender, DevExpress.XtraBars.Docking2010.Views.WindowsUI.ContentContainerActionCustomizationEventArgs e)
        {
            var documentCaptions = this.windowsUIView1.Documents
               .Select(d => d.Caption)
               .Union(new[] { DevExpress.XtraBars.Docking2010.DocumentManagerLocalizer.Active.GetLocalizedString(DevExpress.XtraBars.Docking2010.DocumentManagerStringId.Active) });

            // ToArray takes a copy before removal, so the loop does not change e.Actions while it
            // is being enumerated.
            var actionsToRemove = e.Actions
              .Where(a => documentCaptions.Contains(a.Caption))
              .ToArray();

            foreach (var a in actionsToRemove)
                e.Remove(a);
        }

        /// <summary>
        /// The board mode saved before zoom-square or stamping, so it can be restored afterwards.
        /// </summary>
        private DrawingBoardMode _prevMode;

        /// <summary>
        /// Reading turns MoveFigure into Select, so restoring never returns to MoveFigure; it lands
        /// in Select instead.
        /// </summary>
        private DrawingBoardMode PrevMode
        {
            get { return (_prevMode == DrawingBoardMode.MoveFigure) ? DrawingBoardMode.Select : _prevMode; }
            set { _prevMode = value; }
        }

        /// <summary>
        /// Makes the tool buttons act like radio buttons, then switches the board to the tool's
        /// mode or calls the map module.
        /// </summary>
        private void stepsGroup_ButtonChecked(object sender, DevExpress.XtraBars.Docking2010.ButtonEventArgs e)
        {
            // ShowSearchBox is not in this list, but ResetCheckedButtons skips it anyway, so all
            // four map toggles stay independent.
            if ((string)e.Button.Properties.Tag != "ShowMapControls" && (string)e.Button.Properties.Tag != "ShowMapScale" && (string)e.Button.Properties.Tag != "MapAutocalibrate")
                this.ResetCheckedButtons((string)e.Button.Properties.Tag);
            // The current mode is saved before zoom-square so that unchecking can return to it.
            if ((string)e.Button.Properties.Tag == "ZoomSelect")
            {
                PrevMode = DrawingBoard.DrawingBoardMode;
                DrawingBoard.SetDrawingMode(DrawingBoardMode.ZoomSquare);
            }
            if ((string)e.Button.Properties.Tag == "Crop")
            {
                DrawingBoard.SetDrawingMode(DrawingBoardMode.Crop);
            }
            if ((string)e.Button.Properties.Tag == "PerspectiveImageCorrection")
            {
                DrawingBoard.SetDrawingMode(DrawingBoardMode.Perspective);
            }
            if ((string)e.Button.Properties.Tag == "Select")
            {
                DrawingBoard.SetDrawingMode(DrawingBoardMode.Select);
            }
            if ((string)e.Button.Properties.Tag == "AreaMeasurement")
            {
                DrawingBoard.SetDrawingMode(DrawingBoardMode.ClosedPolyLine);
            }
            if ((string)e.Button.Properties.Tag == "LineMeasurement")
            {
                DrawingBoard.SetDrawingMode(DrawingBoardMode.Line);
            }
            if ((string)e.Button.Properties.Tag == "AngleMeasurement")
            {
                DrawingBoard.SetDrawingMode(DrawingBoardMode.Angle);
            }
            if ((string)e.Button.Properties.Tag == "MagicWand")
            {
                DrawingBoard.SetDrawingMode(DrawingBoardMode.MagicWand);
            }
            if ((string)e.Button.Properties.Tag == "EditPolyline")
            {
                DrawingBoard.SetDrawingMode(DrawingBoardMode.EditPolyLine);
            }
            // The map toggles act on the active map module only, which is expected to be a
            // GoogleMapModule.
            if ((string)e.Button.Properties.Tag == "ShowMapControls")
            {
                (windowsUIView1.ActiveDocument.Control as GoogleMapModule).ShowControls();
            }
            if ((string)e.Button.Properties.Tag == "ShowMapScale")
            {
                (windowsUIView1.ActiveDocument.Control as GoogleMapModule).ShowScale();
            }
            if ((string)e.Button.Properties.Tag == "ShowSearchBox")
            {
                (windowsUIView1.ActiveDocument.Control as GoogleMapModule).ShowSearchBox();
            }
            if ((string)e.Button.Properties.Tag == "MapAutocalibrate")
            {
                (windowsUIView1.ActiveDocument.Control as GoogleMapModule).SetAutocalibrated(true);
            }

        }

        /// <summary>
        /// Ends a tool when its button is unchecked by the user. ResetCheckedButtons locks events,
        /// so unchecks it makes do not reach this handler.
        /// </summary>
        private void stepsGroup_ButtonUnchecked(object sender, DevExpress.XtraBars.Docking2010.ButtonEventArgs e)
        {
            // Returns to the mode that was active before zoom-square, through PrevMode's
            // MoveFigure-to-Select mapping.
            if ((string)e.Button.Properties.Tag == "ZoomSelect")
            {
                DrawingBoard.SetDrawingMode(PrevMode);
            }
            // The crop is applied when its button is released. Only a successful crop refits and
            // re-stamps the image.
            if ((string)e.Button.Properties.Tag == "Crop")
            {
                if (DrawingBoard.CropSelection())
                {
                    DrawingBoard.FitImageToDrawingBoard();
                    CheckIfToStamp();
                }
            }
            // The perspective correction is applied the same way, but the board returns to
            // Calibrate mode whether or not it succeeded.
            if ((string)e.Button.Properties.Tag == "PerspectiveImageCorrection")
            {
                if (DrawingBoard.ApplyCrop())
                {
                    DrawingBoard.FitImageToDrawingBoard();
                    CheckIfToStamp();
                }
                DrawingBoard.SetDrawingMode(DrawingBoardMode.Calibrate);
            }
            // Each drawing tool falls back to zoom mode when it is unchecked.
            if ((string)e.Button.Properties.Tag == "EditPolyline")
            {
                DrawingBoard.SetDrawingMode(DrawingBoardMode.Zoom);
            }
            if ((string)e.Button.Properties.Tag == "Select")
            {
                DrawingBoard.SetDrawingMode(DrawingBoardMode.Zoom);
            }
            if ((string)e.Button.Properties.Tag == "AreaMeasurement")
            {
                DrawingBoard.SetDrawingMode(DrawingBoardMode.Zoom);
            }
            if ((string)e.Button.Properties.Tag == "LineMeasurement")
            {
                DrawingBoard.SetDrawingMode(DrawingBoardMode.Zoom);
            }
            if ((string)e.Button.Properties.Tag == "AngleMeasurement")
            {
                DrawingBoard.SetDrawingMode(DrawingBoardMode.Zoom);
            }
            if ((string)e.Button.Properties.Tag == "MagicWand")
            {
                DrawingBoard.SetDrawingMode(DrawingBoardMode.Zoom);
            }

            // Each map toggle's uncheck reverses its checked call on the active map module.
            if ((string)e.Button.Properties.Tag == "ShowMapControls")
            {
                (windowsUIView1.ActiveDocument.Control as GoogleMapModule).HideControls();
            }
            if ((string)e.Button.Properties.Tag == "ShowMapScale")
            {
                (windowsUIView1.ActiveDocument.Control as GoogleMapModule).HideScale();
            }
            if ((string)e.Button.Properties.Tag == "ShowSearchBox")
            {
                (windowsUIView1.ActiveDocument.Control as GoogleMapModule).HideSearchBox();
            }
            if ((string)e.Button.Properties.Tag == "MapAutocalibrate")
            {
                (windowsUIView1.ActiveDocument.Control as GoogleMapModule).SetAutocalibrated(false);
            }
        }

        /// <summary>
        /// Puts a stamp on the image by switching briefly into Stamp mode, then restores the
        /// earlier mode.
        /// </summary>
        private void CheckIfToStamp()
        {
            PrevMode = DrawingBoard.DrawingBoardMode;
            // The stamp is white Arial 20pt text made of the application name followed by " App
            // Type".
            DrawingBoard.SetDrawingMode(DrawingBoardMode.Stamp, System.Drawing.Color.White, "Arial, 20pt", Calsaria.Quantify.WinUI.Properties.LanguageStrings.ApplicationName + " App Type");
            // PrevMode is shared with zoom-square. Stamping while zoom-square is checked replaces
            // the mode that its uncheck would restore.
            DrawingBoard.SetDrawingMode(PrevMode);
        }

        /// <summary>
        /// Always cancels, so the view's navigation bars never show and navigation stays on the
        /// page group's buttons and hot keys.
        /// </summary>
        private void windowsUIView1_NavigationBarsShowing(object sender, DevExpress.XtraBars.Docking2010.Views.WindowsUI.NavigationBarsCancelEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Only an OK result changes anything. The unit code and length are read from the Calibrate
        /// module's editors and parsed, and nothing in this handler catches a failed parse.
        /// </summary>
        private void windowsUIView1_FlyoutHidden(object sender, DevExpress.XtraBars.Docking2010.Views.WindowsUI.FlyoutResultEventArgs e)
        {
            if (e.Result == DialogResult.OK)
            {
                CalibrateModule module = (CalibrateModule)flyout1.Document.Control;
                // Uses the same code-to-unit mapping as the constructor; for example code 3 gives
                // Centimeters.
                DrawingBoard.CalibrationUnit = GetImageUnit(Int32.Parse(module.UnitComboBox.EditValue.ToString()));
                DrawingBoard.CalibrationLenght = double.Parse(module.LengthSpinEdit.EditValue.ToString());
           }
        }

        /// <summary>
        /// These strings must match the cases in hotKey1_HotKeyPressed exactly; a key registered
        /// here without a case does nothing.
        /// </summary>
        private void registerKeys()
        {
            hotKey1.AddHotKey("Right");
            hotKey1.AddHotKey("Left");
            hotKey1.AddHotKey("Delete");
            hotKey1.AddHotKey("Control+Oemplus");
            hotKey1.AddHotKey("Control+OemMinus");
            hotKey1.AddHotKey("Control+D0");
            hotKey1.AddHotKey("Escape");
        }

        /// <summary>
        /// Unregisters every key when the form closes.
        /// </summary>
        private void ProcessWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            hotKey1.RemoveAllKeys();
        }

        /// <summary>
        /// Keys are registered only once the form loads, so shortcuts are not active before the
        /// form is shown.
        /// </summary>
        private void ProcessWizard_Load(object sender, EventArgs e)
        {
            registerKeys();
        }

        /// <summary>
        /// Created and added to Controls in the constructor.
        /// </summary>
        public HotKey hotKey1;

    }
}
