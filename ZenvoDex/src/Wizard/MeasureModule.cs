/*
 * Provides the measure step of the wizard and turns a map zoom level into a drawing-board
 * calibration. CalibrateFromMap reads a length and a unit code for the zoom level from two
 * parallel tables. It converts the code into a Unit through GetImageUnit and stores both on the
 * drawing board. It then switches the board to map auto-calibrate mode with a distance per pixel
 * from the Calculator. The lifecycle overrides defer to BaseModule.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010.Views.WindowsUI;
using DevExpress.XtraEditors;
using Calsaria.Quantify.Framework;
using Quantify.Framework.CalculateHelpers;
using Calsaria.Quantify.WinUI.Presentations.Forms;

namespace Calsaria.Quantify.WinUI.Presentations.Wizard
{
    public partial class MeasureModule : BaseModule
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MeasureModule"/> class.
        /// </summary>
        public MeasureModule()
        {
            InitializeComponent();
        }

        /// <summary>
        /// View title
        /// </summary>
        public override string ModuleCaption
        {
            get
            {
                return Properties.LanguageStrings.WizardMeasure;
            }
        }

        internal override void HideModule()
        {
            base.HideModule();
        }

        internal override void InitModule(IDXMenuManager manager, IDrawingBoard drawingBoard, DrawingViewPanel drawingPanel, WindowsUIView windowsUIView, ProcessWizard processWizard)
        {
            base.InitModule(manager, drawingBoard, drawingPanel, windowsUIView, processWizard);
        }

        internal override void ShowModule(object item)
        {
            base.ShowModule(item);
            // The panels are raised after the base show step so that controls it displays cannot
            // cover the navigation panels; next is raised last and ends frontmost.
            this.prevButtonPanel.BringToFront();
            this.nextButtonPanel.BringToFront();
        }

        /// <summary>
        /// mapsZoomLevel must be 0 to 20, because both tables hold 21 entries and are indexed
        /// without a check, so any other value throws IndexOutOfRangeException.
        /// </summary>
        public void CalibrateFromMap(int mapsZoomLevel, decimal mapsLatValue)
        {
            // Indexed by zoom level. For example, level 7 gives 50 with Kilometers from
            // zoomToUnit, and level 14 gives 500 with Meters; levels 0 to 3 hold zero in both
            // tables.
            var zoomToKm = new double[]
            {
                0,
                0,
                0,
                0,
                500,
                200,
                100,
                50,
                20,
                10,
                5,
                2,
                2,
                1,
                500,
                200,
                100,
                50,
                20,
                10,
                10
            };

            // Levels 4 to 13 map to Kilometers and levels 14 to 20 map to Meters, stored as int.
            var zoomToUnit = new int[]
            {
                0,
                0,
                0,
                0,
                (int)Unit.Kilometers,
                (int)Unit.Kilometers,
                (int)Unit.Kilometers,
                (int)Unit.Kilometers,
                (int)Unit.Kilometers,
                (int)Unit.Kilometers,
                (int)Unit.Kilometers,
                (int)Unit.Kilometers,
                (int)Unit.Kilometers,
                (int)Unit.Kilometers,
                (int)Unit.Meters,
                (int)Unit.Meters,
                (int)Unit.Meters,
                (int)Unit.Meters,
                (int)Unit.Meters,
                (int)Unit.Meters,
                (int)Unit.Meters
            };

            DrawingBoard.CalibrationLenght = zoomToKm[mapsZoomLevel];
            DrawingBoard.CalibrationUnit = GetImageUnit(zoomToUnit[mapsZoomLevel]);

            // Length and unit are already on the board when the mode switch receives this distance
            // per pixel.
            var distPerPixel = Calculator.GetMapCalibration(mapsZoomLevel, mapsLatValue);
            DrawingBoard.SetDrawingMode(DrawingBoardMode.MapAutoCalibrate, distPerPixel);
        }

        /// <summary>
        /// Compares the decimal text of value with that of each member's int value in turn, which
        /// matches exactly when the ints are equal. The first match wins, and an unmatched code
        /// returns Feet. For example, (int)Unit.Millimeters matches the first test and returns
        /// Millimeters.
        /// </summary>
        private Unit GetImageUnit(int value)
        {
            var temp = Unit.Feet;

            if (value.ToString() == ((int)(Unit.Millimeters)).ToString())
            {
                temp = Unit.Millimeters;
            }

            else if (value.ToString() == ((int)(Unit.Meters)).ToString())
            {
                temp = Unit.Meters;
            }

            else if (value.ToString() == ((int)(Unit.Centimeters)).ToString())
            {
                temp = Unit.Centimeters;
            }

            else if (value.ToString() == ((int)(Unit.Kilometers)).ToString())
            {
                temp = Unit.Kilometers;
            }

            else if (value.ToString() == ((int)(Unit.Inches)).ToString())
            {
                temp = Unit.Inches;
            }

            else if (value.ToString() == ((int)(Unit.Feet)).ToString())
            {
                temp = Unit.Feet;
            }

            else if (value.ToString() == ((int)(Unit.Yards)).ToString())
            {
                temp = Unit.Yards;
            }

            else if (value.ToString() == ((int)(Unit.Mil)).ToString())
            {
                temp = Unit.Mil;
            }

            else if (value.ToString() == ((int)(Unit.Miles)).ToString())
            {
                temp = Unit.Miles;
            }

            else if (value.ToString() == ((int)(Unit.Nmi)).ToString())
            {
                temp = Unit.Nmi;
            }

            else if (value.ToString() == ((int)(Unit.Pixels)).ToString())
            {
                temp = Unit.Pixels;
            }

            return temp;
        }
    }
}
