using System.Linq;

namespace Calsaria.Quantify.WinUI.Presentations.Reports
{
    public class SequenceReport : DevExpress.XtraReports.UI.XtraReport
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraReports.UI.DetailBand SequenceDetail;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel CompanyNameLabel;
        private DataSchema.TOCDataSet tocDataSet1;
        private DevExpress.XtraReports.UI.XRLabel SequenceNameLabel;
        private DevExpress.XtraReports.UI.XRLine SequenceLine;
        private DevExpress.XtraReports.UI.XRLabel SequenceDescriptionLabel;
        private DevExpress.XtraReports.UI.XRLabel SequenceCommentLabel;
        private DataSchema.ReportsDataSet reportsDataSet1;
        private DevExpress.XtraReports.UI.XRPageInfo PageNumberPageInfo;
        private DevExpress.XtraReports.UI.XRLabel CompanyInformationLabel;
        private DevExpress.XtraReports.UI.XRLine FooterLine;
        private DevExpress.XtraReports.UI.XRPageInfo DatePageInfo;
        private DevExpress.XtraReports.UI.DetailReportBand GraphDetailReport;
        private DevExpress.XtraReports.UI.DetailBand GraphDetail;
        private DevExpress.XtraReports.UI.GroupFooterBand GraphGroupFooter;
        public DevExpress.XtraReports.UI.XRChart SequenceGraphChart;
        private DevExpress.XtraReports.UI.XRLabel GraphCaptionLabel;
        private DevExpress.XtraReports.UI.DetailReportBand ImageDetailReport;
        private DevExpress.XtraReports.UI.DetailBand ImageDetail;
        private DevExpress.XtraReports.UI.XRLabel ImageNumberLabel;
        private DevExpress.XtraReports.UI.XRPictureBox ImagePictureBox;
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
        private SequenceTOCSubreport sequenceTOCSubreport1;
        private DevExpress.XtraReports.UI.TopMarginBand topMarginBand1;
        private DevExpress.XtraReports.UI.BottomMarginBand bottomMarginBand1;

        public event System.EventHandler MeasurementsSubreportBeforePrint =
            (sender, args) => { };

        public SequenceReport()
        {
            InitializeComponent();
        }

        private void SequenceGraphChart_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            DataSchema.ReportsDataSet.SequenceTableRow sequenceRow = (DataSchema.ReportsDataSet.SequenceTableRow)((System.Data.DataRowView)this.GetCurrentRow()).Row;

            if (sequenceRow.GetChartItemTableRows().Length > 0)
            {
                DevExpress.XtraCharts.XYDiagram diagram = (DevExpress.XtraCharts.XYDiagram)this.SequenceGraphChart.Diagram;
                diagram.AxisX.CustomLabels.Clear();
                foreach (var item in sequenceRow.GetChartItemTableRows().GroupBy(i => { return i.Time; }))
                {
                    diagram.AxisX.CustomLabels.Add(new DevExpress.XtraCharts.CustomAxisLabel(item.Key.ToString("dd.MM.yy HH:mm"), item.Key));
                }
            }
        }

        private void MeasurementsSubreport_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            System.Data.DataRowView view = (System.Data.DataRowView)this.ImageDetailReport.GetCurrentRow();

            if (view != null)
            {
                ((DevExpress.XtraReports.UI.SubreportBase)sender).ReportSource.Parameters["ImageId"].Value = view["Id"];
            }

            this.MeasurementsSubreportBeforePrint.Invoke(sender, e);
        }

        private void SequenceReport_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            System.Data.DataRowView view = (System.Data.DataRowView)this.GetCurrentRow();

            if (view != null)
            {
                this.Bookmark = (string)view["Name"];
            }
        }

        private void ImageNumberLabel_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DevExpress.XtraCharts.XYDiagram xyDiagram = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.PointOptions pointOptions = new DevExpress.XtraCharts.PointOptions();
            DevExpress.XtraCharts.SplineSeriesView splineSeriesView = new DevExpress.XtraCharts.SplineSeriesView();
            DevExpress.XtraReports.UI.XRSummary xrSummary = new DevExpress.XtraReports.UI.XRSummary();
            this.SequenceDetail = new DevExpress.XtraReports.UI.DetailBand();
            this.SequenceNameLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.SequenceLine = new DevExpress.XtraReports.UI.XRLine();
            this.SequenceDescriptionLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.SequenceCommentLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.CompanyNameLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.PageNumberPageInfo = new DevExpress.XtraReports.UI.XRPageInfo();
            this.CompanyInformationLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.FooterLine = new DevExpress.XtraReports.UI.XRLine();
            this.DatePageInfo = new DevExpress.XtraReports.UI.XRPageInfo();
            this.tocDataSet1 = new Calsaria.Quantify.WinUI.Presentations.Reports.DataSchema.TOCDataSet();
            this.reportsDataSet1 = new Calsaria.Quantify.WinUI.Presentations.Reports.DataSchema.ReportsDataSet();
            this.GraphDetailReport = new DevExpress.XtraReports.UI.DetailReportBand();
            this.GraphDetail = new DevExpress.XtraReports.UI.DetailBand();
            this.GraphGroupFooter = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.SequenceGraphChart = new DevExpress.XtraReports.UI.XRChart();
            this.GraphCaptionLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.ImageDetailReport = new DevExpress.XtraReports.UI.DetailReportBand();
            this.ImageDetail = new DevExpress.XtraReports.UI.DetailBand();
            this.ImageNumberLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.ImagePictureBox = new DevExpress.XtraReports.UI.XRPictureBox();
            this.DateLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.UnitLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.CalibrationLengthLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.DescriptionLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.DescriptionCaptionLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.CalibrationLengthCaptionLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.UnitCaptionLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.DateCaptionLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
            this.bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.TableOfContentSubreport = new DevExpress.XtraReports.UI.XRSubreport();
            this.MeasurementsSubreport = new DevExpress.XtraReports.UI.XRSubreport();
            ((System.ComponentModel.ISupportInitialize)(this.tocDataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportsDataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SequenceGraphChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // SequenceDetail
            // 
            this.SequenceDetail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.SequenceNameLabel,
            this.SequenceLine,
            this.SequenceDescriptionLabel,
            this.SequenceCommentLabel,
            this.TableOfContentSubreport});
            this.SequenceDetail.HeightF = 292F;
            this.SequenceDetail.Name = "SequenceDetail";
            this.SequenceDetail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.SequenceDetail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // SequenceNameLabel
            // 
            this.SequenceNameLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "SequenceTable.Name")});
            this.SequenceNameLabel.Font = new System.Drawing.Font("Cambria", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SequenceNameLabel.LocationFloat = new DevExpress.Utils.PointFloat(75F, 0F);
            this.SequenceNameLabel.Name = "SequenceNameLabel";
            this.SequenceNameLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.SequenceNameLabel.SizeF = new System.Drawing.SizeF(700F, 50F);
            this.SequenceNameLabel.StylePriority.UseFont = false;
            this.SequenceNameLabel.Text = "SequenceNameLabel";
            // 
            // SequenceLine
            // 
            this.SequenceLine.LocationFloat = new DevExpress.Utils.PointFloat(75F, 50F);
            this.SequenceLine.Name = "SequenceLine";
            this.SequenceLine.SizeF = new System.Drawing.SizeF(700F, 8F);
            // 
            // SequenceDescriptionLabel
            // 
            this.SequenceDescriptionLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "SequenceTable.Description")});
            this.SequenceDescriptionLabel.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SequenceDescriptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(75F, 67F);
            this.SequenceDescriptionLabel.Name = "SequenceDescriptionLabel";
            this.SequenceDescriptionLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.SequenceDescriptionLabel.SizeF = new System.Drawing.SizeF(700F, 25F);
            this.SequenceDescriptionLabel.StylePriority.UseFont = false;
            this.SequenceDescriptionLabel.Text = "SequenceDescriptionLabel";
            // 
            // SequenceCommentLabel
            // 
            this.SequenceCommentLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "SequenceTable.Comment")});
            this.SequenceCommentLabel.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SequenceCommentLabel.LocationFloat = new DevExpress.Utils.PointFloat(75F, 100F);
            this.SequenceCommentLabel.Name = "SequenceCommentLabel";
            this.SequenceCommentLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.SequenceCommentLabel.SizeF = new System.Drawing.SizeF(700F, 50F);
            this.SequenceCommentLabel.StylePriority.UseFont = false;
            this.SequenceCommentLabel.Text = "SequenceCommentLabel";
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
            this.CompanyNameLabel.SizeF = new System.Drawing.SizeF(74.29167F, 33F);
            this.CompanyNameLabel.StylePriority.UseFont = false;
            this.CompanyNameLabel.Text = "CALSARIA";
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.PageNumberPageInfo,
            this.CompanyInformationLabel,
            this.FooterLine,
            this.DatePageInfo});
            this.PageFooter.HeightF = 66F;
            this.PageFooter.Name = "PageFooter";
            this.PageFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PageFooter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // PageNumberPageInfo
            // 
            this.PageNumberPageInfo.LocationFloat = new DevExpress.Utils.PointFloat(675F, 17F);
            this.PageNumberPageInfo.Name = "PageNumberPageInfo";
            this.PageNumberPageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.PageNumberPageInfo.SizeF = new System.Drawing.SizeF(100F, 25F);
            this.PageNumberPageInfo.StylePriority.UseTextAlignment = false;
            this.PageNumberPageInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // CompanyInformationLabel
            // 
            this.CompanyInformationLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.CompanyInformationLabel.LocationFloat = new DevExpress.Utils.PointFloat(175F, 17F);
            this.CompanyInformationLabel.Multiline = true;
            this.CompanyInformationLabel.Name = "CompanyInformationLabel";
            this.CompanyInformationLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.CompanyInformationLabel.SizeF = new System.Drawing.SizeF(500F, 33F);
            this.CompanyInformationLabel.StylePriority.UseFont = false;
            this.CompanyInformationLabel.StylePriority.UseTextAlignment = false;
            this.CompanyInformationLabel.Text = "CALSARIA ▪ Example Street 1 ▪ 0000 Example City ▪ Phone: (+00) 00 00 00 00 \r\nVisit us online: " +
    "www.calsaria.example  ▪ Email: information@calsaria.example";
            this.CompanyInformationLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // FooterLine
            // 
            this.FooterLine.LocationFloat = new DevExpress.Utils.PointFloat(75F, 0F);
            this.FooterLine.Name = "FooterLine";
            this.FooterLine.SizeF = new System.Drawing.SizeF(700F, 8F);
            // 
            // DatePageInfo
            // 
            this.DatePageInfo.Format = "{0:dd\'/\'MM\'/\'yyyy}";
            this.DatePageInfo.LocationFloat = new DevExpress.Utils.PointFloat(75F, 17F);
            this.DatePageInfo.Name = "DatePageInfo";
            this.DatePageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.DatePageInfo.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            this.DatePageInfo.SizeF = new System.Drawing.SizeF(100F, 25F);
            // 
            // tocDataSet1
            // 
            this.tocDataSet1.DataSetName = "TOCDataSet";
            this.tocDataSet1.Locale = new System.Globalization.CultureInfo("en");
            this.tocDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // reportsDataSet1
            // 
            this.reportsDataSet1.DataSetName = "ReportsDataSet";
            this.reportsDataSet1.Locale = new System.Globalization.CultureInfo("en");
            this.reportsDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // GraphDetailReport
            // 
            this.GraphDetailReport.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.GraphDetail,
            this.GraphGroupFooter});
            this.GraphDetailReport.DataMember = "SequenceTable.SequenceTable_ChartItemTable";
            this.GraphDetailReport.DataSource = this.reportsDataSet1;
            this.GraphDetailReport.Level = 0;
            this.GraphDetailReport.Name = "GraphDetailReport";
            this.GraphDetailReport.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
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
            this.SequenceGraphChart.DataMember = "SequenceTable.SequenceTable_ChartItemTable";
            this.SequenceGraphChart.DataSource = this.reportsDataSet1;
            xyDiagram.AxisX.DateTimeGridAlignment = DevExpress.XtraCharts.DateTimeMeasurementUnit.Hour;
            xyDiagram.AxisX.DateTimeMeasureUnit = DevExpress.XtraCharts.DateTimeMeasurementUnit.Hour;
            xyDiagram.AxisX.DateTimeOptions.Format = DevExpress.XtraCharts.DateTimeFormat.Custom;
            xyDiagram.AxisX.DateTimeOptions.FormatString = "dd.MM.yyyy HH:mm";
            xyDiagram.AxisX.GridSpacing = 12D;
            xyDiagram.AxisX.GridSpacingAuto = false;
            xyDiagram.AxisX.Interlaced = true;
            xyDiagram.AxisX.Label.Angle = 45;
            xyDiagram.AxisX.Range.SideMarginsEnabled = true;
            xyDiagram.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram.AxisY.Range.SideMarginsEnabled = true;
            xyDiagram.AxisY.VisibleInPanesSerializable = "-1";
            this.SequenceGraphChart.Diagram = xyDiagram;
            this.SequenceGraphChart.LocationFloat = new DevExpress.Utils.PointFloat(75F, 50F);
            this.SequenceGraphChart.Name = "SequenceGraphChart";
            this.SequenceGraphChart.SeriesDataMember = "Name";
            this.SequenceGraphChart.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.SequenceGraphChart.SeriesTemplate.ArgumentDataMember = "Time";
            this.SequenceGraphChart.SeriesTemplate.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.DateTime;
            this.SequenceGraphChart.SeriesTemplate.DataFilters.ClearAndAddRange(new DevExpress.XtraCharts.DataFilter[] {
            new DevExpress.XtraCharts.DataFilter("void", "System.String", DevExpress.XtraCharts.DataFilterCondition.Equal, null)});
            pointSeriesLabel.LineVisible = true;
            pointOptions.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.FixedPoint;
            pointOptions.ValueNumericOptions.Precision = 4;
            pointSeriesLabel.PointOptions = pointOptions;
            this.SequenceGraphChart.SeriesTemplate.Label = pointSeriesLabel;
            this.SequenceGraphChart.SeriesTemplate.ValueDataMembersSerializable = "MeasurementValue";
            splineSeriesView.MarkerVisibility = DevExpress.Utils.DefaultBoolean.True;
            this.SequenceGraphChart.SeriesTemplate.View = splineSeriesView;
            this.SequenceGraphChart.SizeF = new System.Drawing.SizeF(700F, 525F);
            this.SequenceGraphChart.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.SequenceGraphChart_BeforePrint);
            // 
            // GraphCaptionLabel
            // 
            this.GraphCaptionLabel.Bookmark = "Graph";
            this.GraphCaptionLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "SequenceTable.Name", "Graph of {0:}"),
            new DevExpress.XtraReports.UI.XRBinding("Bookmark", null, "SequenceTable.Name", "Graph of {0}")});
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
            this.ImageDetailReport.DataMember = "SequenceTable.SequenceTable_ImageTable";
            this.ImageDetailReport.DataSource = this.reportsDataSet1;
            this.ImageDetailReport.Level = 1;
            this.ImageDetailReport.Name = "ImageDetailReport";
            this.ImageDetailReport.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
            // 
            // ImageDetail
            // 
            this.ImageDetail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.ImageNumberLabel,
            this.ImagePictureBox,
            this.MeasurementsSubreport,
            this.DateLabel,
            this.UnitLabel,
            this.CalibrationLengthLabel,
            this.DescriptionLabel,
            this.DescriptionCaptionLabel,
            this.CalibrationLengthCaptionLabel,
            this.UnitCaptionLabel,
            this.DateCaptionLabel});
            this.ImageDetail.HeightF = 425F;
            this.ImageDetail.KeepTogether = true;
            this.ImageDetail.Name = "ImageDetail";
            // 
            // ImageNumberLabel
            // 
            this.ImageNumberLabel.Bookmark = "Image";
            this.ImageNumberLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Bookmark", null, "SequenceTable.SequenceTable_ImageTable.Index", "Image {0}")});
            this.ImageNumberLabel.Font = new System.Drawing.Font("Cambria", 14.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ImageNumberLabel.LocationFloat = new DevExpress.Utils.PointFloat(75F, 0F);
            this.ImageNumberLabel.Name = "ImageNumberLabel";
            this.ImageNumberLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.ImageNumberLabel.SizeF = new System.Drawing.SizeF(700F, 25F);
            this.ImageNumberLabel.StylePriority.UseFont = false;
            xrSummary.FormatString = "Image {0:#}";
            xrSummary.Func = DevExpress.XtraReports.UI.SummaryFunc.RecordNumber;
            xrSummary.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.ImageNumberLabel.Summary = xrSummary;
            this.ImageNumberLabel.Text = "Image";
            this.ImageNumberLabel.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.ImageNumberLabel_BeforePrint);
            // 
            // ImagePictureBox
            // 
            this.ImagePictureBox.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Image", null, "SequenceTable.SequenceTable_ImageTable.Image")});
            this.ImagePictureBox.LocationFloat = new DevExpress.Utils.PointFloat(75F, 33F);
            this.ImagePictureBox.Name = "ImagePictureBox";
            this.ImagePictureBox.SizeF = new System.Drawing.SizeF(250F, 250F);
            this.ImagePictureBox.Sizing = DevExpress.XtraPrinting.ImageSizeMode.AutoSize;
            // 
            // DateLabel
            // 
            this.DateLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "SequenceTable.SequenceTable_ImageTable.Date", "{0:dd\'/\'MM\'/\'yyyy}")});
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
            this.UnitLabel.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.UnitLabel.LocationFloat = new DevExpress.Utils.PointFloat(208F, 317F);
            this.UnitLabel.Name = "UnitLabel";
            this.UnitLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.UnitLabel.SizeF = new System.Drawing.SizeF(158F, 25F);
            this.UnitLabel.StylePriority.UseFont = false;
            this.UnitLabel.Text = "[Unit]";
            // 
            // CalibrationLengthLabel
            // 
            this.CalibrationLengthLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "SequenceTable.SequenceTable_ImageTable.CalibrationLength", "{0:#.00}")});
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
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "SequenceTable.SequenceTable_ImageTable.Description")});
            this.DescriptionLabel.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DescriptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(208F, 367F);
            this.DescriptionLabel.Name = "DescriptionLabel";
            this.DescriptionLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.DescriptionLabel.SizeF = new System.Drawing.SizeF(158F, 58F);
            this.DescriptionLabel.StylePriority.UseFont = false;
            this.DescriptionLabel.Text = "DescriptionLabel";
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
            this.TableOfContentSubreport.LocationFloat = new DevExpress.Utils.PointFloat(0F, 167F);
            this.TableOfContentSubreport.Name = "TableOfContentSubreport";
            this.TableOfContentSubreport.ReportSource = new SequenceTOCSubreport();
            this.TableOfContentSubreport.SizeF = new System.Drawing.SizeF(850F, 108F);
            // 
            // MeasurementsSubreport
            // 
            this.MeasurementsSubreport.LocationFloat = new DevExpress.Utils.PointFloat(383F, 33.00006F);
            this.MeasurementsSubreport.Name = "MeasurementsSubreport";
            this.MeasurementsSubreport.ReportSource = new MeasurementsSubReport();
            this.MeasurementsSubreport.SizeF = new System.Drawing.SizeF(439.25F, 375F);
            this.MeasurementsSubreport.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.MeasurementsSubreport_BeforePrint);
            // 
            // SequenceReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.SequenceDetail,
            this.PageHeader,
            this.PageFooter,
            this.GraphDetailReport,
            this.ImageDetailReport,
            this.topMarginBand1,
            this.bottomMarginBand1});
            this.DataMember = "SequenceTable";
            this.DataSource = this.reportsDataSet1;
            this.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.ReportPrintOptions.PrintOnEmptyDataSource = false;
            this.Version = "12.2";
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.SequenceReport_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.tocDataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportsDataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SequenceGraphChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
