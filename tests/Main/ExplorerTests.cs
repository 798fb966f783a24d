/*
 * Drives the main window's project explorer through ProgramRun. Each Start is a fresh AppDomain,
 * and passing the same home folder to a second Start makes it a restart that reads what the first
 * stored. Private grids, tab groups and buttons are reached by field name through
 * ProgramRun.Field. Toolbar clicks go through WizardTests.Click and clicks on the board through
 * DrawingBoardTests. Every step closes the window before returning a string or array, and the test
 * asserts only after all starts have run.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using Calsaria.Quantify.Framework;
using Calsaria.Quantify.WinUI.Presentations.Forms;
using Calsaria.Quantify.WinUI.Presentations.Forms.Controls;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using Quantify.Framework.Domain;
using Xunit;
using ZenvoDex.Tests.DrawingBoard;
using ZenvoDex.Tests.Wizard;

namespace ZenvoDex.Tests.Main
{
    /// <summary>The images grid and the fixed calibration item, through the program's window, over restarts.</summary>
    public class ExplorerTests
    {
        private static GridView ImagesGrid(ZenvoDexWindow window)
        {
            // Reads the explorer's private field by name; if the field is renamed, GetField gives
            // null and the call throws.
            return (GridView)ProgramRun.Field(window.ProjectExplorer, "UxImagesGrid");
        }

        [Fact]
        public void DescriptionTypedInTheImagesGrid_IsThereAfterARestart()
        {
            // The folder is only named here; ProgramRun.Start creates it on first use.
            string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            ProgramRun.Start(() =>
            {
                ZenvoDexWindow window = ProgramRun.OpenWindow();
                window.OpenImageFile(ProgramRun.NewImage());
                GridView grid = ImagesGrid(window);
                // The value is typed through the grid's in-place editor and committed by closing
                // it. The restart therefore checks the grid's own path into the database rather
                // than a direct property set.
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
                // After the restart the one stored image is the focused row, and its Description
                // cell is read back from the grid.
                object value = grid.GetRowCellValue(grid.FocusedRowHandle, grid.Columns["Description"]);
                window.Close();
                return value;
            }, home);

            Assert.Equal("Left knee", description);
        }

        [Fact]
        public void RemoveImage_OfOneOfThreeInACourse_IsGoneAfterARestartAndTheOtherTwoStay()
        {
            string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string kept = (string)ProgramRun.Start(() =>
            {
                ZenvoDexWindow window = ProgramRun.OpenWindow();
                string[] images = { ProgramRun.NewImage(), ProgramRun.NewImage(), ProgramRun.NewImage() };
                foreach (string image in images)
                    window.OpenImageFile(image);
                GridView grid = ImagesGrid(window);
                // Focuses the row of the middle image by its path; First throws if the grid holds
                // no such row.
                grid.FocusedRowHandle = Enumerable.Range(0, grid.RowCount).First(i => ((QImage)grid.GetRow(i)).ImagePath == images[1]);
                WizardTests.Click(window.RemoveImageButton);
                window.Close();
                return images[0] + " " + images[2];
            }, home);
            string restarted = (string)ProgramRun.Start(() =>
            {
                ZenvoDexWindow window = ProgramRun.OpenWindow();
                GridView grid = ImagesGrid(window);
                // Both the kept paths and the restarted grid's paths are sorted, so the check does
                // not depend on row order.
                string paths = string.Join(" ", Enumerable.Range(0, grid.RowCount).Select(i => ((QImage)grid.GetRow(i)).ImagePath).OrderBy(p => p));
                window.Close();
                return paths;
            }, home);

            Assert.Equal(string.Join(" ", kept.Split(' ').OrderBy(p => p)), restarted);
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
                // The course's first image is taken from the explorer and row 0 is focused. The
                // later check that the focused row is that image relies on the grid listing the
                // course's images in the same order.
                QImage first = window.ProjectExplorer.ActiveProjectItem.Images[0];
                grid.FocusedRowHandle = grid.GetRowHandle(0);
                window.DrawingBoard.RotateRight();
                Size shown;
                // The board's picture with results is decoded to read its size: a 200 x 100 image
                // turned right shows as 100 x 200.
                using (Image image = Image.FromStream(new MemoryStream(window.DrawingBoard.GetImageWithResults())))
                    shown = image.Size;
                // After the rotation the image must still be the grid's focused row and the
                // window's private board image.
                string[] seen = { (grid.GetFocusedRow() == first).ToString(), (ProgramRun.Field(window, "m_BoardImage") == first).ToString(), shown.ToString() };
                window.Close();
                return seen;
            });

            Assert.Equal(new[] { "True", "True", new Size(100, 200).ToString() }, result);
        }

        /// <summary>Whether the fixed calibration item is ticked and applied, and the calibration and rulers of the shown image in the database.</summary>
        private static string Calibration(ZenvoDexWindow window)
        {
            // The image is read through a new UnitOfWork, so its unit values and rulers come from
            // the database rather than the window's objects. The text holds the ticked-and-applied
            // flag, then factor, unit and each ruler's points.
            QImage image = new XPCollection<QImage>(new UnitOfWork()).Single(i => i.Oid == window.ProjectExplorer.ActiveImage.Oid);
            return (window.FixedCalibrationBarCheckItem.Checked && window.ProjectExplorer.FixedCalibration) + " " + image.UnitFactor + " " + image.UnitValue + " "
                + string.Join(";", image.Measurements.Where(m => m.MeasurementType == MeasurementType.Ruler).Select(m => string.Join(" ", m.FigurePoints)));
        }

        [Fact]
        public void FixedCalibrationTickedWithADrawnRuler_IsAppliedToTheImageAddedLastAtEachOfThreeStarts()
        {
            string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string first = (string)ProgramRun.Start(() =>
            {
                ZenvoDexWindow window = ProgramRun.OpenWindow();
                window.OpenImageFile(ProgramRun.NewImage());
                // A calibration length of 50 is set, and with the calibrate item checked a ruler
                // is drawn by two board clicks at (10, 20) and (110, 20). Ticking fixed
                // calibration then makes the next added image take that ruler.
                window.CalibrationLenghtValuebarEditItem.EditValue = 50.0;
                WizardTests.Click(window.EffektiveBarButtonItem);
                window.CalibrateBarButtonItem.Checked = true;
                DrawingBoardTests.Clicks(window.DrawingBoard, 10, 20, 110, 20);
                window.FixedCalibrationBarCheckItem.Checked = true;
                window.OpenImageFile(ProgramRun.NewImage());
                string added = Calibration(window);
                // Both images carry the fixed ruler now: going from one to the other applies nothing.
                int applied = 0;
                // Counting AppliedFixedCalibration while focus moves to row 0 and back to row 1
                // gives the zero in the expected text.
                window.ProjectExplorer.AppliedFixedCalibration += (s, e) => applied++;
                GridView grid = ImagesGrid(window);
                grid.FocusedRowHandle = grid.GetRowHandle(0);
                grid.FocusedRowHandle = grid.GetRowHandle(1);
                window.Close();
                return added + " applied " + applied;
            }, home);
            // Each later start adds one more image to the same home, and its calibration text must
            // match the first start's. The ticked item and the fixed ruler therefore have to
            // survive each restart.
            Func<object> start = () =>
            {
                ZenvoDexWindow window = ProgramRun.OpenWindow();
                window.OpenImageFile(ProgramRun.NewImage());
                string added = Calibration(window);
                window.Close();
                return added;
            };

            // The expected text reads: ticked and applied, factor 50, unit Centimeters, one ruler
            // from (10, 20) to (110, 20), and no application while switching rows.
            Assert.Equal("True 50 " + Unit.Centimeters + " {X=10,Y=20} {X=110,Y=20} applied 0", first);
            first = first.Replace(" applied 0", "");
            Assert.Equal(first, ProgramRun.Start(start, home));
            Assert.Equal(first, ProgramRun.Start(start, home));
        }

        [Fact]
        public void CancelledAddsOfAWorkspaceAnObjectAndACourse_LeaveNoRowAfterACourseSwitchAndARestart()
        {
            string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            ProgramRun.Start(() =>
            {
                ZenvoDexWindow window = ProgramRun.OpenWindow();
                var tabs = (TabbedControlGroup)ProgramRun.Field(window.ProjectExplorer, "tabbedControlGroup2");
                string[] explorers = { "workspaceControl1", "projectControl1", "projectItemControl1" };
                object explorer = null;
                for (int level = 0; level < explorers.Length; level++)
                {
                    // Tab pages 0, 1 and 2 show the workspace, object and course explorer
                    // controls, in the same order as the names listed above.
                    tabs.SelectedTabPageIndex = level;
                    // Each level's Add is started and then cancelled, which must leave no new row
                    // behind. After the loop, explorer holds the course control.
                    explorer = ProgramRun.Field(window.ProjectExplorer, explorers[level]);
                    ((SimpleButton)ProgramRun.Field(explorer, "AddButton")).PerformClick();
                    ((SimpleButton)ProgramRun.Field(explorer, "CancelAddButton")).PerformClick();
                }
                // A second course, added and shown, switches the course.
                ((SimpleButton)ProgramRun.Field(explorer, "AddButton")).PerformClick();
                ((TextEdit)ProgramRun.Field(explorer, "AddNameTextEdit")).Text = "Second";
                ((SimpleButton)ProgramRun.Field(explorer, "SaveAddButton")).PerformClick();
                window.Close();
                return null;
            }, home);
            string[] stored = (string[])ProgramRun.Start(() =>
            {
                ZenvoDexWindow window = ProgramRun.OpenWindow();
                // The second start counts the workspaces control's data source and lists every
                // stored workspace, object and course through a new UnitOfWork, so the database
                // itself is read.
                var workspaces = (IList)((WorkspaceControl)ProgramRun.Field(window.ProjectExplorer, "workspaceControl1")).DataSource;
                UnitOfWork session = new UnitOfWork();
                string[] names = { workspaces.Count + " " + string.Join(", ", new XPCollection<QWorkspace>(session).Select(w => w.Name)), string.Join(", ", new XPCollection<QProject>(session).Select(p => p.Name)),
                    string.Join(", ", new XPCollection<QProjectItem>(session).Select(c => c.Name)) };
                window.Close();
                return names;
            }, home);

            // Only the default tree and the saved course 'Second' may exist: one workspace in both
            // the control and the database, one object and two courses.
            Assert.Equal(new[] { "1 Workspace(1)", "Workspace(1)_Object(1)", "Workspace(1)_Object(1)_Course(1), Second" }, stored);
        }
    }
}
