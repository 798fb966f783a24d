/*
 * Builds a printable report of one workspace as nested bands: the workspace detail with a
 * table-of-contents subreport, then for each project and each sequence, a chart of that sequence's
 * chart items and a block for each image with a measurements subreport. The report, every detail
 * band and the chart bind to one ReportsDataSet instance through relation paths rooted at
 * WorspaceTable, so each nested band sees only the child rows of the row its parent is printing.
 * Three BeforePrint handlers adjust output at print time: the workspace name becomes the root
 * bookmark, the chart's X-axis labels are rebuilt for each sequence, and the measurements
 * subreport is pointed at the current image before subscribers to MeasurementsSubreportBeforePrint
 * run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraCharts;
using System.Globalization;
using Calsaria.Quantify.WinUI.Presentations.Reports.DataSchema;

namespace Calsaria.Quantify.WinUI.Presentations.Reports
{
    /// <summary>
    /// Defines a <see cref="WorkspaceReport"/> allowing users to print the Workspace.
    /// </summary>
    public class WorkspaceReport : XtraReport
    {
        #region /Events/ Handlers

        /// <summary>
        /// This handler is wired to MeasurementsSubreport, which sits in ImageDetail, so it runs
        /// once for each printed image row. It relies on the subreport's report source declaring a
        /// parameter named ImageId.
        /// </summary>
        private void MeasurementsSubreport_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // The current image row supplies the Id that the measurements subreport filters by, so
            // that it lists only this image's measurements.
            var row = (DataRowView)ImageDetailReport.GetCurrentRow();

            // With no current image row, the ImageId parameter is not set and keeps whatever value
            // it already had.
            if (row != null)
            {
                ((XRSubreport)sender).ReportSource.Parameters["ImageId"].Value = row["Id"];
            }
            // The event is raised after ImageId is assigned, so subscribers always see the
            // parameter for the image being printed.
            this.MeasurementsSubreportBeforePrint(sender, e);
        }

        private void SequenceGraphChart_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // The chart prints in the graph group footer, inside the sequence band, so the current
            // sequence row gives the chart items that belong to this chart.
            ReportsDataSet.SequenceTableRow currentSequenceRow = (ReportsDataSet.SequenceTableRow)((DataRowView)SequenceDetailReport.GetCurrentRow()).Row;
            // Follows the dataset relation from the sequence to its chart items, which are the
            // same rows the chart binds through its DataMember. For example, items at 10:00, 10:00
            // and 11:30 form two groups below, so the axis gets two labels.
            ReportsDataSet.ChartItemTableRow[] sequenceGraphRow = currentSequenceRow.GetChartItemTableRows();

            // A sequence with no chart items leaves the axis labels untouched.
            if (sequenceGraphRow.Length > 0)
            {
                // One chart control is reused for every sequence, so the custom labels are cleared
                // first; otherwise labels from earlier sequences would pile up on the axis.
                XYDiagram diagram = (XYDiagram)SequenceGraphChart.Diagram;

                //Creates categoric out of date items
                diagram.AxisX.CustomLabels.Clear();

                // Group by date and convert to categoric axis
                foreach (var ser in sequenceGraphRow.GroupBy(i => i.Time))
                {
                    // Each distinct Time gets one label at its exact position, so points measured
                    // at the same moment share a single label. The label uses a two-digit year,
                    // unlike the four-digit FormatString set on the axis.
                    diagram.AxisX.CustomLabels.Add(new CustomAxisLabel(ser.Key.ToString("dd.MM.yy HH:mm"), ser.Key));
                }
            }
        }

        private void WorkspaceReport_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // The report prints one WorkspaceTable row; its Name becomes the root bookmark that
            // the project, sequence, graph and image bookmarks hang under.
            DataRowView row = (DataRowView)this.GetCurrentRow();

            // With no current row the report keeps its existing Bookmark.
            if (row != null)
            {
                Bookmark = (String)row["Name"];
            }
        }

        private void ImageDetailReport_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
        }

        /// <summary>
        /// Occurs before the measurements subreport is printed.
        /// </summary>
        public event EventHandler MeasurementsSubreportBeforePrint = delegate { };
        #endregion
        #region /Controls/

        private DevExpress.XtraReports.UI.DetailBand WorkspaceDetail;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        /// <summary>
        /// The report, the four detail report bands and the chart all share this single data
        /// source. InitializeComponent sets its locale to English.
        /// </summary>
        private DataSchema.ReportsDataSet reportsDataSet1;
        private DevExpress.XtraReports.UI.XRLabel CompanyNameLabel;
        private DevExpress.XtraReports.UI.XRLabel WorksapceNameLabel;
        private DevExpress.XtraReports.UI.XRLine WorspaceLine;
        private DevExpress.XtraReports.UI.XRLabel WorkspaceDescriptionLabel;
        /// <summary>
        /// Prints one band for each project of the current workspace. ProjectDetail breaks the page
        /// before its band, so each project starts on a new page.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailReportBand ProjectDetailReport;
        private DevExpress.XtraReports.UI.DetailBand ProjectDetail;
        private DevExpress.XtraReports.UI.XRLabel ProjectNameLabel;
        private DevExpress.XtraReports.UI.XRLabel ProjectDescriptionLabel;
        private DevExpress.XtraReports.UI.DetailReportBand SequenceDetailReport;
        private DevExpress.XtraReports.UI.DetailBand SequenceDetail;
        private DevExpress.XtraReports.UI.XRLabel SequenceNameLabel;
        private DevExpress.XtraReports.UI.XRLabel SequenceDescriptionLabel;
        private DevExpress.XtraReports.UI.XRLabel SequenceCommentLabel;
        /// <summary>
        /// Chart item rows print through GraphDetail, whose height is 0, so they add no space. The
        /// chart sits in GraphGroupFooter, which prints after those rows and is kept together on
        /// one page.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailReportBand GraphDetailReport;
        private DevExpress.XtraReports.UI.DetailBand GraphDetail;
        private DevExpress.XtraReports.UI.GroupFooterBand GraphGroupFooter;
        private DevExpress.XtraReports.UI.XRLabel GraphCaptionLabel;
        /// <summary>
        /// Level 1 orders this band after GraphDetailReport at Level 0, so a sequence's images
        /// print after its graph.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailReportBand ImageDetailReport;
        private DevExpress.XtraReports.UI.DetailBand ImageDetail;
        /// <summary>
        /// Its text comes from a RecordNumber summary that runs over the whole report, so numbering
        /// continues across sequences: if the first sequence has three images, the second
        /// sequence's first image prints as Image 4. Its bookmark uses the Index column instead.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel ImageNumberLabel;
        /// <summary>
        /// AutoSize sizing lets the box follow the bound image rather than the 250 by 250 layout
        /// size.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPictureBox ImagePictureBox;
        private DevExpress.XtraReports.UI.XRLabel DateCaptionLabel;
        private DevExpress.XtraReports.UI.XRLabel UnitCaptionLabel;
        private DevExpress.XtraReports.UI.XRLabel CalibrationLengthCaptionLabel;
        private DevExpress.XtraReports.UI.XRLabel DescriptionCaptionLabel;
        private DevExpress.XtraReports.UI.XRLabel DateLabel;
        private DevExpress.XtraReports.UI.XRLabel UnitLabel;
        private DevExpress.XtraReports.UI.XRLabel CalibrationLengthLabel;
        private DevExpress.XtraReports.UI.XRLabel DescriptionLabel;
        /// <summary>
        /// Chart of the current sequence
        /// </summary>
        public XRChart SequenceGraphChart;
        /// <summary>
        /// Subreport with measurements
        /// </summary>
        public XRSubreport MeasurementsSubreport;
        /// <summary>
        /// Subreport with the table of content
        /// </summary>
        public XRSubreport TableOfContentSubreport;
        private DevExpress.XtraReports.UI.XRLine FooterLine;
        private DevExpress.XtraReports.UI.XRPageInfo DatePageInfo;
        private DevExpress.XtraReports.UI.XRLabel CompanyInformationLabel;
        private DevExpress.XtraReports.UI.XRPageInfo PageNumberPageInfo;
        private DevExpress.XtraReports.UI.TopMarginBand topMarginBand1;
        private DevExpress.XtraReports.UI.BottomMarginBand bottomMarginBand1;
        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Created new report
        /// </summary>
        public WorkspaceReport()
        {
            // Creates every band and control, binds them to reportsDataSet1 and subscribes the
            // BeforePrint handlers, which depend on the fields assigned here.
            InitializeComponent();
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Contained components are released only on an explicit Dispose (disposing true) and
            // only if the container was assigned. The finalizer path leaves managed objects alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel1 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.PointOptions pointOptions1 = new DevExpress.XtraCharts.PointOptions();
            DevExpress.XtraCharts.SplineSeriesView splineSeriesView1 = new DevExpress.XtraCharts.SplineSeriesView();
            DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
            this.WorkspaceDetail = new DevExpress.XtraReports.UI.DetailBand();
            this.WorksapceNameLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.WorspaceLine = new DevExpress.XtraReports.UI.XRLine();
            this.WorkspaceDescriptionLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.CompanyNameLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.FooterLine = new DevExpress.XtraReports.UI.XRLine();
            this.DatePageInfo = new DevExpress.XtraReports.UI.XRPageInfo();
            this.CompanyInformationLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.PageNumberPageInfo = new DevExpress.XtraReports.UI.XRPageInfo();
            this.reportsDataSet1 = new Calsaria.Quantify.WinUI.Presentations.Reports.DataSchema.ReportsDataSet();
            this.ProjectDetailReport = new DevExpress.XtraReports.UI.DetailReportBand();
            this.ProjectDetail = new DevExpress.XtraReports.UI.DetailBand();
            this.ProjectNameLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.ProjectDescriptionLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.SequenceDetailReport = new DevExpress.XtraReports.UI.DetailReportBand();
            this.SequenceDetail = new DevExpress.XtraReports.UI.DetailBand();
            this.SequenceNameLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.SequenceDescriptionLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.SequenceCommentLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.GraphDetailReport = new DevExpress.XtraReports.UI.DetailReportBand();
            this.GraphDetail = new DevExpress.XtraReports.UI.DetailBand();
            this.GraphGroupFooter = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.SequenceGraphChart = new DevExpress.XtraReports.UI.XRChart();
            this.GraphCaptionLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.ImageDetailReport = new DevExpress.XtraReports.UI.DetailReportBand();
            this.ImageDetail = new DevExpress.XtraReports.UI.DetailBand();
            this.ImageNumberLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.ImagePictureBox = new DevExpress.XtraReports.UI.XRPictureBox();
            this.DateCaptionLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.UnitCaptionLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.CalibrationLengthCaptionLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.DescriptionCaptionLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.DateLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.UnitLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.CalibrationLengthLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.DescriptionLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
            this.bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.TableOfContentSubreport = new DevExpress.XtraReports.UI.XRSubreport();
            this.MeasurementsSubreport = new DevExpress.XtraReports.UI.XRSubreport();
            ((System.ComponentModel.ISupportInitialize)(this.reportsDataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SequenceGraphChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // WorkspaceDetail
            // 
            this.WorkspaceDetail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.WorksapceNameLabel,
            this.WorspaceLine,
            this.WorkspaceDescriptionLabel,
            this.TableOfContentSubreport});
            this.WorkspaceDetail.HeightF = 239F;
            this.WorkspaceDetail.Name = "WorkspaceDetail";
            this.WorkspaceDetail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.WorkspaceDetail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // WorksapceNameLabel
            // 
            this.WorksapceNameLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "WorspaceTable.Name", "")});
            this.WorksapceNameLabel.Font = new System.Drawing.Font("Cambria", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.WorksapceNameLabel.LocationFloat = new DevExpress.Utils.PointFloat(75F, 17F);
            this.WorksapceNameLabel.Name = "WorksapceNameLabel";
            this.WorksapceNameLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.WorksapceNameLabel.SizeF = new System.Drawing.SizeF(600F, 50F);
            this.WorksapceNameLabel.StylePriority.UseFont = false;
            this.WorksapceNameLabel.Text = "WorksapceNameLabel";
            // 
            // WorspaceLine
            // 
            this.WorspaceLine.LocationFloat = new DevExpress.Utils.PointFloat(75F, 67F);
            this.WorspaceLine.Name = "WorspaceLine";
            this.WorspaceLine.SizeF = new System.Drawing.SizeF(700F, 8F);
            // 
            // WorkspaceDescriptionLabel
            // 
            this.WorkspaceDescriptionLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "WorspaceTable.Description", "")});
            this.WorkspaceDescriptionLabel.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.WorkspaceDescriptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(75F, 83F);
            this.WorkspaceDescriptionLabel.Name = "WorkspaceDescriptionLabel";
            this.WorkspaceDescriptionLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.WorkspaceDescriptionLabel.SizeF = new System.Drawing.SizeF(600F, 25F);
            this.WorkspaceDescriptionLabel.StylePriority.UseFont = false;
            this.WorkspaceDescriptionLabel.Text = "WorkspaceDescriptionLabel";
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.CompanyNameLabel});
            this.PageHeader.HeightF = 117F;
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PageHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // CompanyNameLabel
            // 
            this.CompanyNameLabel.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.CompanyNameLabel.LocationFloat = new DevExpress.Utils.PointFloat(75F, 25F);
            this.CompanyNameLabel.Name = "CompanyNameLabel";
            this.CompanyNameLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.CompanyNameLabel.SizeF = new System.Drawing.SizeF(79.5F, 33F);
            this.CompanyNameLabel.StylePriority.UseFont = false;
            this.CompanyNameLabel.Text = "CALSARIA";
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.FooterLine,
            this.DatePageInfo,
            this.CompanyInformationLabel,
            this.PageNumberPageInfo});
            this.PageFooter.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.PageFooter.HeightF = 69F;
            this.PageFooter.Name = "PageFooter";
            this.PageFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PageFooter.StylePriority.UseFont = false;
            this.PageFooter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // FooterLine
            // 
            this.FooterLine.LocationFloat = new DevExpress.Utils.PointFloat(75F, 8F);
            this.FooterLine.Name = "FooterLine";
            this.FooterLine.SizeF = new System.Drawing.SizeF(700F, 8F);
            // 
            // DatePageInfo
            // 
            this.DatePageInfo.Format = "{0:dd\'/\'MM\'/\'yyyy}";
            this.DatePageInfo.LocationFloat = new DevExpress.Utils.PointFloat(75F, 25F);
            this.DatePageInfo.Name = "DatePageInfo";
            this.DatePageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.DatePageInfo.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            this.DatePageInfo.SizeF = new System.Drawing.SizeF(100F, 25F);
            // 
            // CompanyInformationLabel
            // 
            this.CompanyInformationLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.CompanyInformationLabel.LocationFloat = new DevExpress.Utils.PointFloat(175F, 25F);
            this.CompanyInformationLabel.Multiline = true;
            this.CompanyInformationLabel.Name = "CompanyInformationLabel";
            this.CompanyInformationLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.CompanyInformationLabel.SizeF = new System.Drawing.SizeF(500F, 33F);
            this.CompanyInformationLabel.StylePriority.UseFont = false;
            this.CompanyInformationLabel.StylePriority.UseTextAlignment = false;
            this.CompanyInformationLabel.Text = "CALSARIA ▪ Example Street 1 ▪ 1000 Example City ▪ Phone: (+00) 00 00 00 00 \r\nVisit us online:" +
    " www.calsaria.example  ▪ Email: information@calsaria.example";
            this.CompanyInformationLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // PageNumberPageInfo
            // 
            this.PageNumberPageInfo.LocationFloat = new DevExpress.Utils.PointFloat(675F, 25F);
            this.PageNumberPageInfo.Name = "PageNumberPageInfo";
            this.PageNumberPageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.PageNumberPageInfo.SizeF = new System.Drawing.SizeF(100F, 25F);
            this.PageNumberPageInfo.StylePriority.UseTextAlignment = false;
            this.PageNumberPageInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // reportsDataSet1
            // 
            this.reportsDataSet1.DataSetName = "ReportsDataSet";
            this.reportsDataSet1.Locale = new System.Globalization.CultureInfo("en");
            this.reportsDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ProjectDetailReport
            // 
            this.ProjectDetailReport.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.ProjectDetail,
            this.SequenceDetailReport});
            this.ProjectDetailReport.DataMember = "WorspaceTable.WorspaceTable_ProjectTable";
            this.ProjectDetailReport.DataSource = this.reportsDataSet1;
            this.ProjectDetailReport.Level = 0;
            this.ProjectDetailReport.Name = "ProjectDetailReport";
            // 
            // ProjectDetail
            // 
            this.ProjectDetail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.ProjectNameLabel,
            this.ProjectDescriptionLabel});
            this.ProjectDetail.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ProjectDetail.HeightF = 80F;
            this.ProjectDetail.Name = "ProjectDetail";
            this.ProjectDetail.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
            this.ProjectDetail.StylePriority.UseFont = false;
            // 
            // ProjectNameLabel
            // 
            this.ProjectNameLabel.Bookmark = "Project";
            this.ProjectNameLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "WorspaceTable.WorspaceTable_ProjectTable.Name", ""),
            new DevExpress.XtraReports.UI.XRBinding("Bookmark", null, "WorspaceTable.WorspaceTable_ProjectTable.Name", "")});
            this.ProjectNameLabel.Font = new System.Drawing.Font("Cambria", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ProjectNameLabel.LocationFloat = new DevExpress.Utils.PointFloat(75F, 8F);
            this.ProjectNameLabel.Name = "ProjectNameLabel";
            this.ProjectNameLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.ProjectNameLabel.SizeF = new System.Drawing.SizeF(700F, 25F);
            this.ProjectNameLabel.StylePriority.UseFont = false;
            this.ProjectNameLabel.StylePriority.UseTextAlignment = false;
            this.ProjectNameLabel.Text = "ProjectNameLabel";
            this.ProjectNameLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // ProjectDescriptionLabel
            // 
            this.ProjectDescriptionLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "WorspaceTable.WorspaceTable_ProjectTable.Description", "")});
            this.ProjectDescriptionLabel.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ProjectDescriptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(75F, 42F);
            this.ProjectDescriptionLabel.Name = "ProjectDescriptionLabel";
            this.ProjectDescriptionLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.ProjectDescriptionLabel.SizeF = new System.Drawing.SizeF(700F, 25F);
            this.ProjectDescriptionLabel.StylePriority.UseFont = false;
            this.ProjectDescriptionLabel.StylePriority.UseTextAlignment = false;
            this.ProjectDescriptionLabel.Text = "ProjectDescriptionLabel";
            this.ProjectDescriptionLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // SequenceDetailReport
            // 
            this.SequenceDetailReport.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.SequenceDetail,
            this.GraphDetailReport,
            this.ImageDetailReport});
            this.SequenceDetailReport.DataMember = "WorspaceTable.WorspaceTable_ProjectTable.ProjectTable_SequenceTable";
            this.SequenceDetailReport.DataSource = this.reportsDataSet1;
            this.SequenceDetailReport.Level = 0;
            this.SequenceDetailReport.Name = "SequenceDetailReport";
            // 
            // SequenceDetail
            // 
            this.SequenceDetail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.SequenceNameLabel,
            this.SequenceDescriptionLabel,
            this.SequenceCommentLabel});
            this.SequenceDetail.HeightF = 158F;
            this.SequenceDetail.Name = "SequenceDetail";
            // 
            // SequenceNameLabel
            // 
            this.SequenceNameLabel.Bookmark = "Sequence";
            this.SequenceNameLabel.BookmarkParent = this.ProjectNameLabel;
            this.SequenceNameLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "WorspaceTable.WorspaceTable_ProjectTable.ProjectTable_SequenceTable.Name", ""),
            new DevExpress.XtraReports.UI.XRBinding("Bookmark", null, "WorspaceTable.WorspaceTable_ProjectTable.ProjectTable_SequenceTable.Name", "")});
            this.SequenceNameLabel.Font = new System.Drawing.Font("Cambria", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SequenceNameLabel.LocationFloat = new DevExpress.Utils.PointFloat(75F, 17F);
            this.SequenceNameLabel.Name = "SequenceNameLabel";
            this.SequenceNameLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.SequenceNameLabel.SizeF = new System.Drawing.SizeF(700F, 25F);
            this.SequenceNameLabel.StylePriority.UseFont = false;
            this.SequenceNameLabel.Text = "SequenceNameLabel";
            // 
            // SequenceDescriptionLabel
            // 
            this.SequenceDescriptionLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "WorspaceTable.WorspaceTable_ProjectTable.ProjectTable_SequenceTable.Description", "")});
            this.SequenceDescriptionLabel.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SequenceDescriptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(75F, 58F);
            this.SequenceDescriptionLabel.Name = "SequenceDescriptionLabel";
            this.SequenceDescriptionLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.SequenceDescriptionLabel.SizeF = new System.Drawing.SizeF(700F, 25F);
            this.SequenceDescriptionLabel.StylePriority.UseFont = false;
            this.SequenceDescriptionLabel.Text = "SequenceDescriptionLabel";
            // 
            // SequenceCommentLabel
            // 
            this.SequenceCommentLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "WorspaceTable.WorspaceTable_ProjectTable.ProjectTable_SequenceTable.Comment", "")});
            this.SequenceCommentLabel.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SequenceCommentLabel.LocationFloat = new DevExpress.Utils.PointFloat(75F, 100F);
            this.SequenceCommentLabel.Multiline = true;
            this.SequenceCommentLabel.Name = "SequenceCommentLabel";
            this.SequenceCommentLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.SequenceCommentLabel.SizeF = new System.Drawing.SizeF(700F, 50F);
            this.SequenceCommentLabel.StylePriority.UseFont = false;
            this.SequenceCommentLabel.Text = "SequenceCommentLabel";
            // 
            // GraphDetailReport
            // 
            this.GraphDetailReport.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.GraphDetail,
            this.GraphGroupFooter});
            this.GraphDetailReport.DataMember = "WorspaceTable.WorspaceTable_ProjectTable.ProjectTable_SequenceTable.SequenceTable_" +
    "ChartItemTable";
            this.GraphDetailReport.DataSource = this.reportsDataSet1;
            this.GraphDetailReport.Level = 0;
            this.GraphDetailReport.Name = "GraphDetailReport";
            // 
            // GraphDetail
            // 
            this.GraphDetail.HeightF = 0F;
            this.GraphDetail.Name = "GraphDetail";
            // 
            // GraphGroupFooter
            // 
            this.GraphGroupFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.SequenceGraphChart,
            this.GraphCaptionLabel});
            this.GraphGroupFooter.HeightF = 575F;
            this.GraphGroupFooter.KeepTogether = true;
            this.GraphGroupFooter.Name = "GraphGroupFooter";
            // 
            // SequenceGraphChart
            // 
            this.SequenceGraphChart.AppearanceNameSerializable = "The Trees";
            this.SequenceGraphChart.BorderColor = System.Drawing.SystemColors.ControlText;
            this.SequenceGraphChart.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.SequenceGraphChart.DataMember = "WorspaceTable.WorspaceTable_ProjectTable.ProjectTable_SequenceTable.SequenceTable_" +
    "ChartItemTable";
            this.SequenceGraphChart.DataSource = this.reportsDataSet1;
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
            this.SequenceGraphChart.Diagram = xyDiagram1;
            this.SequenceGraphChart.LocationFloat = new DevExpress.Utils.PointFloat(75F, 50F);
            this.SequenceGraphChart.Name = "SequenceGraphChart";
            this.SequenceGraphChart.SeriesDataMember = "Name";
            this.SequenceGraphChart.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.SequenceGraphChart.SeriesTemplate.ArgumentDataMember = "Time";
            this.SequenceGraphChart.SeriesTemplate.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.DateTime;
            this.SequenceGraphChart.SeriesTemplate.DataFilters.ClearAndAddRange(new DevExpress.XtraCharts.DataFilter[] {
            new DevExpress.XtraCharts.DataFilter("void", "System.String", DevExpress.XtraCharts.DataFilterCondition.Equal, null)});
            pointSeriesLabel1.LineVisible = true;
            pointOptions1.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.FixedPoint;
            pointOptions1.ValueNumericOptions.Precision = 4;
            pointSeriesLabel1.PointOptions = pointOptions1;
            this.SequenceGraphChart.SeriesTemplate.Label = pointSeriesLabel1;
            this.SequenceGraphChart.SeriesTemplate.ValueDataMembersSerializable = "MeasurementValue";
            splineSeriesView1.MarkerVisibility = DevExpress.Utils.DefaultBoolean.True;
            this.SequenceGraphChart.SeriesTemplate.View = splineSeriesView1;
            this.SequenceGraphChart.SizeF = new System.Drawing.SizeF(700F, 525F);
            this.SequenceGraphChart.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.SequenceGraphChart_BeforePrint);
            // 
            // GraphCaptionLabel
            // 
            this.GraphCaptionLabel.Bookmark = "Graph";
            this.GraphCaptionLabel.BookmarkParent = this.SequenceNameLabel;
            this.GraphCaptionLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "WorspaceTable.WorspaceTable_ProjectTable.ProjectTable_SequenceTable.Name", "Graph of {0:}"),
            new DevExpress.XtraReports.UI.XRBinding("Bookmark", null, "WorspaceTable.WorspaceTable_ProjectTable.ProjectTable_SequenceTable.Name", "Graph of {0}")});
            this.GraphCaptionLabel.Font = new System.Drawing.Font("Cambria", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.GraphCaptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(75F, 8F);
            this.GraphCaptionLabel.Name = "GraphCaptionLabel";
            this.GraphCaptionLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.GraphCaptionLabel.SizeF = new System.Drawing.SizeF(700F, 33F);
            this.GraphCaptionLabel.StylePriority.UseFont = false;
            this.GraphCaptionLabel.Text = "GraphCaptionLabel";
            // 
            // ImageDetailReport
            // 
            this.ImageDetailReport.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.ImageDetail});
            this.ImageDetailReport.DataMember = "WorspaceTable.WorspaceTable_ProjectTable.ProjectTable_SequenceTable.SequenceTable_" +
    "ImageTable";
            this.ImageDetailReport.DataSource = this.reportsDataSet1;
            this.ImageDetailReport.Level = 1;
            this.ImageDetailReport.Name = "ImageDetailReport";
            this.ImageDetailReport.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.ImageDetailReport_BeforePrint);
            // 
            // ImageDetail
            // 
            this.ImageDetail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.MeasurementsSubreport,
            this.ImageNumberLabel,
            this.ImagePictureBox,
            this.DateCaptionLabel,
            this.UnitCaptionLabel,
            this.CalibrationLengthCaptionLabel,
            this.DescriptionCaptionLabel,
            this.DateLabel,
            this.UnitLabel,
            this.CalibrationLengthLabel,
            this.DescriptionLabel});
            this.ImageDetail.HeightF = 435F;
            this.ImageDetail.KeepTogether = true;
            this.ImageDetail.Name = "ImageDetail";
            // 
            // ImageNumberLabel
            // 
            this.ImageNumberLabel.Bookmark = "Image";
            this.ImageNumberLabel.BookmarkParent = this.SequenceNameLabel;
            this.ImageNumberLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Bookmark", null, "WorspaceTable.WorspaceTable_ProjectTable.ProjectTable_SequenceTable.SequenceTable_" +
                    "ImageTable.Index", "Image {0}")});
            this.ImageNumberLabel.Font = new System.Drawing.Font("Cambria", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ImageNumberLabel.LocationFloat = new DevExpress.Utils.PointFloat(75F, 0F);
            this.ImageNumberLabel.Name = "ImageNumberLabel";
            this.ImageNumberLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.ImageNumberLabel.SizeF = new System.Drawing.SizeF(700F, 25F);
            this.ImageNumberLabel.StylePriority.UseFont = false;
            xrSummary1.FormatString = "Image {0:#}";
            xrSummary1.Func = DevExpress.XtraReports.UI.SummaryFunc.RecordNumber;
            xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.ImageNumberLabel.Summary = xrSummary1;
            this.ImageNumberLabel.Text = "Image";
            // 
            // ImagePictureBox
            // 
            this.ImagePictureBox.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Image", null, "WorspaceTable.WorspaceTable_ProjectTable.ProjectTable_SequenceTable.SequenceTable_" +
                    "ImageTable.Image", "")});
            this.ImagePictureBox.LocationFloat = new DevExpress.Utils.PointFloat(75F, 33F);
            this.ImagePictureBox.Name = "ImagePictureBox";
            this.ImagePictureBox.SizeF = new System.Drawing.SizeF(250F, 250F);
            this.ImagePictureBox.Sizing = DevExpress.XtraPrinting.ImageSizeMode.AutoSize;
            // 
            // DateCaptionLabel
            // 
            this.DateCaptionLabel.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DateCaptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(75F, 292F);
            this.DateCaptionLabel.Name = "DateCaptionLabel";
            this.DateCaptionLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.DateCaptionLabel.SizeF = new System.Drawing.SizeF(133F, 25F);
            this.DateCaptionLabel.StylePriority.UseFont = false;
            this.DateCaptionLabel.Text = "Date:";
            // 
            // UnitCaptionLabel
            // 
            this.UnitCaptionLabel.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.UnitCaptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(75F, 317F);
            this.UnitCaptionLabel.Name = "UnitCaptionLabel";
            this.UnitCaptionLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.UnitCaptionLabel.SizeF = new System.Drawing.SizeF(133F, 25F);
            this.UnitCaptionLabel.StylePriority.UseFont = false;
            this.UnitCaptionLabel.Text = "Unit:";
            // 
            // CalibrationLengthCaptionLabel
            // 
            this.CalibrationLengthCaptionLabel.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.CalibrationLengthCaptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(75F, 342F);
            this.CalibrationLengthCaptionLabel.Name = "CalibrationLengthCaptionLabel";
            this.CalibrationLengthCaptionLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.CalibrationLengthCaptionLabel.SizeF = new System.Drawing.SizeF(133F, 25F);
            this.CalibrationLengthCaptionLabel.StylePriority.UseFont = false;
            this.CalibrationLengthCaptionLabel.Text = "Calibration length:";
            // 
            // DescriptionCaptionLabel
            // 
            this.DescriptionCaptionLabel.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DescriptionCaptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(75F, 367F);
            this.DescriptionCaptionLabel.Name = "DescriptionCaptionLabel";
            this.DescriptionCaptionLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.DescriptionCaptionLabel.SizeF = new System.Drawing.SizeF(133F, 25F);
            this.DescriptionCaptionLabel.StylePriority.UseFont = false;
            this.DescriptionCaptionLabel.Text = "Description:";
            // 
            // DateLabel
            // 
            this.DateLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "WorspaceTable.WorspaceTable_ProjectTable.ProjectTable_SequenceTable.SequenceTable_" +
                    "ImageTable.Date", "{0:dd\'/\'MM\'/\'yyyy}")});
            this.DateLabel.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DateLabel.LocationFloat = new DevExpress.Utils.PointFloat(208F, 292F);
            this.DateLabel.Name = "DateLabel";
            this.DateLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.DateLabel.SizeF = new System.Drawing.SizeF(158F, 25F);
            this.DateLabel.StylePriority.UseFont = false;
            this.DateLabel.Text = "DateLabel";
            // 
            // UnitLabel
            // 
            this.UnitLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "WorspaceTable.WorspaceTable_ProjectTable.ProjectTable_SequenceTable.SequenceTable_" +
                    "ImageTable.Unit", "")});
            this.UnitLabel.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.UnitLabel.LocationFloat = new DevExpress.Utils.PointFloat(208F, 317F);
            this.UnitLabel.Name = "UnitLabel";
            this.UnitLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.UnitLabel.SizeF = new System.Drawing.SizeF(158F, 25F);
            this.UnitLabel.StylePriority.UseFont = false;
            this.UnitLabel.Text = "UnitLabel";
            // 
            // CalibrationLengthLabel
            // 
            this.CalibrationLengthLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "WorspaceTable.WorspaceTable_ProjectTable.ProjectTable_SequenceTable.SequenceTable_" +
                    "ImageTable.CalibrationLength", "{0:#.00}")});
            this.CalibrationLengthLabel.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.CalibrationLengthLabel.LocationFloat = new DevExpress.Utils.PointFloat(208F, 342F);
            this.CalibrationLengthLabel.Name = "CalibrationLengthLabel";
            this.CalibrationLengthLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.CalibrationLengthLabel.SizeF = new System.Drawing.SizeF(158F, 25F);
            this.CalibrationLengthLabel.StylePriority.UseFont = false;
            this.CalibrationLengthLabel.Text = "CalibrationLengthLabel";
            // 
            // DescriptionLabel
            // 
            this.DescriptionLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "WorspaceTable.WorspaceTable_ProjectTable.ProjectTable_SequenceTable.SequenceTable_" +
                    "ImageTable.Description", "")});
            this.DescriptionLabel.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DescriptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(208F, 367F);
            this.DescriptionLabel.Name = "DescriptionLabel";
            this.DescriptionLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.DescriptionLabel.SizeF = new System.Drawing.SizeF(158F, 58F);
            this.DescriptionLabel.StylePriority.UseFont = false;
            this.DescriptionLabel.Text = "DescriptionLabel";
            // 
            // topMarginBand1
            // 
            this.topMarginBand1.HeightF = 0F;
            this.topMarginBand1.Name = "topMarginBand1";
            // 
            // bottomMarginBand1
            // 
            this.bottomMarginBand1.HeightF = 0F;
            this.bottomMarginBand1.Name = "bottomMarginBand1";
            // 
            // TableOfContentSubreport
            // 
            this.TableOfContentSubreport.LocationFloat = new DevExpress.Utils.PointFloat(0F, 117F);
            this.TableOfContentSubreport.Name = "TableOfContentSubreport";
            this.TableOfContentSubreport.ReportSource = new Calsaria.Quantify.WinUI.Presentations.Reports.WorkspaceTOCSubreport();
            this.TableOfContentSubreport.SizeF = new System.Drawing.SizeF(850F, 108F);
            // 
            // MeasurementsSubreport
            // 
            this.MeasurementsSubreport.LocationFloat = new DevExpress.Utils.PointFloat(383F, 33F);
            this.MeasurementsSubreport.Name = "MeasurementsSubreport";
            this.MeasurementsSubreport.ReportSource = new Calsaria.Quantify.WinUI.Presentations.Reports.MeasurementsSubReport();
            this.MeasurementsSubreport.SizeF = new System.Drawing.SizeF(383F, 375F);
            this.MeasurementsSubreport.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.MeasurementsSubreport_BeforePrint);
            // 
            // WorkspaceReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.WorkspaceDetail,
            this.PageHeader,
            this.PageFooter,
            this.ProjectDetailReport,
            this.topMarginBand1,
            this.bottomMarginBand1});
            this.DataMember = "WorspaceTable";
            this.DataSource = this.reportsDataSet1;
            this.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.ReportPrintOptions.PrintOnEmptyDataSource = false;
            this.ShowPreviewMarginLines = false;
            this.Version = "12.2";
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.WorkspaceReport_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.reportsDataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SequenceGraphChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
