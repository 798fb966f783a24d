/*
 * Builds reports from fresh databases, lays them out, and checks the text that lands on each page.
 * Each test runs its setup inside ProgramStart.Start and fills a report through
 * ReportDataBuilder.Fill. The setup returns only plain values, such as page texts and image
 * widths, and the assertions run on those afterwards. PagesText flattens each laid-out page into
 * one string, and Png supplies blank image bytes of a chosen size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Calsaria.Quantify.Framework;
using Calsaria.Quantify.WinUI.Presentations.Reports;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.Xpo;
using Quantify.Framework.Domain;
using Xunit;
using ZenvoDex.Tests.Framework;

namespace ZenvoDex.Tests.Reports
{
    public class ReportsTests
    {
        /// <summary>The texts of each laid-out page in reading order, " | " between bricks.</summary>
        private static string[] PagesText(XtraReport report)
        {
            // Pages is read right after this call, so the document has to be built first.
            report.CreateDocument();
            // Bricks are sorted by top, then by left, so text reads row by row; for example, "B"
            // at left 0 and "A" at left 50 on the same row give "B | A". Empty texts are dropped
            // so blank cells add no extra separators.
            return report.Pages.Select(p => string.Join(" | ", p.Bricks.OfType<TextBrick>()
                .OrderBy(b => b.Rect.Top).ThenBy(b => b.Rect.Left).Select(b => b.Text).Where(t => t != ""))).ToArray();
        }

        /// <summary>
        /// Encodes a blank bitmap of the given size as PNG bytes, for use as image content.
        /// </summary>
        private static byte[] Png(int width, int height)
        {
            using (var bitmap = new Bitmap(width, height))
            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        [Fact]
        public void SequenceReport_HoldsTheCourse_EachImageWithOnlyItsOwnMeasurements_AndTheContentsPages()
        {
            // Start returns an object, so the closure packs the page texts and the image widths
            // into an array that is cast back below.
            var result = (object[])ProgramStart.Start(ProgramStart.NewDatabase(), () =>
            {
                QWorkspace.CreateWorkspaceWithDefaultNames();
                QProjectItem course = Session.DefaultSession.Query<QWorkspace>().First().Projects[0].ProjectItems[0];
                course.Name = "Knee";
                course.Comment = "After surgery";
                // Each image gets its own date and calibration factor in millimetres and is saved;
                // the third call's result is not kept.
                Func<DateTime, double, QImage> addImage = (date, calibration) =>
                {
                    QImage image = course.AddImage(Png(400, 200), true);
                    image.UserDate = date;
                    image.UnitFactor = calibration;
                    image.UnitValue = Unit.Millimeters;
                    image.Save();
                    return image;
                };
                QImage first = addImage(new DateTime(2021, 3, 4), 2.5);
                QImage second = addImage(new DateTime(2021, 3, 5), 3);
                addImage(new DateTime(2021, 3, 6), 3);
                // Adds a continuous-line measurement with the given name and length to one image.
                Action<QImage, string, double> measure = (image, name, length) =>
                    image.AddMeasurement(new QMeasurement(Session.DefaultSession) { Name = name, MeasurementType = MeasurementType.ContinuousLine, Length = length });
                measure(first, "Gap", 12.5);
                measure(first, "Width", 40);
                measure(second, "Gap", 13.75);
                measure(second, "Height", 7);

                var report = new SequenceReport();
                ReportDataBuilder.Fill(report, course);
                // The image widths are read inside the closure, from the third page, which holds
                // images 1 and 2.
                return new object[] { PagesText(report), report.Pages[2].Bricks.OfType<ImageBrick>().Select(b => b.Image.Width).ToArray() };
            });
            var pages = (string[])result[0];
            // Formats with four decimals in the current culture and escapes the result, so the
            // decimal separator is matched literally.
            Func<double, string> f4 = v => Regex.Escape(v.ToString("F04"));

            Assert.Equal(4, pages.Length);
            // The contents page lists each section with its page number, and its footer reads 1 of
            // 4.
            Assert.Matches(@"(?s)^CALSARIA \| Knee \| .*After surgery \| Table of content \| Graph of Knee \| 2 \| Image 1 \| 3 \| Image 2 \| 3 \| Image 3 \| 4 \| .*1 / 4", pages[0]);
            Assert.Matches(@"^CALSARIA \| Graph of Knee \|", pages[1]);
            Assert.Matches(@"(?s)^CALSARIA \| Image 1 \| Measurement \| Length \| Area \| Angle \| Gap \| " + f4(12.5) + @" .*\| Width \| " + f4(40)
                + @" .*04/03/2021 \| Unit: \| Millimeters \| .*" + Regex.Escape((2.5).ToString(".00")) + @" .*\| Image 2 \| Measurement \| Length \| Area \| Angle \| Gap \| "
                + f4(13.75) + @" .*\| Height \| " + f4(7) + " .*05/03/2021 .*" + Regex.Escape((3.0).ToString(".00")) + " .*3 / 4", pages[2]);
            // The third image goes on to the next page, and its number runs on.
            Assert.Matches(@"^CALSARIA \| Image 3 \|", pages[3]);
            // Measurements must not leak between images: there is no Width after Image 2 and no
            // Height before it on that page.
            Assert.DoesNotMatch("Image 2.*Width|Height.*Image 2", pages[2]);
            Assert.Equal(new[] { 250, 250 }, (int[])result[1]);
        }

        [Fact]
        public void WorkspaceReport_HoldsItsObjectsAndCoursesInOrder_WithTheirContentsEntries()
        {
            var pages = (string[])ProgramStart.Start(ProgramStart.NewDatabase(), () =>
            {
                var workspace = new QWorkspace(Session.DefaultSession) { Name = "Clinic", Description = "All patients" };
                var courses = new List<QProjectItem>();
                // In each array the first name is the project and the rest are its courses.
                foreach (string[] names in new[] { new[] { "Anna", "Anna knee", "Anna hip" }, new[] { "Bert", "Bert knee" } })
                {
                    QProject project = workspace.AddProject(names[0], false);
                    courses.AddRange(names.Skip(1).Select(name => project.AddProjectItem(name, false)));
                }
                workspace.Save();
                // Courses are saved after the workspace that holds them.
                courses.ForEach(c => c.Save());
                // Bert's three images take more than a page.
                for (int i = 0; i < 3; i++)
                    courses[2].AddImage(Png(400, 200), true);
                var report = new WorkspaceReport();
                ReportDataBuilder.Fill(report, workspace);
                return PagesText(report);
            });

            // Page one holds the contents, page two Anna's courses, and pages three and four
            // Bert's course and its images.
            Assert.Equal(4, pages.Length);
            Assert.Matches(@"^CALSARIA \| Clinic \| All patients \| Table of content \| Anna \| 2 \| Anna knee \| 2 \| Anna hip \| 2 \| Bert \| 3 \| Bert knee \| 3 \|", pages[0]);
            Assert.Matches(@"^CALSARIA \| Anna \| Anna knee \| Anna hip \|", pages[1]);
            // Bert starts a new page, and his course's images follow its name.
            Assert.Matches(@"^CALSARIA \| Bert \| Bert knee \| Image 1 \|", pages[2]);
            Assert.Matches(@"^CALSARIA \| Image 2 \| .*\| Image 3 \|", pages[3]);
        }
    }
}
