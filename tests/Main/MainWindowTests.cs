/*
 * Runs the real program inside tests. ProgramRun.Start makes an AppDomain configured by the
 * program's config file, with HOME and XDG_DATA_HOME pointing at a home folder, runs one step
 * there and unloads it, so two starts in one folder are a run and a restart. Inside a step,
 * OpenWindow passes the licence check and Program's private start steps by reflection, then shows
 * ZenvoDexWindow. Tests work its bar items, board and grids, and read the same measurements from
 * the grid, a fresh UnitOfWork on the database and the board. Helpers pump messages, catch message
 * boxes and previews with timers, make blank PNGs and read private fields.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Calsaria.Quantify.Framework;
using Calsaria.Quantify.WinUI.Application;
using Calsaria.Quantify.WinUI.Presentations.Forms;
using Calsaria.QuantifyImage;
using DevExpress.Xpo;
using DevExpress.XtraGrid.Views.Grid;
using Quantify.Framework.Domain;
using Windows.Services.Store;
using Xunit;
using ZenvoDex.Tests.DrawingBoard;
using ZenvoDex.Tests.Wizard;

namespace ZenvoDex.Tests.Main
{
    /// <summary>
    /// Starts the program in a fresh AppDomain configured by ZenvoDex.exe.config, with its data in
    /// a temporary home folder.
    /// </summary>
    public class ProgramRun : MarshalByRefObject
    {
        /// <summary>A start in the home folder given, so that two starts in one folder are a restart.</summary>
        public static object Start(Func<object> step, string home = null)
        {
            // Without a home, each start gets its own random folder and so begins with no stored
            // data.
            home = home ?? Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(home);
            // Environment variables belong to the process, so the domain made below sees these
            // too. Both are set on every start, so a restart with the same home reads the same
            // folder.
            Environment.SetEnvironmentVariable("HOME", home);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(home, ".local", "share"));
            string folder = Path.GetDirectoryName(new Uri(typeof(ProgramRun).Assembly.CodeBase).LocalPath);
            // Pointing ConfigurationFile at the program's config makes the new domain read
            // ZenvoDex.exe.config instead of the test host's configuration.
            AppDomainSetup setup = new AppDomainSetup { ApplicationBase = folder, ConfigurationFile = Path.Combine(folder, "ZenvoDex.exe.config") };
            AppDomain domain = AppDomain.CreateDomain("ZenvoDex", null, setup);
            try
            {
                // ProgramRun is a MarshalByRefObject, so this is a proxy and Run executes the step
                // inside the new domain; the step and what it returns have to cross the boundary.
                ProgramRun run = (ProgramRun)domain.CreateInstanceAndUnwrap(typeof(ProgramRun).Assembly.FullName, typeof(ProgramRun).FullName);
                return run.Run(step);
            }
            finally
            {
                // Unloading in finally, even after a failed step, discards the domain's statics,
                // open forms and data layer before the next start.
                AppDomain.Unload(domain);
            }
        }

        public object Run(Func<object> step)
        {
            return step();
        }

        /// <summary>
        /// Main's steps behind a paid licence: the check, configuration, data layer, culture and
        /// schema.
        /// </summary>
        public static void PassLicenceAndStart()
        {
            // The store licence is replaced before the check, and the assertion below requires the
            // check to pass with it. The licence test skips this and sees the check fail.
            StoreContext.License = new StoreAppLicense(false, true, DateTimeOffset.MaxValue);
            Assert.True(Program.CheckTrialLicenseAsync().Result);
            // Each step is a private static method of Program, looked up by name and expected to
            // return true, with the schema update run after InitializeXpo. A renamed method makes
            // GetMethod give null and Invoke throw, and the step name is the failure message.
            foreach (string step in new[] { "LoadConfigFile", "InitializeXpo", "LoadCulture", "UpdateDatabaseSchema" })
            {
                Assert.True((bool)typeof(Program).GetMethod(step, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null), step);
            }
        }

        public static ZenvoDexWindow OpenWindow()
        {
            PassLicenceAndStart();
            ZenvoDexWindow window = new ZenvoDexWindow();
            window.Show();
            // DoEvents lets the shown window's load and layout messages run before the test
            // touches its controls.
            System.Windows.Forms.Application.DoEvents();
            return window;
        }

        /// <summary>A blank 200 x 100 PNG file in the temp folder.</summary>
        public static string NewImage()
        {
            // A random name per call gives each image a distinct path, which the tests use to tell
            // images apart in the grid.
            string image = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".png");
            using (Bitmap bitmap = new Bitmap(200, 100))
            {
                bitmap.Save(image, ImageFormat.Png);
            }
            return image;
        }

        /// <summary>Lets the window's and the camera's timers run for a while.</summary>
        public static void Pump(int milliseconds)
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();
            // Windows Forms timers tick only while messages are pumped on this thread, so the loop
            // keeps calling DoEvents, with a 10 ms sleep between calls, until the time is up.
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>Runs the action and gives the caption and text of the message box it shows, closed then.</summary>
        public static string MessageOf(Action show)
        {
            string message = null;
            // A Windows Forms timer ticks through the message loop, which a modal message box
            // keeps running while show blocks. The tick can therefore read and close the box from
            // inside show, and message stays null until a form is found.
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                // The newest open form is taken as the box, so the box must be the last form
                // opened when the timer fires.
                Form box = System.Windows.Forms.Application.OpenForms.Cast<Form>().LastOrDefault();
                if (box != null)
                {
                    // Mono's message box draws its text itself rather than in a label.
                    FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    message = box.Text + ": " + (text != null ? text.GetValue(box) : string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text)));
                    // The timer stops before the box is closed, so only one box is read, and
                    // closing it lets the blocked call return.
                    timer.Stop();
                    box.Close();
                }
            };
            timer.Start();
            show();
            return message;
        }

        public static object Field(object owner, string name)
        {
            // These flags find private instance fields of the object's runtime type but not
            // private fields declared by a base class; a missing name gives null and then a
            // NullReferenceException.
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }
    }

    public class MainWindowTests
    {
        [Fact]
        public void StartedAsAUserStarts_TheLicenceCheckShowsTheExpiredTrialAndStops()
        {
            string[] result = (string[])ProgramRun.Start(() =>
            {
                // Without PassLicenceAndStart the check runs against the licence the new domain
                // starts with. MessageOf catches and closes the message box it shows, so the
                // result can be read.
                bool licensed = false;
                string message = ProgramRun.MessageOf(() => licensed = Program.CheckTrialLicenseAsync().Result);
                return new[] { licensed.ToString(), message };
            });

            Assert.Equal("False", result[0]);
            Assert.Contains("trial expired", result[1]);
        }

        [Fact]
        public void ImageLineAndCsv_GoThroughTheWindowIntoTheCourseAndTheDatabase()
        {
            string[] result = (string[])ProgramRun.Start(() =>
            {
                ZenvoDexWindow window = ProgramRun.OpenWindow();
                string image = ProgramRun.NewImage();
                window.OpenImageFile(image);
                IProjectExplorer explorer = window.ProjectExplorer;
                var imagesGrid = (DevExpress.XtraGrid.Views.Grid.GridView)ProgramRun.Field(explorer, "UxImagesGrid");
                QImage shown = imagesGrid.GetRow(imagesGrid.FocusedRowHandle) as QImage;

                // The 100 px ruler from (10, 20) to (110, 20) stands for 50 mm, so 1 px is 0.5 mm
                // and Figure1's path of 50 + 50 = 100 px measures 50 mm.
                window.UnitBarEditItem.EditValue = (int)Unit.Millimeters;
                window.CalibrationLenghtValuebarEditItem.EditValue = 50.0;
                window.DrawingBoard.AddFigure(Line("Ruler", MeasurementType.Ruler, 10, 20, 110, 20));
                window.DrawingBoard.AddFigure(new QFigure(null) { Name = "Figure1", FigureType = MeasurementType.ContinuousLine, Points = { new Point(10, 50), new Point(60, 50), new Point(60, 100) } });
                var measurementsGrid = (DevExpress.XtraGrid.Views.Grid.GridView)ProgramRun.Field(explorer, "MeasurementsGridView");
                // The measurements grid holds two rows: the ruler and Figure1.
                int rows = ((IList)measurementsGrid.GridControl.DataSource).Count;
                // A new UnitOfWork reads the stored measurements from the database, not the
                // window's session.
                string stored = string.Join(";", new XPCollection<QMeasurement>(new UnitOfWork()).Select(m => m.Name + "=" + m.Length + " " + (m.Unit == Unit.Millimeters ? "mm" : m.Unit.ToString())));

                string csv = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".csv");
                // The course is exported before the calibration length changes, so the file holds
                // Figure1 at 50 (written as 50.0000, then 0.0000).
                window.ExportToCsv(ProjectExplorerLevel.Course, csv);
                // With the ruler now standing for 100 mm, 1 px is 1 mm and both stored lengths
                // become 100.
                window.CalibrationLenghtValuebarEditItem.EditValue = 100.0;
                string recalibrated = string.Join(";", new XPCollection<QMeasurement>(new UnitOfWork()).Select(m => m.Name + "=" + m.Length));
                window.Close();
                // The first entry checks that the grid's focused image is the explorer's active
                // image and the file that was opened.
                return new[] { (shown != null && shown == explorer.ActiveImage && shown.ImagePath == image).ToString(), window.DrawingBoard.CurrentDrawingBoardState.ToString(), rows.ToString(), stored, File.ReadAllText(csv), recalibrated };
            });

            Assert.Equal("True", result[0]);
            Assert.NotEqual(DrawingBoardState.Empty.ToString(), result[1]);
            Assert.Equal("2", result[2]);
            Assert.Equal("Ruler=50 mm;Figure1=50 mm", result[3]);
            Assert.Contains("Figure1,50.0000,0.0000", result[4]);
            Assert.Equal("Ruler=100;Figure1=100", result[5]);
        }

        [Fact]
        public void DirectVideoStrip_RecordsStepsBothWaysPlaysToTheEndAndAgainFromTheStartAndShowsTheCameraAgain()
        {
            string result = (string)ProgramRun.Start(() =>
            {
                ZenvoDexWindow window = ProgramRun.OpenWindow();
                // After barButtonItem11 is clicked, recording runs for about a second of pumped
                // messages, then stops.
                WizardTests.Click(window.barButtonItem11);
                window.recDirectVideoButton.PerformClick();
                ProgramRun.Pump(1000);
                window.stopDirectVideoButton.PerformClick();
                var positions = new System.Collections.Generic.List<int>();
                // Two forward steps and one back step; the expected text pairs them with 10, 20
                // and 10 on hScrollBar1.
                foreach (var button in new[] { window.forwardDirectVideoButton, window.forwardDirectVideoButton, window.backDirectVideoButton })
                {
                    button.PerformClick();
                    positions.Add(window.hScrollBar1.Value);
                }
                // Setting hScrollBar2 to 5 puts hScrollBar1 at 500 in the expected text. Playing
                // for 1.5 s then reaches 1000, with hScrollBar2 at 10.
                window.hScrollBar2.EditValue = 5;
                positions.Add(window.hScrollBar1.Value);
                window.playDirectVideoButton.PerformClick();
                ProgramRun.Pump(1500);
                positions.Add(window.hScrollBar1.Value);
                positions.Add(Convert.ToInt32(window.hScrollBar2.EditValue));
                window.stopDirectVideoButton.PerformClick();
                // Stopping and playing again starts from the beginning: the board's video position
                // reads 0 right after the play click, and the end comes again after pumping.
                window.playDirectVideoButton.PerformClick();
                positions.Add(window.DrawingBoard.GetVideoPosition());
                ProgramRun.Pump(1500);
                positions.Add(window.hScrollBar1.Value);
                // Two clicks of barButtonItem11 leave the board's video position at -1 in the
                // expected text. A new half-second recording then sets both bars to 0, and the
                // window must still be visible.
                WizardTests.Click(window.barButtonItem11);
                WizardTests.Click(window.barButtonItem11);
                positions.Add(window.DrawingBoard.GetVideoPosition());
                window.recDirectVideoButton.PerformClick();
                ProgramRun.Pump(500);
                window.stopDirectVideoButton.PerformClick();
                positions.Add(window.hScrollBar1.Value);
                positions.Add(Convert.ToInt32(window.hScrollBar2.EditValue));
                bool open = window.Visible;
                window.Close();
                return open + " " + string.Join(",", positions);
            });

            Assert.Equal("True 10,20,10,500,1000,10,0,1000,-1,0,0", result);
        }

        [Fact]
        public void PrintImageResultsAndGraph_PreviewPagesDrawnFromTheCourse()
        {
            string[] previews = (string[])ProgramRun.Start(() =>
            {
                ZenvoDexWindow window = ProgramRun.OpenWindow();
                // Two images, each with a 100 px ruler and a Figure1 ending at x 60 or 110, give
                // the graph a series across both images.
                foreach (int end in new[] { 60, 110 })
                {
                    window.OpenImageFile(ProgramRun.NewImage());
                    window.CalibrationLenghtValuebarEditItem.EditValue = 50.0;
                    window.DrawingBoard.AddFigure(Line("Ruler", MeasurementType.Ruler, 10, 20, 110, 20));
                    window.DrawingBoard.AddFigure(Line("Figure1", MeasurementType.ContinuousLine, 10, 50, end, 50));
                }
                var shown = new System.Collections.Generic.List<string>();
                Timer timer = new Timer { Interval = 300 };
                timer.Tick += (s, e) =>
                {
                    // Each tick takes the newest form other than the window as a print preview. It
                    // records the dark bands of each page picture in the preview's one
                    // FlowLayoutPanel, then closes the preview.
                    Form preview = System.Windows.Forms.Application.OpenForms.Cast<Form>().LastOrDefault(f => f != window);
                    if (preview != null)
                    {
                        shown.Add(string.Join(" ", preview.Controls.OfType<FlowLayoutPanel>().Single().Controls.Cast<PictureBox>().Select(p => Bands((Bitmap)p.Image))));
                        preview.Close();
                    }
                };
                timer.Start();
                foreach (object item in new object[] { window.PrintImageBarButtonItem, window.PrintResultsBarButtonItem, window.PrintGraphButton })
                {
                    WizardTests.Click(item);
                }
                // The timer stops only after all three clicks return, and the entries in shown are
                // then compared in click order: image, results, graph.
                timer.Stop();
                window.Close();
                return shown.ToArray();
            });

            // The image's two figures; the table's header and the shown image's two measurements; the
            // chart of Figure1 over both images (an empty chart prints nothing).
            Assert.Equal("2", previews[0]);
            Assert.Equal("3", previews[1]);
            Assert.NotEqual("0", previews[2]);
        }

        /// <summary>How many bands of rows with dark pixels a page holds (a line of text, a figure, a chart).</summary>
        private static int Bands(Bitmap page)
        {
            int bands = 0;
            bool inked = false;
            for (int y = 0; y < page.Height; y++)
            {
                // A row counts as inked when any pixel's brightness is below 0.5, and a band
                // starts at each inked row that follows a blank one. For example, blank, dark,
                // dark, blank, dark gives 2.
                bool row = Enumerable.Range(0, page.Width).Any(x => page.GetPixel(x, y).GetBrightness() < 0.5F);
                bands += row && !inked ? 1 : 0;
                inked = row;
            }
            return bands;
        }

        [Fact]
        public void LanguageItem_StoresTheChosenLanguage()
        {
            string language = (string)ProgramRun.Start(() =>
            {
                ZenvoDexWindow window = ProgramRun.OpenWindow();
                // Choosing a language through the toolbar editor stores it, and the stored value
                // is read after the window is closed.
                window.LanguageSelectionBarEditItem.EditValue = "Deutsch";
                window.Close();
                return DatabaseSettings.GetLanguage();
            });

            Assert.Equal("Deutsch", language);
        }

        private static QFigure Line(string name, MeasurementType type, int x1, int y1, int x2, int y2)
        {
            // A two-point figure with no session, which the tests add to the board.
            return new QFigure(null) { Name = name, FigureType = type, Points = { new Point(x1, y1), new Point(x2, y2) } };
        }

        /// <summary>The main window showing a new 200 x 100 image with a 100 px ruler of 50 mm and a line from (20, 40).</summary>
        private static ZenvoDexWindow WindowWithRulerAndLine(int lineEnd)
        {
            // With the 100 px ruler at 50 mm each pixel is 0.5 mm, so the line from (20, 40) to
            // (lineEnd, 40) measures (lineEnd - 20) / 2 mm: 30 mm for 80, 40 mm for 100.
            ZenvoDexWindow window = ProgramRun.OpenWindow();
            window.OpenImageFile(ProgramRun.NewImage());
            window.UnitBarEditItem.EditValue = (int)Unit.Millimeters;
            window.CalibrationLenghtValuebarEditItem.EditValue = 50.0;
            window.DrawingBoard.AddFigure(Line("Ruler", MeasurementType.Ruler, 10, 20, 110, 20));
            window.DrawingBoard.AddFigure(Line("Figure1", MeasurementType.ContinuousLine, 20, 40, lineEnd, 40));
            return window;
        }

        /// <summary>The shown image's measurements (name, points, length) in the grid, the database and on the board.</summary>
        private static string Figures(ZenvoDexWindow window)
        {
            // Each measurement becomes 'name x,y x,y length', sorted by name and joined by '; '.
            // The grid, database and board views are joined by ' | ', so a test expects the same
            // text three times when all three agree.
            Func<string, System.Collections.Generic.IEnumerable<Point>, double, string> text = (name, points, length) => name + " " + string.Join(" ", points.Select(p => p.X + "," + p.Y)) + " " + length.ToString("F2");
            // Rows come from the grid's data source; their names and units also look up the
            // board's figures.
            var rows = ((IList)((GridView)ProgramRun.Field(window.ProjectExplorer, "MeasurementsGridView")).GridControl.DataSource).Cast<QMeasurement>().OrderBy(m => m.Name).ToList();
            int image = window.ProjectExplorer.ActiveImage.Oid;
            // The database view uses a new UnitOfWork and keeps only measurements whose image has
            // the active image's Oid.
            return string.Join("; ", rows.Select(m => text(m.Name, m.FigurePoints, m.Length))) + " | "
                + string.Join("; ", new XPCollection<QMeasurement>(new UnitOfWork()).Where(m => m.Image != null && m.Image.Oid == image).OrderBy(m => m.Name).Select(m => text(m.Name, m.FigurePoints, m.Length))) + " | "
                + string.Join("; ", rows.Select(m => window.DrawingBoard.GetFigure(m.Name, m.Unit)).Select(f => text(f.Name, f.Points, f.Length)));
        }

        private static void Show(ZenvoDexWindow window, QImage image)
        {
            var images = (GridView)ProgramRun.Field(window.ProjectExplorer, "UxImagesGrid");
            // Rows are matched by reference, so the image given must be the very object the grid
            // holds; First throws if it is not there.
            images.FocusedRowHandle = Enumerable.Range(0, images.RowCount).First(i => images.GetRow(i) == image);
        }

        [Fact]
        public void RotateRightAndCrop_TheGridTheDatabaseAndTheBoardAfterARestartHoldTheMovedFigures()
        {
            string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string[] result = (string[])ProgramRun.Start(() =>
            {
                ZenvoDexWindow window = WindowWithRulerAndLine(80);
                // Applying the existing comment's mapping, Figure1 from (20, 40) to (80, 40) turns
                // into (59, 20)-(59, 80), and the ruler from (10, 20)-(110, 20) into (79, 10)-(79,
                // 110); lengths stay 30 and 50.
                WizardTests.Click(window.RightRotateImageBarButtonItem);
                string rotated = Figures(window);
                WizardTests.Click(window.EffektiveBarButtonItem);
                WizardTests.Click(window.CropImageButtonItem);
                // A crop drag from (10, 10) to (90, 150) between two clicks of the crop item moves
                // every point by (-10, -10); for example, the ruler goes to (69, 0)-(69, 100).
                DrawingBoardTests.Mouse(window.DrawingBoard, "Down", 10, 10);
                DrawingBoardTests.Mouse(window.DrawingBoard, "Move", 90, 150);
                DrawingBoardTests.Mouse(window.DrawingBoard, "Up", 90, 150);
                WizardTests.Click(window.CropImageButtonItem);
                string cropped = Figures(window);
                window.Close();
                return new[] { rotated, cropped };
            }, home);
            string restarted = (string)ProgramRun.Start(() =>
            {
                ZenvoDexWindow window = ProgramRun.OpenWindow();
                // The restart must show the cropped state in all three views.
                string figures = Figures(window);
                window.Close();
                return figures;
            }, home);

            // A 200 x 100 image turned right: (x, y) goes to (99 - y, x); the crop starts at (10, 10).
            Assert.Equal(string.Join(" | ", Enumerable.Repeat("Figure1 59,20 59,80 30.00; Ruler 79,10 79,110 50.00", 3)), result[0]);
            Assert.Equal(string.Join(" | ", Enumerable.Repeat("Figure1 49,10 49,70 30.00; Ruler 69,0 69,100 50.00", 3)), result[1]);
            Assert.Equal(result[1], restarted);
        }

        [Fact]
        public void ADrawnRulerADrawnAgainAndAFixedCalibrationRuler_UpdateTheOtherMeasurementsInTheGridAndTheDatabase()
        {
            string[] result = (string[])ProgramRun.Start(() =>
            {
                ZenvoDexWindow window = ProgramRun.OpenWindow();
                window.OpenImageFile(ProgramRun.NewImage());
                QImage first = window.ProjectExplorer.ActiveImage;
                window.UnitBarEditItem.EditValue = (int)Unit.Centimeters;
                // In centimetres with a length of 100, Figure1 spans 90 px.
                window.CalibrationLenghtValuebarEditItem.EditValue = 100.0;
                window.DrawingBoard.AddFigure(Line("Figure1", MeasurementType.ContinuousLine, 10, 50, 100, 50));
                WizardTests.Click(window.EffektiveBarButtonItem);
                window.CalibrateBarButtonItem.Checked = true;
                // A 150 px ruler at 100 cm makes Figure1 90 × 100 / 150 = 60 cm. Redrawing it as
                // 60 px then makes Figure1 90 × 100 / 60 = 150 cm in the grid, the database and on
                // the board.
                DrawingBoardTests.Clicks(window.DrawingBoard, 10, 20, 160, 20);
                string drawn = Figures(window);
                DrawingBoardTests.Clicks(window.DrawingBoard, 10, 80, 70, 80);
                string redrawn = Figures(window);

                // The first image's ruler becomes the course's fixed ruler, which the second image takes when shown.
                window.OpenImageFile(ProgramRun.NewImage());
                QImage second = window.ProjectExplorer.ActiveImage;
                window.DrawingBoard.AddFigure(Line("Figure1", MeasurementType.ContinuousLine, 10, 50, 100, 50));
                // The fixed ruler is set at course level while the second image carries its own 90
                // px Figure1. Showing the first image and then the second must leave the second
                // with the redrawn ruler and the same 150 cm.
                window.CalibrationLevelEditItem.EditValue = ProjectExplorerLevel.Course;
                window.FixedCalibrationBarCheckItem.Checked = true;
                Show(window, first);
                Show(window, second);
                string fixedRuler = Figures(window);
                window.Close();
                return new[] { drawn, redrawn, fixedRuler };
            });

            Assert.Equal(string.Join(" | ", Enumerable.Repeat("Figure1 10,50 100,50 60.00; Ruler 10,20 160,20 100.00", 3)), result[0]);
            Assert.Equal(string.Join(" | ", Enumerable.Repeat("Figure1 10,50 100,50 150.00; Ruler 10,80 70,80 100.00", 3)), result[1]);
            Assert.Equal(result[1], result[2]);
        }

        [Fact]
        public void ARestart_ShowsTheImageWithTheCalibrationItWasSavedWith()
        {
            string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string saved = (string)ProgramRun.Start(() =>
            {
                ZenvoDexWindow window = WindowWithRulerAndLine(80);
                QImage first = window.ProjectExplorer.ActiveImage;
                // A second image gets its own calibration length of 20. Showing the first image
                // again before closing makes it the one the restart shows.
                window.OpenImageFile(ProgramRun.NewImage());
                window.CalibrationLenghtValuebarEditItem.EditValue = 20.0;
                Show(window, first);
                window.Close();
                return first.Oid.ToString();
            }, home);
            string[] restarted = (string[])ProgramRun.Start(() =>
            {
                ZenvoDexWindow window = ProgramRun.OpenWindow();
                // After the restart, the active image, its three views and the toolbar's length
                // and unit must be those saved with the first image: 50 and Millimeters, with the
                // line still 30 mm.
                string[] shown = { window.ProjectExplorer.ActiveImage.Oid.ToString(), Figures(window), window.CalibrationLenghtValuebarEditItem.EditValue + " " + window.UnitBarEditItem.EditValue };
                window.Close();
                return shown;
            }, home);

            Assert.Equal(saved, restarted[0]);
            Assert.Equal(string.Join(" | ", Enumerable.Repeat("Figure1 20,40 80,40 30.00; Ruler 10,20 110,20 50.00", 3)), restarted[1]);
            Assert.Equal("50 " + (int)Unit.Millimeters, restarted[2]);
        }

        [Fact]
        public void AUnitChangedInTheMeasurementsGrid_ConvertsTheStoredValueAndStaysAtANewCalibrationLength()
        {
            string[] result = (string[])ProgramRun.Start(() =>
            {
                // The line from (20, 40) to (100, 40) is 80 px, which is 40 mm at 0.5 mm per
                // pixel. A second image with its own Figure1 puts Figure1 into the graph.
                ZenvoDexWindow window = WindowWithRulerAndLine(100);
                QImage first = window.ProjectExplorer.ActiveImage;
                window.OpenImageFile(ProgramRun.NewImage());
                window.DrawingBoard.AddFigure(Line("Figure1", MeasurementType.ContinuousLine, 20, 40, 100, 40));
                Show(window, first);
                var grid = (GridView)ProgramRun.Field(window.ProjectExplorer, "MeasurementsGridView");
                grid.FocusedRowHandle = Enumerable.Range(0, grid.RowCount).First(i => ((QMeasurement)grid.GetRow(i)).Name == "Figure1");
                grid.FocusedColumn = grid.Columns["Unit"];
                grid.ShowEditor();
                // Choosing Centimeters in the Unit cell converts the stored value from 40 mm to 4
                // cm, while the board still measures Figure1 in its calibration unit, millimetres.
                grid.ActiveEditor.EditValue = "Centimeters";
                // This object is loaded from the database here, before the recalibration, so the
                // length it reports at the end is the one stored by the unit change.
                QMeasurement stored = new XPCollection<QMeasurement>(new UnitOfWork()).Single(m => m.Name == "Figure1" && m.Image.Oid == first.Oid);
                Func<string> row = () => grid.GetDisplayText(grid.Columns["Length"], grid.GetRowCellValue(grid.FocusedRowHandle, grid.Columns["Length"]));
                string converted = row();
                string board = window.DrawingBoard.GetFigure("Figure1", window.DrawingBoard.CalibrationUnit).Length.ToString("F2") + " " + (int)window.DrawingBoard.CalibrationUnit;
                string charted = Charted(window);
                // With 100 px at 100 mm the 80 px line is 80 mm, and it stays in the chosen unit:
                // 8 cm in both the grid and the database.
                window.CalibrationLenghtValuebarEditItem.EditValue = 100.0;
                string recalibrated = row() + " " + new XPCollection<QMeasurement>(new UnitOfWork()).Single(m => m.Name == "Figure1" && m.Image.Oid == first.Oid).Length.ToString("F2");
                window.Close();
                return new[] { converted, stored.Length.ToString("F2") + " " + (int)stored.Unit, board, recalibrated, charted };
            });

            Assert.Equal("4.00", result[0]);
            Assert.Equal("4.00 " + (int)Unit.Centimeters, result[1]);
            Assert.Equal("40.00 " + (int)Unit.Millimeters, result[2]);
            Assert.Equal("8.00 8.00", result[3]);
            Assert.Contains("Figure1=4.00", result[4]);
        }

        /// <summary>The graph's values, by measurement name.</summary>
        private static string Charted(ZenvoDexWindow window)
        {
            // Reads the chart's bound items, each as name=value with two decimals.
            return string.Join(",", ((IEnumerable)window.chartControl1.DataSource).Cast<QChartReportItem>().Select(i => i.Name + "=" + i.MeasurementValue.ToString("F2")));
        }

        /// <summary>The measurements (grid, database, board), the result boxes and the toolbar's calibration length.</summary>
        private static string Calibrated(ZenvoDexWindow window)
        {
            // The result box controls on the board's component, with their texts sorted so their
            // order does not matter.
            var boxes = window.DrawingBoard.DrawingBoardComponent.Controls.OfType<Quantify.IEvolutionImplementation.Controls.BalloonResultBoxControl>();
            return Figures(window) + " | " + string.Join("; ", boxes.Select(b => b.Text).OrderBy(t => t)) + " | " + window.CalibrationLenghtValuebarEditItem.EditValue;
        }

        [Fact]
        public void UndoAndRedoOfARedrawnRulerAndATypedLength_TheBoardItsBoxesTheGridTheDatabaseAndTheToolbarAgreeAlsoAfterARestart()
        {
            string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string[] result = (string[])ProgramRun.Start(() =>
            {
                ZenvoDexWindow window = WindowWithRulerAndLine(80);
                // A Figure1 on a second image of the course puts Figure1 into the graph.
                QImage first = window.ProjectExplorer.ActiveImage;
                window.OpenImageFile(ProgramRun.NewImage());
                window.DrawingBoard.AddFigure(Line("Figure1", MeasurementType.ContinuousLine, 20, 40, 100, 40));
                Show(window, first);
                WizardTests.Click(window.EffektiveBarButtonItem);
                window.CalibrateBarButtonItem.Checked = true;
                // The ruler is drawn again as 50 px, from (10, 80) to (60, 80), while the length
                // is still 50, and then a length of 20 is typed. The first Undo takes back only
                // the typed length.
                DrawingBoardTests.Clicks(window.DrawingBoard, 10, 80, 60, 80);
                window.CalibrationLenghtValuebarEditItem.EditValue = 20.0;
                WizardTests.Click(window.UndoBarButtonItem);
                string undone = Calibrated(window);
                WizardTests.Click(window.RedoBarButtonItem);
                string redone = Calibrated(window);
                window.UnitBarEditItem.EditValue = (int)Unit.Centimeters;
                string[] picked = { Calibrated(window), Charted(window) };
                // The toolbar unit change is itself an undoable step: Undo brings back millimetres
                // in every view, while the graph shows Figure1=24.00 either way.
                WizardTests.Click(window.UndoBarButtonItem);
                string[] unpicked = { Calibrated(window), Charted(window) };
                // Redo before closing leaves centimetres, which the restart must show.
                WizardTests.Click(window.RedoBarButtonItem);
                window.Close();
                return new[] { undone, redone, picked[0], picked[1], unpicked[0], unpicked[1] };
            }, home);
            string[] restarted = (string[])ProgramRun.Start(() =>
            {
                ZenvoDexWindow window = ProgramRun.OpenWindow();
                string calibrated = Calibrated(window);
                // Deleting Figure1 and undoing the delete must bring it back with the same points,
                // length and box, so the restarted state is seen twice.
                window.DrawingBoard.SelectFigure("Figure1");
                WizardTests.Click(window.DeleteBarButtonItem);
                WizardTests.Click(window.UndoBarButtonItem);
                string undone = Calibrated(window);
                window.Close();
                return new[] { calibrated, undone };
            }, home);

            // The 50 px ruler stands for 50 mm, then for the typed 20 mm: the 60 px line is 60 mm, then 24 mm.
            Assert.Equal(string.Join(" | ", Enumerable.Repeat("Figure1 20,40 80,40 60.00; Ruler 10,80 60,80 50.00", 3)) + " | Length: 50.00 mm; Length: 60.00 mm | 50", result[0]);
            Assert.Equal(string.Join(" | ", Enumerable.Repeat("Figure1 20,40 80,40 24.00; Ruler 10,80 60,80 20.00", 3)) + " | Length: 20.00 mm; Length: 24.00 mm | 20", result[1]);
            // Centimeters picked on the toolbar: the 60 px line is 24 cm, and 24 mm again after its Undo.
            Assert.Equal(result[1].Replace(" mm", " cm"), result[2]);
            Assert.Contains("Figure1=24.00", result[3]);
            Assert.Equal(result[1], result[4]);
            Assert.Contains("Figure1=24.00", result[5]);
            Assert.Equal(new[] { result[2], result[2] }, restarted);
        }
    }
}
