// Stand-in for DevExpress.LookAndFeel, DevExpress.Skins, DevExpress.Data and two export options of DevExpress.XtraPrinting, written from their callers in ZenvoDex.
using System;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }

    /// <summary>Skin settings of a control; the skin is a name only (controls paint in the Windows Forms style).</summary>
    public class UserLookAndFeel
    {
        static readonly UserLookAndFeel s_default = new UserLookAndFeel();

        public static UserLookAndFeel Default => s_default;

        public string SkinName { get; set; } = "";
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public Color SkinMaskColor { get; set; } = Color.Empty;
        public Color SkinMaskColor2 { get; set; } = Color.Empty;

        public string ActiveSkinName => UseDefaultLookAndFeel && this != s_default ? s_default.SkinName : SkinName;

        /// <summary>
        /// Only sets SkinName and UseDefaultLookAndFeel and leaves Style as it was, whereas
        /// DevExpress's SetSkinStyle also switches Style to Skin.
        /// </summary>
        public void SetSkinStyle(string skinName)
        {
            SkinName = skinName;
            UseDefaultLookAndFeel = false;
        }
    }

    /// <summary>Holds the application's default look and feel.</summary>
    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer container) { container?.Add(this); }

        public UserLookAndFeel LookAndFeel => UserLookAndFeel.Default;
    }
}

namespace DevExpress.Skins
{
    public static class SkinManager
    {
        public static bool AllowFormSkins { get; private set; }

        /// <summary>
        /// Only sets the flag; no form is painted with a skin, unlike DevExpress, where this makes
        /// XtraForm borders and title bars drawn by the skin.
        /// </summary>
        public static void EnableFormSkins()
        {
            AllowFormSkins = true;
        }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs() : this(CollectionChangeAction.Refresh, -1) { }
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow)
        {
            Action = action;
            ControllerRow = controllerRow;
        }

        public CollectionChangeAction Action { get; }
        public int ControllerRow { get; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.XtraPrinting
{
    public enum TextExportMode { Value, Text }

    public class XlsExportOptions
    {
        public XlsExportOptions() { }
        public XlsExportOptions(TextExportMode textExportMode, bool showGridLines, bool exportHyperlinks)
        {
            TextExportMode = textExportMode;
            ShowGridLines = showGridLines;
            ExportHyperlinks = exportHyperlinks;
        }

        public TextExportMode TextExportMode { get; set; } = TextExportMode.Value;
        public bool ShowGridLines { get; set; }
        public bool ExportHyperlinks { get; set; } = true;
        public string SheetName { get; set; } = "Sheet";
    }
}
