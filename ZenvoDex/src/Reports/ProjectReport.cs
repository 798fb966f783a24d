/*
 * Lays out a printable report for one project from a ReportsDataSet, with the project title page
 * on top and nested bands for each sequence, its images and its chart. Every band, the chart and
 * the image list read from the same data set, following relations down from ProjectTable. Three
 * BeforePrint handlers, hooked up in InitializeComponent, adjust output per row. One sets the
 * report bookmark from the project name, one rebuilds the chart's time-axis labels, and one passes
 * the current image Id to the measurements subreport before raising a public event.
 */
using Calsaria.Quantify.WinUI.Presentations.Reports.DataSchema;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;

namespace Calsaria.Quantify.WinUI.Presentations.Reports
{
    /// <summary>
    /// Prints one project: a title page with a table of contents, then per sequence a page with its
    /// text, one image block per image and a chart.
    /// </summary>
    public class ProjectReport : XtraReport
    {
        /// <summary>
        /// Released in Dispose only when it is non-null.
        /// </summary>
        private IContainer components;
        private DevExpress.XtraReports.UI.DetailBand ProjectDetail;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel CompanyNameLabel;
        /// <summary>
        /// Shared DataSource of the report, the three detail reports and the chart, so their
        /// DataMember paths must stay relation chains starting at ProjectTable.
        /// </summary>
        private ReportsDataSet reportsDataSet1;
        private DevExpress.XtraReports.UI.XRLabel ProjectNameLabel;
        private DevExpress.XtraReports.UI.XRLine ProjectLine;
        private DevExpress.XtraReports.UI.XRLabel ProjectDescriptionLabel;
        /// <summary>
        /// Walks the current project's sequences; the chart handler reads its current row.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailReportBand SequenceDetailReport;
        private DevExpress.XtraReports.UI.DetailBand SequenceDetail;
        private DevExpress.XtraReports.UI.XRLabel SequenceNameLabel;
        private DevExpress.XtraReports.UI.XRLabel SequenceDescriptionLabel;
        private DevExpress.XtraReports.UI.XRLabel SequenceCommentLabel;
        private DevExpress.XtraReports.UI.DetailReportBand GraphDetailReport;
        private DevExpress.XtraReports.UI.DetailBand GraphDetail;
        private DevExpress.XtraReports.UI.GroupFooterBand GraphGroupFooter;
        /// <summary>
        /// One series is built per distinct Name value, plotting MeasurementValue against Time on a
        /// DateTime scale.
        /// </summary>
        public DevExpress.XtraReports.UI.XRChart SequenceGraphChart;
        private DevExpress.XtraReports.UI.XRLabel GraphCaptionLabel;
        private DevExpress.XtraReports.UI.DetailReportBand ImageDetailReport;
        private DevExpress.XtraReports.UI.DetailBand ImageDetail;
        private DevExpress.XtraReports.UI.XRLabel ImageNumberLabel;
        private DevExpress.XtraReports.UI.XRPictureBox ImagePictureBox;
        /// <summary>
        /// Its MeasurementsSubReport source receives an ImageId parameter for each printed image
        /// row.
        /// </summary>
        public DevExpress.XtraReports.UI.XRSubreport MeasurementsSubreport;
        private MeasurementsSubReport measurementsSubReport2;
        private DevExpress.XtraReports.UI.XRLabel DateLabel;
        private DevExpress.XtraReports.UI.XRLabel UnitLabel;
        private DevExpress.XtraReports.UI.XRLabel CalibrationLengthLabel;
        private DevExpress.XtraReports.UI.XRLabel DescriptionLabel;
        private DevExpress.XtraReports.UI.XRLabel DescriptionCaptionLabel;
        private DevExpress.XtraReports.UI.XRLabel CalibrationLengthCaptionLabel;
        private DevExpress.XtraReports.UI.XRLabel UnitCaptionLabel;
        private DevExpress.XtraReports.UI.XRLabel DateCaptionLabel;
        public DevExpress.XtraReports.UI.XRSubreport TableOfContentSubreport;
        private ProjectTOCSubreport projectTOCSubreport1;
        private DevExpress.XtraReports.UI.XRLine FooterLine;
        private DevExpress.XtraReports.UI.XRPageInfo DatePageInfo;
        private DevExpress.XtraReports.UI.XRLabel CompanyInformationLabel;
        private DevExpress.XtraReports.UI.XRPageInfo PageNumberPageInfo;
        private DevExpress.XtraReports.UI.TopMarginBand topMarginBand1;
        private DevExpress.XtraReports.UI.BottomMarginBand bottomMarginBand1;

        /// <summary>
        /// Defaults to an empty delegate so it can be raised without a null check.
        /// </summary>
        public event EventHandler MeasurementsSubreportBeforePrint = (sender, args) => { };

        public ProjectReport()
        {
            // Also attaches the three BeforePrint handlers, which the chart labels, image
            // parameter and bookmark all depend on.
            InitializeComponent();
        }

        private void SequenceGraphChart_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // The chart prints inside the graph band, so the current sequence row comes from
            // SequenceDetailReport, not from the chart's own data.
            var row = (ReportsDataSet.SequenceTableRow)((DataRowView) SequenceDetailReport.GetCurrentRow()).Row;
            // The typed row's child chart rows for the sequence being printed.
            var items = row.GetChartItemTableRows();

            // A sequence with no chart rows keeps the axis labels from the previous sequence,
            // because the early return skips clearing them.
            if (items.Length <= 0)
                return;

            // The cast holds because InitializeComponent assigns an XYDiagram.
            var diagram = (XYDiagram) SequenceGraphChart.Diagram;
            // Clearing first stops labels from the previous sequence from piling up on the shared
            // axis.
            diagram.AxisX.CustomLabels.Clear();

            // Several series share each timestamp, so items are grouped by Time to give one axis
            // label per distinct moment instead of one per point.
            foreach (var group in items.GroupBy(i => i.Time))
                diagram.AxisX.CustomLabels.Add(new CustomAxisLabel(group.Key.ToString("dd.MM.yy HH:mm"), group.Key));
        }

        private void MeasurementsSubreport_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // This is a direct cast, so a null current row stays null and is caught by the check
            // below.
            var data = (DataRowView) ImageDetailReport.GetCurrentRow();

            // The image row is null outside an image band, and then the subreport keeps whatever
            // ImageId it had before.
            if (data != null)
                ((XRSubreport) sender).ReportSource.Parameters["ImageId"].Value = data["Id"];

            // The external handler runs after ImageId is set, so subscribers can rely on the
            // parameter for the current image.
            MeasurementsSubreportBeforePrint(sender, e);
        }

        private void ProjectReport_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // The current ProjectTable row, or null when there is none.
            var data = (DataRowView) GetCurrentRow();

            // The report bookmark becomes the project name, which forms the root of the sequence,
            // graph and image bookmarks.
            if (data != null)
                Bookmark = (string)data["Name"];
        }

        /// <summary>
        /// Disposes the designer container before the base report releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the band tree. ProjectDetail holds the title page and table of contents. Inside
        /// SequenceDetailReport, SequenceDetail breaks the page before each sequence. The chart
        /// sits in GraphGroupFooter behind a zero-height GraphDetail, so it prints after the chart
        /// rows without printing each row. GraphCaptionLabel and ImageNumberLabel take
        /// SequenceNameLabel as their BookmarkParent, so they nest under it in the document map.
        /// ImageNumberLabel's RecordNumber summary runs across the whole report, so two images in
        /// the first sequence make the next sequence start at Image 3.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel1 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.PointOptions pointOptions1 = new DevExpress.XtraCharts.PointOptions();
            DevExpress.XtraCharts.SplineSeriesView splineSeriesView1 = new DevExpress.XtraCharts.SplineSeriesView();
            DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
            ProjectDetail = new DevExpress.XtraReports.UI.DetailBand();
            ProjectNameLabel = new DevExpress.XtraReports.UI.XRLabel();
            ProjectLine = new DevExpress.XtraReports.UI.XRLine();
            ProjectDescriptionLabel = new DevExpress.XtraReports.UI.XRLabel();
            PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            CompanyNameLabel = new DevExpress.XtraReports.UI.XRLabel();
            PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            FooterLine = new DevExpress.XtraReports.UI.XRLine();
            DatePageInfo = new DevExpress.XtraReports.UI.XRPageInfo();
            CompanyInformationLabel = new DevExpress.XtraReports.UI.XRLabel();
            PageNumberPageInfo = new DevExpress.XtraReports.UI.XRPageInfo();
            reportsDataSet1 = new ReportsDataSet();
            SequenceDetailReport = new DevExpress.XtraReports.UI.DetailReportBand();
            SequenceDetail = new DevExpress.XtraReports.UI.DetailBand();
            SequenceNameLabel = new DevExpress.XtraReports.UI.XRLabel();
            SequenceDescriptionLabel = new DevExpress.XtraReports.UI.XRLabel();
            SequenceCommentLabel = new DevExpress.XtraReports.UI.XRLabel();
            GraphDetailReport = new DevExpress.XtraReports.UI.DetailReportBand();
            GraphDetail = new DevExpress.XtraReports.UI.DetailBand();
            GraphGroupFooter = new DevExpress.XtraReports.UI.GroupFooterBand();
            SequenceGraphChart = new DevExpress.XtraReports.UI.XRChart();
            GraphCaptionLabel = new DevExpress.XtraReports.UI.XRLabel();
            ImageDetailReport = new DevExpress.XtraReports.UI.DetailReportBand();
            ImageDetail = new DevExpress.XtraReports.UI.DetailBand();
            ImageNumberLabel = new DevExpress.XtraReports.UI.XRLabel();
            ImagePictureBox = new DevExpress.XtraReports.UI.XRPictureBox();
            DateLabel = new DevExpress.XtraReports.UI.XRLabel();
            UnitLabel = new DevExpress.XtraReports.UI.XRLabel();
            CalibrationLengthLabel = new DevExpress.XtraReports.UI.XRLabel();
            DescriptionLabel = new DevExpress.XtraReports.UI.XRLabel();
            DescriptionCaptionLabel = new DevExpress.XtraReports.UI.XRLabel();
            CalibrationLengthCaptionLabel = new DevExpress.XtraReports.UI.XRLabel();
            UnitCaptionLabel = new DevExpress.XtraReports.UI.XRLabel();
            DateCaptionLabel = new DevExpress.XtraReports.UI.XRLabel();
            topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
            bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
            TableOfContentSubreport = new DevExpress.XtraReports.UI.XRSubreport();
            MeasurementsSubreport = new DevExpress.XtraReports.UI.XRSubreport();
            ((ISupportInitialize)reportsDataSet1).BeginInit();
            ((ISupportInitialize)SequenceGraphChart).BeginInit();
            ((ISupportInitialize)xyDiagram1).BeginInit();
            ((ISupportInitialize)pointSeriesLabel1).BeginInit();
            ((ISupportInitialize)splineSeriesView1).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            // 
            // ProjectDetail
            // 
            ProjectDetail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { ProjectNameLabel, ProjectLine, ProjectDescriptionLabel, TableOfContentSubreport });
            ProjectDetail.HeightF = 240F;
            ProjectDetail.Name = "ProjectDetail";
            ProjectDetail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            ProjectDetail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // ProjectNameLabel
            // 
            ProjectNameLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "ProjectTable.Name") });
            ProjectNameLabel.Font = new System.Drawing.Font("Cambria", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ProjectNameLabel.LocationFloat = new DevExpress.Utils.PointFloat(75F, 8F);
            ProjectNameLabel.Name = "ProjectNameLabel";
            ProjectNameLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ProjectNameLabel.SizeF = new System.Drawing.SizeF(600F, 50F);
            ProjectNameLabel.StylePriority.UseFont = false;
            ProjectNameLabel.Text = "ProjectNameLabel";
            // 
            // ProjectLine
            // 
            ProjectLine.LocationFloat = new DevExpress.Utils.PointFloat(75F, 58F);
            ProjectLine.Name = "ProjectLine";
            ProjectLine.SizeF = new System.Drawing.SizeF(700F, 8F);
            // 
            // ProjectDescriptionLabel
            // 
            ProjectDescriptionLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "ProjectTable.Description") });
            ProjectDescriptionLabel.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ProjectDescriptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(75F, 75F);
            ProjectDescriptionLabel.Name = "ProjectDescriptionLabel";
            ProjectDescriptionLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ProjectDescriptionLabel.SizeF = new System.Drawing.SizeF(600F, 25F);
            ProjectDescriptionLabel.StylePriority.UseFont = false;
            ProjectDescriptionLabel.Text = "ProjectDescriptionLabel";
            // 
            // PageHeader
            // 
            PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { CompanyNameLabel });
            PageHeader.HeightF = 117F;
            PageHeader.Name = "PageHeader";
            PageHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            PageHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // CompanyNameLabel
            // 
            CompanyNameLabel.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            CompanyNameLabel.LocationFloat = new DevExpress.Utils.PointFloat(75F, 25F);
            CompanyNameLabel.Name = "CompanyNameLabel";
            CompanyNameLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            CompanyNameLabel.SizeF = new System.Drawing.SizeF(78.45834F, 33F);
            CompanyNameLabel.StylePriority.UseFont = false;
            CompanyNameLabel.Text = "EXAMPLECO";
            // 
            // PageFooter
            // 
            PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { FooterLine, DatePageInfo, CompanyInformationLabel, PageNumberPageInfo });
            PageFooter.HeightF = 72F;
            PageFooter.Name = "PageFooter";
            PageFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            PageFooter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // FooterLine
            // 
            FooterLine.LocationFloat = new DevExpress.Utils.PointFloat(75F, 8F);
            FooterLine.Name = "FooterLine";
            FooterLine.SizeF = new System.Drawing.SizeF(700F, 8F);
            // 
            // DatePageInfo
            // 
            DatePageInfo.Format = "{0:dd'/'MM'/'yyyy}";
            DatePageInfo.LocationFloat = new DevExpress.Utils.PointFloat(75F, 25F);
            DatePageInfo.Name = "DatePageInfo";
            DatePageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            DatePageInfo.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            DatePageInfo.SizeF = new System.Drawing.SizeF(100F, 25F);
            // 
            // CompanyInformationLabel
            // 
            CompanyInformationLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            CompanyInformationLabel.LocationFloat = new DevExpress.Utils.PointFloat(175F, 25F);
            CompanyInformationLabel.Multiline = true;
            CompanyInformationLabel.Name = "CompanyInformationLabel";
            CompanyInformationLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            CompanyInformationLabel.SizeF = new System.Drawing.SizeF(500F, 33F);
            CompanyInformationLabel.StylePriority.UseFont = false;
            CompanyInformationLabel.StylePriority.UseTextAlignment = false;
            CompanyInformationLabel.Text = "EXAMPLECO ▪ Sample Street 1 ▪ 0000 Sampletown ▪ Phone: (+00) 00 00 00 00 \r\nVisit us online: www.exampleco.example  ▪ Email: information@exampleco.example";
            CompanyInformationLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // PageNumberPageInfo
            // 
            PageNumberPageInfo.LocationFloat = new DevExpress.Utils.PointFloat(675F, 25F);
            PageNumberPageInfo.Name = "PageNumberPageInfo";
            PageNumberPageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            PageNumberPageInfo.SizeF = new System.Drawing.SizeF(100F, 25F);
            PageNumberPageInfo.StylePriority.UseTextAlignment = false;
            PageNumberPageInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // reportsDataSet1
            // 
            reportsDataSet1.DataSetName = "ReportsDataSet";
            reportsDataSet1.Locale = new System.Globalization.CultureInfo("en");
            reportsDataSet1.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // SequenceDetailReport
            // 
            SequenceDetailReport.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { ImageDetailReport, SequenceDetail, GraphDetailReport });
            SequenceDetailReport.DataMember = "ProjectTable.ProjectTable_SequenceTable";
            SequenceDetailReport.DataSource = reportsDataSet1;
            SequenceDetailReport.Level = 0;
            SequenceDetailReport.Name = "SequenceDetailReport";
            // 
            // SequenceDetail
            // 
            SequenceDetail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { SequenceNameLabel, SequenceDescriptionLabel, SequenceCommentLabel });
            SequenceDetail.HeightF = 170F;
            SequenceDetail.KeepTogether = true;
            SequenceDetail.Name = "SequenceDetail";
            SequenceDetail.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
            // 
            // SequenceNameLabel
            // 
            SequenceNameLabel.Bookmark = "Sequence";
            SequenceNameLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                new DevExpress.XtraReports.UI.XRBinding("Text", null, "ProjectTable.ProjectTable_SequenceTable.Name", ""),
                new DevExpress.XtraReports.UI.XRBinding("Bookmark", null, "ProjectTable.ProjectTable_SequenceTable.Name", "") });
            SequenceNameLabel.Font = new System.Drawing.Font("Cambria", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            SequenceNameLabel.LocationFloat = new DevExpress.Utils.PointFloat(75F, 17F);
            SequenceNameLabel.Name = "SequenceNameLabel";
            SequenceNameLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            SequenceNameLabel.SizeF = new System.Drawing.SizeF(700F, 25F);
            SequenceNameLabel.StylePriority.UseFont = false;
            SequenceNameLabel.Text = "SequenceNameLabel";
            // 
            // SequenceDescriptionLabel
            // 
            SequenceDescriptionLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "ProjectTable.ProjectTable_SequenceTable.Description", "") });
            SequenceDescriptionLabel.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            SequenceDescriptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(75F, 58F);
            SequenceDescriptionLabel.Name = "SequenceDescriptionLabel";
            SequenceDescriptionLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            SequenceDescriptionLabel.SizeF = new System.Drawing.SizeF(700F, 25F);
            SequenceDescriptionLabel.StylePriority.UseFont = false;
            SequenceDescriptionLabel.Text = "SequenceDescriptionLabel";
            // 
            // SequenceCommentLabel
            // 
            SequenceCommentLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "ProjectTable.ProjectTable_SequenceTable.Comment", "") });
            SequenceCommentLabel.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            SequenceCommentLabel.LocationFloat = new DevExpress.Utils.PointFloat(75F, 100F);
            SequenceCommentLabel.Multiline = true;
            SequenceCommentLabel.Name = "SequenceCommentLabel";
            SequenceCommentLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            SequenceCommentLabel.SizeF = new System.Drawing.SizeF(700F, 50F);
            SequenceCommentLabel.StylePriority.UseFont = false;
            SequenceCommentLabel.Text = "SequenceCommentLabel";
            // 
            // GraphDetailReport
            // 
            GraphDetailReport.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { GraphDetail, GraphGroupFooter });
            GraphDetailReport.DataMember = "ProjectTable.ProjectTable_SequenceTable.SequenceTable_ChartItemTable";
            GraphDetailReport.DataSource = reportsDataSet1;
            GraphDetailReport.Level = 0;
            GraphDetailReport.Name = "GraphDetailReport";
            // 
            // GraphDetail
            // 
            GraphDetail.HeightF = 0F;
            GraphDetail.Name = "GraphDetail";
            // 
            // GraphGroupFooter
            // 
            GraphGroupFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { SequenceGraphChart, GraphCaptionLabel });
            GraphGroupFooter.HeightF = 575F;
            GraphGroupFooter.KeepTogether = true;
            GraphGroupFooter.Name = "GraphGroupFooter";
            // 
            // SequenceGraphChart
            // 
            SequenceGraphChart.AppearanceNameSerializable = "The Trees";
            SequenceGraphChart.BorderColor = System.Drawing.SystemColors.ControlText;
            SequenceGraphChart.Borders = DevExpress.XtraPrinting.BorderSide.None;
            SequenceGraphChart.DataMember = "ProjectTable.ProjectTable_SequenceTable.SequenceTable_ChartItemTable";
            SequenceGraphChart.DataSource = reportsDataSet1;
            xyDiagram1.AxisX.DateTimeGridAlignment = DevExpress.XtraCharts.DateTimeMeasurementUnit.Hour;
            xyDiagram1.AxisX.DateTimeMeasureUnit = DevExpress.XtraCharts.DateTimeMeasurementUnit.Hour;
            xyDiagram1.AxisX.DateTimeOptions.Format = DevExpress.XtraCharts.DateTimeFormat.Custom;
            xyDiagram1.AxisX.DateTimeOptions.FormatString = "dd.MM.yyyy HH:mm";
            xyDiagram1.AxisX.GridSpacing = 12D;
            xyDiagram1.AxisX.GridSpacingAuto = false;
            xyDiagram1.AxisX.Interlaced = true;
            xyDiagram1.AxisX.Label.Angle = 45;
            xyDiagram1.AxisX.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            SequenceGraphChart.Diagram = xyDiagram1;
            SequenceGraphChart.LocationFloat = new DevExpress.Utils.PointFloat(75F, 50F);
            SequenceGraphChart.Name = "SequenceGraphChart";
            SequenceGraphChart.SeriesDataMember = "Name";
            SequenceGraphChart.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            SequenceGraphChart.SeriesTemplate.ArgumentDataMember = "Time";
            SequenceGraphChart.SeriesTemplate.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.DateTime;
            SequenceGraphChart.SeriesTemplate.DataFilters.ClearAndAddRange(new DevExpress.XtraCharts.DataFilter[] {
                new DevExpress.XtraCharts.DataFilter("void", "System.String", DevExpress.XtraCharts.DataFilterCondition.Equal, null) });
            pointSeriesLabel1.LineVisible = true;
            pointOptions1.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.FixedPoint;
            pointOptions1.ValueNumericOptions.Precision = 4;
            pointSeriesLabel1.PointOptions = pointOptions1;
            SequenceGraphChart.SeriesTemplate.Label = pointSeriesLabel1;
            SequenceGraphChart.SeriesTemplate.ValueDataMembersSerializable = "MeasurementValue";
            splineSeriesView1.MarkerVisibility = DevExpress.Utils.DefaultBoolean.True;
            SequenceGraphChart.SeriesTemplate.View = splineSeriesView1;
            SequenceGraphChart.SizeF = new System.Drawing.SizeF(700F, 525F);
            SequenceGraphChart.BeforePrint += new System.Drawing.Printing.PrintEventHandler(SequenceGraphChart_BeforePrint);
            // 
            // GraphCaptionLabel
            // 
            GraphCaptionLabel.Bookmark = "Graph";
            GraphCaptionLabel.BookmarkParent = SequenceNameLabel;
            GraphCaptionLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                new DevExpress.XtraReports.UI.XRBinding("Text", null, "ProjectTable.ProjectTable_SequenceTable.Name", "Graph of {0:}"),
                new DevExpress.XtraReports.UI.XRBinding("Bookmark", null, "ProjectTable.ProjectTable_SequenceTable.Name", "Graph of {0}") });
            GraphCaptionLabel.Font = new System.Drawing.Font("Cambria", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            GraphCaptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(75F, 8F);
            GraphCaptionLabel.Name = "GraphCaptionLabel";
            GraphCaptionLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            GraphCaptionLabel.SizeF = new System.Drawing.SizeF(700F, 33F);
            GraphCaptionLabel.StylePriority.UseFont = false;
            GraphCaptionLabel.Text = "GraphCaptionLabel";
            // 
            // ImageDetailReport
            // 
            ImageDetailReport.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { ImageDetail });
            ImageDetailReport.DataMember = "ProjectTable.ProjectTable_SequenceTable.SequenceTable_ImageTable";
            ImageDetailReport.DataSource = reportsDataSet1;
            ImageDetailReport.Level = 1;
            ImageDetailReport.Name = "ImageDetailReport";
            // 
            // ImageDetail
            // 
            ImageDetail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                ImageNumberLabel, ImagePictureBox, MeasurementsSubreport, DateLabel, UnitLabel, CalibrationLengthLabel,
                DescriptionLabel, DescriptionCaptionLabel, CalibrationLengthCaptionLabel, UnitCaptionLabel, DateCaptionLabel });
            ImageDetail.HeightF = 425F;
            ImageDetail.KeepTogether = true;
            ImageDetail.Name = "ImageDetail";
            // 
            // ImageNumberLabel
            // 
            ImageNumberLabel.Bookmark = "Image";
            ImageNumberLabel.BookmarkParent = SequenceNameLabel;
            ImageNumberLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Bookmark", null, "ProjectTable.ProjectTable_SequenceTable.SequenceTable_ImageTable.Index", "Image {0}") });
            ImageNumberLabel.Font = new System.Drawing.Font("Cambria", 14.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ImageNumberLabel.LocationFloat = new DevExpress.Utils.PointFloat(75F, 0F);
            ImageNumberLabel.Name = "ImageNumberLabel";
            ImageNumberLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ImageNumberLabel.SizeF = new System.Drawing.SizeF(700F, 25F);
            ImageNumberLabel.StylePriority.UseFont = false;
            xrSummary1.FormatString = "Image {0:#}";
            xrSummary1.Func = DevExpress.XtraReports.UI.SummaryFunc.RecordNumber;
            xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            ImageNumberLabel.Summary = xrSummary1;
            ImageNumberLabel.Text = "Image";
            // 
            // ImagePictureBox
            // 
            ImagePictureBox.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Image", null, "ProjectTable.ProjectTable_SequenceTable.SequenceTable_ImageTable.Image", "") });
            ImagePictureBox.LocationFloat = new DevExpress.Utils.PointFloat(75F, 33F);
            ImagePictureBox.Name = "ImagePictureBox";
            ImagePictureBox.SizeF = new System.Drawing.SizeF(250F, 250F);
            ImagePictureBox.Sizing = DevExpress.XtraPrinting.ImageSizeMode.AutoSize;
            // 
            // DateLabel
            // 
            DateLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "ProjectTable.ProjectTable_SequenceTable.SequenceTable_ImageTable.Date", "{0:dd'/'MM'/'yyyy}") });
            DateLabel.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            DateLabel.LocationFloat = new DevExpress.Utils.PointFloat(208F, 292F);
            DateLabel.Name = "DateLabel";
            DateLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            DateLabel.SizeF = new System.Drawing.SizeF(158F, 25F);
            DateLabel.StylePriority.UseFont = false;
            DateLabel.Text = "DateLabel";
            // 
            // UnitLabel
            // 
            UnitLabel.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            UnitLabel.LocationFloat = new DevExpress.Utils.PointFloat(208F, 317F);
            UnitLabel.Name = "UnitLabel";
            UnitLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            UnitLabel.SizeF = new System.Drawing.SizeF(158F, 25F);
            UnitLabel.StylePriority.UseFont = false;
            UnitLabel.Text = "[Unit]";
            // 
            // CalibrationLengthLabel
            // 
            CalibrationLengthLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "ProjectTable.ProjectTable_SequenceTable.SequenceTable_ImageTable.CalibrationLength", "{0:#.00}") });
            CalibrationLengthLabel.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            CalibrationLengthLabel.LocationFloat = new DevExpress.Utils.PointFloat(208F, 342F);
            CalibrationLengthLabel.Name = "CalibrationLengthLabel";
            CalibrationLengthLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            CalibrationLengthLabel.SizeF = new System.Drawing.SizeF(158F, 25F);
            CalibrationLengthLabel.StylePriority.UseFont = false;
            CalibrationLengthLabel.Text = "CalibrationLengthLabel";
            // 
            // DescriptionLabel
            // 
            DescriptionLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "ProjectTable.ProjectTable_SequenceTable.SequenceTable_ImageTable.Description", "") });
            DescriptionLabel.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            DescriptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(208F, 367F);
            DescriptionLabel.Name = "DescriptionLabel";
            DescriptionLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            DescriptionLabel.SizeF = new System.Drawing.SizeF(158F, 58F);
            DescriptionLabel.StylePriority.UseFont = false;
            DescriptionLabel.Text = "DescriptionLabel";
            // 
            // DescriptionCaptionLabel
            // 
            DescriptionCaptionLabel.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            DescriptionCaptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(75F, 367F);
            DescriptionCaptionLabel.Name = "DescriptionCaptionLabel";
            DescriptionCaptionLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            DescriptionCaptionLabel.SizeF = new System.Drawing.SizeF(133F, 25F);
            DescriptionCaptionLabel.StylePriority.UseFont = false;
            DescriptionCaptionLabel.Text = "Description:";
            // 
            // CalibrationLengthCaptionLabel
            // 
            CalibrationLengthCaptionLabel.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            CalibrationLengthCaptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(75F, 342F);
            CalibrationLengthCaptionLabel.Name = "CalibrationLengthCaptionLabel";
            CalibrationLengthCaptionLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            CalibrationLengthCaptionLabel.SizeF = new System.Drawing.SizeF(133F, 25F);
            CalibrationLengthCaptionLabel.StylePriority.UseFont = false;
            CalibrationLengthCaptionLabel.Text = "Calibration length:";
            // 
            // UnitCaptionLabel
            // 
            UnitCaptionLabel.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            UnitCaptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(75F, 317F);
            UnitCaptionLabel.Name = "UnitCaptionLabel";
            UnitCaptionLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            UnitCaptionLabel.SizeF = new System.Drawing.SizeF(133F, 25F);
            UnitCaptionLabel.StylePriority.UseFont = false;
            UnitCaptionLabel.Text = "Unit:";
            // 
            // DateCaptionLabel
            // 
            DateCaptionLabel.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            DateCaptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(75F, 292F);
            DateCaptionLabel.Name = "DateCaptionLabel";
            DateCaptionLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            DateCaptionLabel.SizeF = new System.Drawing.SizeF(133F, 25F);
            DateCaptionLabel.StylePriority.UseFont = false;
            DateCaptionLabel.Text = "Date:";
            // 
            // topMarginBand1
            // 
            topMarginBand1.HeightF = 0F;
            topMarginBand1.Name = "topMarginBand1";
            // 
            // bottomMarginBand1
            // 
            bottomMarginBand1.HeightF = 0F;
            bottomMarginBand1.Name = "bottomMarginBand1";
            // 
            // TableOfContentSubreport
            // 
            TableOfContentSubreport.LocationFloat = new DevExpress.Utils.PointFloat(0F, 117F);
            TableOfContentSubreport.Name = "TableOfContentSubreport";
            TableOfContentSubreport.ReportSource = new ProjectTOCSubreport();
            TableOfContentSubreport.SizeF = new System.Drawing.SizeF(850F, 108F);
            // 
            // MeasurementsSubreport
            // 
            MeasurementsSubreport.LocationFloat = new DevExpress.Utils.PointFloat(383F, 33F);
            MeasurementsSubreport.Name = "MeasurementsSubreport";
            MeasurementsSubreport.ReportSource = new MeasurementsSubReport();
            MeasurementsSubreport.SizeF = new System.Drawing.SizeF(383F, 375F);
            MeasurementsSubreport.BeforePrint += new System.Drawing.Printing.PrintEventHandler(MeasurementsSubreport_BeforePrint);
            // 
            // ProjectReport
            // 
            Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { ProjectDetail, PageHeader, PageFooter, SequenceDetailReport, topMarginBand1, bottomMarginBand1 });
            DataMember = "ProjectTable";
            DataSource = reportsDataSet1;
            Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            ReportPrintOptions.PrintOnEmptyDataSource = false;
            Version = "12.2";
            BeforePrint += new System.Drawing.Printing.PrintEventHandler(ProjectReport_BeforePrint);
            ((ISupportInitialize)reportsDataSet1).EndInit();
            ((ISupportInitialize)xyDiagram1).EndInit();
            ((ISupportInitialize)pointSeriesLabel1).EndInit();
            ((ISupportInitialize)splineSeriesView1).EndInit();
            ((ISupportInitialize)SequenceGraphChart).EndInit();
            ((ISupportInitialize)this).EndInit();
        }
    }
}
