using System;
using System.Drawing;
using System.IO;
using Calsaria.Quantify.WinUI.Presentations.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Quantify.Framework.Domain;
using Xunit;

namespace ZenvoDex.Tests.Main
{
    /// <summary>The images grid and the fixed calibration item, through the program's window, over restarts.</summary>
    public class ExplorerTests
    {
        private static GridView ImagesGrid(ZenvoDexWindow window)
        {
            return (GridView)ProgramRun.Field(window.ProjectExplorer, "UxImagesGrid");
        }

        [Fact]
        public void DescriptionTypedInTheImagesGrid_IsThereAfterARestart()
        {
            string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            ProgramRun.Start(() =>
            {
                ZenvoDexWindow window = ProgramRun.OpenWindow();
                window.OpenImageFile(ProgramRun.NewImage());
                GridView grid = ImagesGrid(window);
                grid.FocusedColumn = grid.Columns["Description"];
                grid.ShowEditor();
                grid.ActiveEditor.EditValue = "Left knee";
                grid.CloseEditor(true);
                window.Close();
                return null;
            }, home);
            string description = (string)ProgramRun.Start(() =>
            {
                ZenvoDexWindow window = ProgramRun.OpenWindow();
                GridView grid = ImagesGrid(window);
                object value = grid.GetRowCellValue(grid.FocusedRowHandle, grid.Columns["Description"]);
                window.Close();
                return value;
            }, home);

            Assert.Equal("Left knee", description);
        }

        [Fact]
        public void RotateRight_OnTheImageSelectedInTheGrid_KeepsItFocusedAndShown()
        {
            string[] result = (string[])ProgramRun.Start(() =>
            {
                ZenvoDexWindow window = ProgramRun.OpenWindow();
                window.OpenImageFile(ProgramRun.NewImage());
                window.OpenImageFile(ProgramRun.NewImage());
                GridView grid = ImagesGrid(window);
                QImage first = window.ProjectExplorer.ActiveProjectItem.Images[0];
                grid.FocusedRowHandle = grid.GetRowHandle(0);
                window.DrawingBoard.RotateRight();
                Size shown;
                using (Image image = Image.FromStream(new MemoryStream(window.DrawingBoard.GetImageWithResults())))
                    shown = image.Size;
                string[] seen = { (grid.GetFocusedRow() == first).ToString(), (ProgramRun.Field(window, "m_BoardImage") == first).ToString(), shown.ToString() };
                window.Close();
                return seen;
            });

            Assert.Equal(new[] { "True", "True", new Size(100, 200).ToString() }, result);
        }

        [Fact]
        public void FixedCalibrationTicked_StaysTickedOverThreeStarts()
        {
            string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            ProgramRun.Start(() =>
            {
                ZenvoDexWindow window = ProgramRun.OpenWindow();
                window.OpenImageFile(ProgramRun.NewImage());
                window.FixedCalibrationBarCheckItem.Checked = true;
                window.Close();
                return null;
            }, home);
            // Each later start shows whether the item is ticked and the explorer applies it, then loads an image.
            Func<object> start = () =>
            {
                ZenvoDexWindow window = ProgramRun.OpenWindow();
                bool ticked = window.FixedCalibrationBarCheckItem.Checked && window.ProjectExplorer.FixedCalibration;
                window.OpenImageFile(ProgramRun.NewImage());
                window.Close();
                return ticked;
            };

            Assert.True((bool)ProgramRun.Start(start, home));
            Assert.True((bool)ProgramRun.Start(start, home));
        }
    }
}
