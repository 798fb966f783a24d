/*
 * Tests the domain model and its helpers, with each persistent step run as one start of the
 * program. ProgramStart.NewDatabase gives a SQLite path in a fresh folder. Start builds an
 * AppDomain, makes a ProgramStart inside it, and has Run there point XPO's default data layer at
 * that file, update the schema and execute the step; the domain is then unloaded. Two Start calls
 * on one path therefore act as a run and a restart, since the second domain begins with nothing
 * cached and sees only what reached the file. The unit fallback, calculator and converter tests
 * run in the test's own domain with no file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Calsaria.Quantify.Framework;
using Calsaria.Quantify.Framework.Configuration;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using Quantify.Framework.CalculateHelpers;
using Quantify.Framework.Domain;
using Xunit;

namespace ZenvoDex.Tests.Framework
{
    /// <summary>Runs a step as one start of the program (a fresh AppDomain) on a SQLite file.</summary>
    public class ProgramStart : MarshalByRefObject
    {
        /// <summary>
        /// Runs inside the new domain, so setting XpoDefault.DataLayer and using
        /// Session.DefaultSession touch only that domain's statics. The schema is brought up to
        /// date for the domain assembly before the step, so a step on a brand new file finds its
        /// tables.
        /// </summary>
        public object Run(string database, Func<object> step)
        {
            // The path is escaped before it is joined in, so a temp folder name holding characters
            // such as ';' or quotes cannot split the connection string.
            string connection = "XpoProvider=SQLite;Data Source=" + ConnectionProviderSql.EscapeConnectionStringArgument(database);
            // DatabaseAndSchema lets the first Run on a path create the file, which NewDatabase
            // never does itself.
            XpoDefault.DataLayer = XpoDefault.GetDataLayer(connection, AutoCreateOption.DatabaseAndSchema);
            Session.DefaultSession.UpdateSchema(typeof(QWorkspace).Assembly);
            return step();
        }

        public static object Start(string database, Func<object> step)
        {
            // The new domain needs the test assembly's folder as its base to load this assembly
            // and the framework. CodeBase is a file URI, and LocalPath turns it into a path.
            var setup = new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(new Uri(typeof(ProgramStart).Assembly.CodeBase).LocalPath) };
            AppDomain domain = AppDomain.CreateDomain("start", null, setup);
            try
            {
                // ProgramStart derives from MarshalByRefObject, so this is a proxy and the Run
                // call below executes in the new domain; the step and its return value have to
                // cross the domain boundary.
                var start = (ProgramStart)domain.CreateInstanceAndUnwrap(typeof(ProgramStart).Assembly.FullName, typeof(ProgramStart).FullName);
                return start.Run(database, step);
            }
            finally
            {
                // Unloading in finally drops the domain's data layer and session even when the
                // step throws, so the next Start on the same file begins like a fresh program.
                AppDomain.Unload(domain);
            }
        }

        public static string NewDatabase()
        {
            // A random folder per call keeps tests from sharing a database; only the folder is
            // created here.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, "quantify.db");
        }
    }

    public class FrameworkTests
    {
        private static QProjectItem FirstCourse()
        {
            // Follows the tree made by CreateWorkspaceWithDefaultNames down its first branch: the
            // first workspace, its first project, that project's first item. First throws when no
            // workspace exists.
            return Session.DefaultSession.Query<QWorkspace>().First().Projects[0].ProjectItems[0];
        }

        private static string Tree()
        {
            // Flattens every workspace into 'name|description:' followed by its projects as
            // 'project/item,item', with projects joined by ',' and workspaces by ';', so one
            // string comparison covers the whole tree. The first test's expected text is one
            // workspace holding one project with one course.
            return string.Join(";", Session.DefaultSession.Query<QWorkspace>().Select(w => w.Name + "|" + w.Description + ":"
                + string.Join(",", w.Projects.Select(p => p.Name + "/" + string.Join(",", p.ProjectItems.Select(i => i.Name))))));
        }

        [Fact]
        public void CreateWorkspaceWithDefaultNames_GivesOneObjectAndCourse_AndTheTreeLoadsAfterRestart()
        {
            string db = ProgramStart.NewDatabase();
            // The same Tree text is computed in the first start right after creation and in a
            // second start that only reads, so equality shows that names, description and links
            // all reached the file.
            var created = (string)ProgramStart.Start(db, () => { QWorkspace.CreateWorkspaceWithDefaultNames(); return Tree(); });
            var reloaded = (string)ProgramStart.Start(db, () => Tree());

            Assert.Equal("Workspace(1)|Beskrivelse af workspace(1):Workspace(1)_Object(1)/Workspace(1)_Object(1)_Course(1)", created);
            Assert.Equal(created, reloaded);
        }

        [Fact]
        public void ImageAndMeasurement_KeepBytesPointsAreaLengthAndColour_AcrossRestart()
        {
            string db = ProgramStart.NewDatabase();
            var stored = (object[])ProgramStart.Start(db, () =>
            {
                QWorkspace.CreateWorkspaceWithDefaultNames();
                byte[] png;
                // An 8 x 6 bitmap with one red pixel, saved as PNG, gives real image bytes to
                // store. The same array is returned so the reloaded bytes can be compared with it
                // byte for byte.
                using (var bitmap = new Bitmap(8, 6))
                using (var stream = new MemoryStream())
                {
                    bitmap.SetPixel(1, 2, Color.Red);
                    bitmap.Save(stream, ImageFormat.Png);
                    png = stream.ToArray();
                }
                QImage image = FirstCourse().AddImage(png, ".png", true);
                // The measurement sets area, length, three points and colour. AddMeasurement links
                // it to the image before the domain is unloaded, and the second start finds it as
                // the image's single measurement.
                var measurement = new QMeasurement(Session.DefaultSession)
                {
                    Name = "Figure 1", MeasurementType = MeasurementType.ContinuousArea, Area = 12.5, Length = 14.25,
                    FigurePoints = new List<Point> { new Point(1, 2), new Point(30, 4), new Point(5, 60) }, FigureColor = Color.Red
                };
                image.AddMeasurement(measurement);
                return new object[] { png };
            });
            var loaded = (object[])ProgramStart.Start(db, () =>
            {
                QImage image = FirstCourse().Images.Single();
                QMeasurement m = image.Measurements.Single();
                // The colour is passed back as ToArgb because Color equality also compares the
                // name, so a reloaded red built from its ARGB value would not equal Color.Red. The
                // last entry records whether a thumbnail was stored with the image.
                return new object[] { image.Data, m.FigurePoints.ToArray(), m.Area, m.Length, m.FigureColor.ToArgb(), m.MeasurementType, image.ThumbnailImage != null };
            });

            Assert.Equal((byte[])stored[0], (byte[])loaded[0]);
            Assert.Equal(new[] { new Point(1, 2), new Point(30, 4), new Point(5, 60) }, (Point[])loaded[1]);
            Assert.Equal(12.5, loaded[2]);
            Assert.Equal(14.25, loaded[3]);
            Assert.Equal(Color.Red.ToArgb(), loaded[4]);
            Assert.Equal(MeasurementType.ContinuousArea, loaded[5]);
            Assert.True((bool)loaded[6]);
        }

        [Fact]
        public void RepetitiveMeasurements_KeepsNamesMeasuredTwice_AreaForAreasLengthOtherwise_NoRulers()
        {
            var items = (string)ProgramStart.Start(ProgramStart.NewDatabase(), () =>
            {
                QWorkspace.CreateWorkspaceWithDefaultNames();
                QProjectItem course = FirstCourse();
                // The first image is dated a day before the second. The measurements below are
                // added with the second image's A first and C before B, so the result's order does
                // not come from insertion.
                QImage first = course.AddImage(new byte[] { 1 }, true);
                QImage second = course.AddImage(new byte[] { 2 }, true);
                first.UserDate = new DateTime(2020, 1, 1);
                second.UserDate = new DateTime(2020, 1, 2);
                // Area gets the value and Length the value plus 100, so each reported number shows
                // which of the two was picked. For example, line A on the first image reports 1 +
                // 100 = 101, while area C reports its 5.
                Action<QImage, string, MeasurementType, double> add = (image, name, type, value) =>
                    new QMeasurement(Session.DefaultSession) { Image = image, Name = name, MeasurementType = type, Area = value, Length = value + 100 }.Save();
                add(second, "A", MeasurementType.ContinuousLine, 2);
                add(first, "A", MeasurementType.ContinuousLine, 1);
                add(first, "C", MeasurementType.ContinuousArea, 5);
                add(second, "C", MeasurementType.ContinuousArea, 6);
                add(first, "B", MeasurementType.ContinuousLine, 3);
                add(first, "Ruler", MeasurementType.Ruler, 4);
                add(second, "Ruler", MeasurementType.Ruler, 4);
                return string.Join(",", course.RepetitiveMeasurements.Select(r => r.Name + "=" + r.MeasurementValue));
            });

            // Only A and C occur on both images; B is on one image only and Ruler is left out. The
            // items run by image, the earlier-dated image first, with A before C within each.
            Assert.Equal("A=101,C=5,A=102,C=6", items);
        }

        [Fact]
        public void QuantifySettings_SeedsItsRowsOnce_AndWorkspaceIdSurvivesRestart()
        {
            string db = ProgramStart.NewDatabase();
            var first = (int[])ProgramStart.Start(db, () =>
            {
                QWorkspace.CreateWorkspaceWithDefaultNames();
                QWorkspace other = QWorkspace.CreateWorkspaceWithDefaultNames();
                QWorkspace.GetByName("Workspace(1)").SetActive();
                // Two workspaces are made and the first is set active. The step returns the active
                // id from the settings, the number of settings rows and the second workspace's
                // Oid.
                return new[] { QuantifySettings.DefaultWorkspaceSettings.WorkspaceId, new XPCollection<QApplicationSettings>().Count, other.Oid };
            });
            var second = (int[])ProgramStart.Start(db, () =>
                new[] { QuantifySettings.DefaultWorkspaceSettings.WorkspaceId, new XPCollection<QApplicationSettings>().Count, QWorkspace.GetByName("Workspace(1)").Oid });

            // Five rows after the first start, and still five after the restart, shows the
            // settings rows are seeded once and not added again. The active id differs from the
            // second workspace's Oid and equals Workspace(1)'s Oid after the restart.
            Assert.Equal(5, first[1]);
            Assert.NotEqual(first[0], first[2]);
            Assert.Equal(new[] { first[0], 5, first[0] }, second);
        }

        [Fact]
        public void AnObjectAddedToAWorkspace_AndTheDefaultObjectOfAWorkspaceSavedInAUnitOfWork_AreInTheWorkspacesObjects()
        {
            var result = (string[])ProgramStart.Start(ProgramStart.NewDatabase(), () =>
            {
                QWorkspace workspace = QWorkspace.CreateWorkspaceWithDefaultNames();
                // A project built in the default session and attached with AddToWorkspace comes
                // after the default project in the workspace's Projects.
                new QProject(Session.DefaultSession) { Name = "Second" }.AddToWorkspace(workspace);
                using (UnitOfWork unitOfWork = new UnitOfWork())
                {
                    // A workspace created inside a UnitOfWork gets a default project and course,
                    // named after 'Lab', on commit. The step checks that both belong to that same
                    // unit of work.
                    QWorkspace lab = new QWorkspace(unitOfWork) { Name = "Lab" };
                    unitOfWork.CommitChanges();
                    QProject project = lab.Projects.Single();
                    return new[] { string.Join(",", workspace.Projects.Select(p => p.Name)),
                        project.Name + " " + (project.Session == unitOfWork) + " " + (project.ProjectItems.Single().Session == unitOfWork) };
                }
            });

            Assert.Equal(new[] { "Workspace(1)_Object(1),Second", "Lab_Object(1) True True" }, result);
        }

        [Fact]
        public void CopyMembers_GivesTheFigureTheLocalizedTitle_AndNoneForAMeasurementWithoutAName()
        {
            var named = new QFigure(null);
            // A named measurement gives the figure its name and a Title equal to it. One made
            // through the type-and-session constructor has no name and leaves the figure's Title
            // null.
            new QMeasurement(Session.DefaultSession) { Name = "Figure2", MeasurementType = MeasurementType.ContinuousLine }.CopyMembers(named);
            var unnamed = new QFigure(null);
            new QMeasurement(MeasurementType.ContinuousLine, null).CopyMembers(unnamed);

            Assert.Equal("Figure2 Figure2", named.Name + " " + named.Title);
            Assert.Null(unnamed.Title);
        }

        [Fact]
        public void InterfaceFactory_GivesAFactoryErrorForAComponentThatIsNotConfigured()
        {
            // The tests' configuration names the drawing board only.
            Assert.Throws<FactoryException>(() => InterfaceFactory.GetProjectExplorer());
        }

        [Fact]
        public void GetImageUnit_FallsBackThroughCourseObjectAndWorkspace()
        {
            Session session = Session.DefaultSession;
            // Each level sets its own unit and factor, and every level below the workspace defers
            // to its parent while UseParentUnit is true. The image therefore first resolves all
            // the way up to Meters and 1.
            var workspace = new QWorkspace(session) { UnitValue = Unit.Meters, UnitFactor = 1 };
            var project = new QProject(session) { Workspace = workspace, UseParentUnit = true, UnitValue = Unit.Feet, UnitFactor = 2 };
            var course = new QProjectItem(session) { Project = project, UseParentUnit = true, UnitValue = Unit.Inches, UnitFactor = 3 };
            var image = new QImage("a.png", ".png", 1) { ProjectItem = course, UseParentUnit = true };
            Action<Unit, double> expect = (unit, factor) =>
            {
                Assert.Equal(unit, image.GetImageUnit());
                Assert.Equal(factor, image.GetImageUnitFactor());
            };

            // Clearing UseParentUnit one level at a time from the top down stops the lookup one
            // level lower each time: at the object (Feet, 2), then the course (Inches, 3), then
            // the image's own values. The test never sets those, and they come out as Centimeters
            // and 1.
            expect(Unit.Meters, 1);
            project.UseParentUnit = false;
            expect(Unit.Feet, 2);
            course.UseParentUnit = false;
            expect(Unit.Inches, 3);
            image.UseParentUnit = false;
            expect(Unit.Centimeters, 1);
        }

        [Fact]
        public void Calculator_AreaLengthAndPerimeter()
        {
            var rectangle = new[] { new Point(0, 0), new Point(4, 0), new Point(4, 3), new Point(0, 3) };

            // For the 4 x 3 rectangle the area is 12 whichever way the corners run. GetLenght sums
            // the open path's sides, 4 + 3 + 4 = 11, and GetPerimeter adds the closing side, 11 +
            // 3 = 14.
            Assert.Equal(12, Calculator.GetArea(rectangle));
            Assert.Equal(12, Calculator.GetArea(rectangle.Reverse().ToArray()));
            Assert.Equal(11, Calculator.GetLenght(rectangle));
            Assert.Equal(14, Calculator.GetPerimeter(rectangle));
        }

        [Theory]
        [InlineData(Unit.Inches, 2.54, 1)]
        [InlineData(Unit.Centimeters, 6.4516, 6.4516)]
        [InlineData(Unit.Millimeters, 64.516, 645.16)]
        [InlineData(Unit.Meters, 0.064516, 0.00064516)]
        [InlineData(Unit.Feet, 2.54 / 12, 1.0 / 144)]
        [InlineData(Unit.Yards, 2.54 / 36, 1.0 / 1296)]
        [InlineData(Unit.Pixels, 254, 10000)]
        public void Converter_LengthAndAreaPerUnit(Unit unit, double length, double area)
        {
            // 254 px and 10000 px² at 100 dpi are 2.54 in and 1 in².
            Assert.Equal(length, Converter.ConvertLengthToMeasureUnit(unit, 100, 254), 9);
            // Areas scale by the square of the length factor: 1 in² is 2.54² = 6.4516 cm² and
            // 1/144 ft², while pixels pass through unchanged. Both checks round to 9 decimal
            // places to absorb floating-point error.
            Assert.Equal(area, Converter.ConvertAreaToMeasureUnit(unit, 100, 10000), 9);
        }
    }
}
