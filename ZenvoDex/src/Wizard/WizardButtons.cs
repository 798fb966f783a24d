/*
 * Defines the tag strings that identify wizard, view, editing, measurement, map and video buttons,
 * and looks up a button in a DevExpress content-container button collection by matching its Tag
 * against one of these strings.
 */
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraEditors.ButtonPanel;
using DevExpress.XtraBars.Docking2010.Views.WindowsUI;

namespace Calsaria.Quantify.WinUI.Presentations.Wizard
{
    public class WizardButtons
    {
        /// <summary>
        /// Each value is compared to a button's Tag with ordinary case-sensitive string equality,
        /// so a button must carry exactly this text to be found.
        /// </summary>
        public const string EditPolyline = "EditPolyline";
        public const string Finish = "Finish";
        public const string Next = "Next";
        public const string Back = "Back";
        public const string Cancel = "Cancel";

        public const string ZoomIn = "ZoomIn";
        public const string ZoomOut = "ZoomOut";
        public const string ZoomSelect = "ZoomSelect";
        public const string FitToWindow = "FitToWindow";
        public const string EffectiveSize = "EffectiveSize";

        public const string RotateLeft = "RotateLeft";
        public const string RotateRight = "RotateRight";

        public const string Delete = "Delete";
        public const string ClearAll = "ClearAll";

        public const string Filter = "Filter";
        public const string Crop = "Crop";
        public const string Skew = "Skew";
        public const string EdgeDark = "EdgeDark";
        public const string EdgeLight = "EdgeLight";

        public const string Select = "Select";
        public const string AreaMeasurement = "AreaMeasurement";
        public const string LineMeasurement = "LineMeasurement";
        public const string AngleMeasurement = "AngleMeasurement";
        public const string MagicWand = "MagicWand";

        public const string Reset = "Reset";
        public const string ShowMapControls = "ShowMapControls";
        public const string ShowSearchBox = "ShowSearchBox";
        public const string ShowMapScale = "ShowMapScale";

        public const string MapAutocalibrate = "MapAutocalibrate";
        public const string Calibrate = "Calibrate";

        /// <summary>
        /// The value differs from the field name, so a button must be tagged
        /// "PerspectiveImageCorrection" to match.
        /// </summary>
        public const string Perpsective = "PerspectiveImageCorrection";

        public const string VideoBackButton = "VideoBackButton";
        public const string VideoRecButton = "VideoRecButton";
        public const string VideoStopButton = "VideoStopButton";
        public const string VideoPlayButton = "VideoPlayButton";
        public const string VideoForwardButton = "VideoForwardButton";

        /// <summary>
        /// Returns the first button in collection order whose Tag equals the given tag, or null
        /// when none does.
        /// </summary>
        public static IBaseButton GetButtonByTag(ContentContainerButtonCollection buttons, string tag)
        {
            // The typed foreach casts every element, so an element that is not a WindowsUIButton
            // throws an InvalidCastException.
            foreach (WindowsUIButton button in buttons)
                if (button.Tag as string == tag)
                    return button;

            // Reached on an empty collection or when no Tag matches.
            return null;
        }
    }
}
