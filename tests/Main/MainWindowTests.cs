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
using Quantify.Framework.Domain;
using Windows.Services.Store;
using Xunit;

namespace ZenvoDex.Tests.Main
{
    /// <summary>
    /// Starts the program in a fresh AppDomain configured by ZenvoDex.exe.config, with its data in
    /// a temporary home folder.
    /// </summary>
    public class ProgramRun : MarshalByRefObject
    {
        public static object Start(Func<object> step, string home = null)
        {
            home = home ?? Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(home);
            Environment.SetEnvironmentVariable("HOME", home);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(home, ".local", "share"));
            string folder = Path.GetDirectoryName(new Uri(typeof(ProgramRun).Assembly.CodeBase).LocalPath);
            AppDomainSetup setup = new AppDomainSetup { ApplicationBase = folder, ConfigurationFile = Path.Combine(folder, "ZenvoDex.exe.config") };
            AppDomain domain = AppDomain.CreateDomain("ZenvoDex", null, setup);
            try
            {
                ProgramRun run = (ProgramRun)domain.CreateInstanceAndUnwrap(typeof(ProgramRun).Assembly.FullName, typeof(ProgramRun).FullName);
                return run.Run(step);
            }
            finally
            {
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
            StoreContext.License = new StoreAppLicense(false, true, DateTimeOffset.MaxValue);
            Assert.True(Program.CheckTrialLicenseAsync().Result);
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
            System.Windows.Forms.Application.DoEvents();
            return window;
        }

        /// <summary>A blank 200 x 100 PNG file in the temp folder.</summary>
        public static string NewImage()
        {
            string image = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".png");
            using (Bitmap bitmap = new Bitmap(200, 100))
            {
                bitmap.Save(image, ImageFormat.Png);
            }
            return image;
        }

        public static object Field(object owner, string name)
        {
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
                string message = null;
                Timer timer = new Timer { Interval = 300 };
                timer.Tick += (s, e) =>
                {
                    Form box = System.Windows.Forms.Application.OpenForms.Cast<Form>().LastOrDefault();
                    if (box != null)
                    {
                        // Mono's message box draws its text itself rather than in a label.
                        FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        message = box.Text + ": " + (text != null ? text.GetValue(box) : string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text)));
                        timer.Stop();
                        box.Close();
                    }
                };
                timer.Start();
                bool licensed = Program.CheckTrialLicenseAsync().Result;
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

                window.UnitBarEditItem.EditValue = (int)Unit.Millimeters;
                window.CalibrationLenghtValuebarEditItem.EditValue = 50.0;
                window.DrawingBoard.AddFigure(new QFigure(null) { Name = "Ruler", FigureType = MeasurementType.Ruler, Points = { new Point(10, 20), new Point(110, 20) } });
                window.DrawingBoard.AddFigure(new QFigure(null) { Name = "Figure1", FigureType = MeasurementType.ContinuousLine, Points = { new Point(10, 50), new Point(60, 50), new Point(60, 100) } });
                var measurementsGrid = (DevExpress.XtraGrid.Views.Grid.GridView)ProgramRun.Field(explorer, "MeasurementsGridView");
                int rows = ((IList)measurementsGrid.GridControl.DataSource).Count;
                string stored = string.Join(";", new XPCollection<QMeasurement>(new UnitOfWork()).Select(m => m.Name + "=" + m.Length + " " + (m.Unit == Unit.Millimeters ? "mm" : m.Unit.ToString())));

                string csv = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".csv");
                window.ExportToCsv(ProjectExplorerLevel.Course, csv);
                window.CalibrationLenghtValuebarEditItem.EditValue = 100.0;
                string recalibrated = string.Join(";", new XPCollection<QMeasurement>(new UnitOfWork()).Select(m => m.Name + "=" + m.Length));
                window.Close();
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
        public void LanguageItem_StoresTheChosenLanguage()
        {
            string language = (string)ProgramRun.Start(() =>
            {
                ZenvoDexWindow window = ProgramRun.OpenWindow();
                window.LanguageSelectionBarEditItem.EditValue = "Deutsch";
                window.Close();
                return DatabaseSettings.GetLanguage();
            });

            Assert.Equal("Deutsch", language);
        }
    }
}
