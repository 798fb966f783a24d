/*
 * Lists drawing-board modes, numbered from zero in declaration order.
 */
namespace Calsaria.Quantify.Framework
{
    public enum DrawingBoardMode
    {
        Line,
        PolyLine,
        ClosedPolyLine,
        Circle,
        Rectangle,
        MagicWand,
        Dots,
        MagicWandExclusive,
        EditPolyLine,
        Select,
        Zoom,
        Calibrate,
        AutoCalibrate,
        MapAutoCalibrate,
        SelectRectangle,
        /// <summary>
        /// None equals 15, so a default or zeroed value reads as Line, not None.
        /// </summary>
        None,
        Angle,
        Text,
        Perspective,
        // Names used by the wizard (ProcessWizard, MeasureModule).
        ZoomSquare = Perspective + 1,
        Crop,
        MoveFigure,
        Stamp
    }
}
