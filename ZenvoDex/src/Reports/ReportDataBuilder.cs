using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Calsaria.Quantify.Framework;
using Calsaria.Quantify.WinUI.Presentations.Reports.DataSchema;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Quantify.Framework.Domain;

namespace Calsaria.Quantify.WinUI.Presentations.Reports
{
    /// <summary>
    /// Fills a report's data from the domain model: its ReportsDataSet, the measurements of its measurements subreport,
    /// and its table of contents, whose page numbers are read from the bookmarks of a first layout of the report.
    /// </summary>
    public static class ReportDataBuilder
    {
        /// <summary>
        /// Images are scaled to fit the reports' picture boxes, which size themselves to the image.
        /// </summary>
        private const int ImageSize = 250;

        public static void Fill(WorkspaceReport report, QWorkspace workspace)
        {
            Fill(report, report.MeasurementsSubreport, report.TableOfContentSubreport, (data, toc) =>
            {
                data.WorspaceTable.Rows.Add(workspace.Oid, workspace.Name, workspace.Description);
                foreach (QProject project in workspace.Projects)
                    AddProject(data, toc, project, workspace.Oid);
            });
        }

        public static void Fill(ProjectReport report, QProject project)
        {
            Fill(report, report.MeasurementsSubreport, report.TableOfContentSubreport, (data, toc) => AddProject(data, toc, project, null));
        }

        public static void Fill(SequenceReport report, QProjectItem course)
        {
            Fill(report, report.MeasurementsSubreport, report.TableOfContentSubreport, (data, toc) => AddCourse(data, toc, course, null));
        }

        private static void Fill(XtraReport report, XRSubreport measurements, XRSubreport contents, Action<ReportsDataSet, TOCDataSet> add)
        {
            var data = (ReportsDataSet)report.DataSource;
            var toc = (TOCDataSet)contents.ReportSource.DataSource;
            data.Clear();
            toc.Clear();
            add(data, toc);

            // The measurements subreport has a data set of its own; it needs only the measurements.
            var measurementData = (ReportsDataSet)measurements.ReportSource.DataSource;
            measurementData.Clear();
            foreach (DataRow row in data.MeasurementTable.Rows)
                measurementData.MeasurementTable.ImportRow(row);

            // The first layout puts the bookmarks on their pages; the workspace report's bookmarks of objects hang
            // under the workspace's own, the others start at the report's own (the object or course).
            report.CreateDocument();
            List<BookmarkNode> nodes = report.PrintingSystem.Document.BookmarkNodes;
            if (report is WorkspaceReport)
                nodes = nodes.SelectMany(n => n.Nodes).ToList();
            SetPages(toc.Project.Rows.Count > 0 ? toc.Project.Rows.Cast<DataRow>() : toc.Sequence.Rows.Cast<DataRow>(), nodes);
        }

        private static void AddProject(ReportsDataSet data, TOCDataSet toc, QProject project, object workspaceId)
        {
            data.ProjectTable.Rows.Add(project.Oid, workspaceId, project.Name, project.Description);
            toc.Project.Rows.Add(project.Oid, project.Name, "");
            foreach (QProjectItem course in project.ProjectItems)
                AddCourse(data, toc, course, project.Oid);
        }

        private static void AddCourse(ReportsDataSet data, TOCDataSet toc, QProjectItem course, object projectId)
        {
            data.SequenceTable.Rows.Add(course.Oid, projectId, course.Name, course.Description, course.Comment);
            toc.Sequence.Rows.Add(course.Oid, projectId, course.Name, "");

            List<QChartReportItem> chartItems = course.RepetitiveMeasurements;
            foreach (QChartReportItem item in chartItems)
                data.ChartItemTable.Rows.Add(item.Id, course.Oid, item.Name, item.Time, item.MeasurementValue);
            // The reports print a graph only for a course with chart items; its bookmark reads "Graph of <name>".
            if (chartItems.Count > 0)
                toc.Graph.Rows.Add(course.Oid, "Graph of " + course.Name, "");

            int index = 0;
            foreach (QImage image in course.Images)
            {
                index++;
                data.ImageTable.Rows.Add(image.Oid, course.Oid, index, ReportImage(image), image.UserDate, image.GetImageUnit().ToString(),
                    image.GetImageUnitFactor(), image.Description);
                toc.Image.Rows.Add(course.Oid, "Image " + index, "");
                // Rulers calibrate the image; they are no measurements of it.
                foreach (QMeasurement measurement in image.Measurements.Where(m => m.MeasurementType != MeasurementType.Ruler))
                    data.MeasurementTable.Rows.Add(image.Oid, measurement.Title, measurement.Length, measurement.Area, measurement.Angle);
            }
        }

        /// <summary>
        /// The image with its drawn results (the plain image if it has none), scaled to fit ImageSize, as PNG bytes.
        /// </summary>
        private static byte[] ReportImage(QImage image)
        {
            byte[] bytes = image.ImageWithResultsData ?? image.Data;
            if (bytes == null)
                return null;
            using (Image source = Image.FromStream(new MemoryStream(bytes)))
            {
                double scale = Math.Min(1.0, Math.Min((double)ImageSize / source.Width, (double)ImageSize / source.Height));
                using (var scaled = new Bitmap(source, Math.Max(1, (int)(source.Width * scale)), Math.Max(1, (int)(source.Height * scale))))
                using (var stream = new MemoryStream())
                {
                    scaled.Save(stream, ImageFormat.Png);
                    return stream.ToArray();
                }
            }
        }

        /// <summary>
        /// Gives each contents row the page of the first unused bookmark with its name among the candidates, and its
        /// child rows (through the data set's relations) the pages of that bookmark's children.
        /// </summary>
        private static void SetPages(IEnumerable<DataRow> rows, List<BookmarkNode> candidates)
        {
            var used = new HashSet<BookmarkNode>();
            foreach (DataRow row in rows)
            {
                BookmarkNode node = candidates.FirstOrDefault(n => !used.Contains(n) && n.Text == (string)row["Name"]);
                if (node != null)
                {
                    used.Add(node);
                    row["Page"] = (node.PageIndex + 1).ToString();
                }
                foreach (DataRelation relation in row.Table.ChildRelations)
                    SetPages(row.GetChildRows(relation), node?.Nodes ?? new List<BookmarkNode>());
            }
        }
    }
}
