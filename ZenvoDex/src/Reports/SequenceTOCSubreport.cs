/*
 * Lays out a table-of-contents subreport bound to the Sequence table of its own TOCDataSet. For
 * each sequence row, two detail report bands print that row's children through the Sequence_Graph
 * and Sequence_Image relations. The page labels show the Page column, which ReportDataBuilder
 * fills from bookmarks before the final layout. With no sequence rows, nothing prints, since
 * PrintOnEmptyDataSource is off.
 */
namespace Calsaria.Quantify.WinUI.Presentations.Reports
{
    /// <summary>
    /// Table-of-contents subreport of a sequence report, ProjectTOCSubreport one level down: the sequence's graph
    /// followed by its images, each name over a dotted leader to its page number at x=733. The sequence itself has
    /// no row (its name is the report's title).
    /// </summary>
    public class SequenceTOCSubreport : DevExpress.XtraReports.UI.XtraReport
    {
        private System.ComponentModel.IContainer components;

        public SequenceTOCSubreport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The data member paths in these bindings must match TOCDataSet's relation and column
        /// names.
        /// </summary>
        private void InitializeComponent()
        {
            SequenceDetail = new DevExpress.XtraReports.UI.DetailBand();
            PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            TableOfContentLabel = new DevExpress.XtraReports.UI.XRLabel();
            tocDataSet1 = new Calsaria.Quantify.WinUI.Presentations.Reports.DataSchema.TOCDataSet();
            GraphDetailReport = new DevExpress.XtraReports.UI.DetailReportBand();
            GraphDetail = new DevExpress.XtraReports.UI.DetailBand();
            GraphLabel = new DevExpress.XtraReports.UI.XRLabel();
            GraphPageLabel = new DevExpress.XtraReports.UI.XRLabel();
            GraphLine = new DevExpress.XtraReports.UI.XRLine();
            ImageDetailReport = new DevExpress.XtraReports.UI.DetailReportBand();
            ImageDetail = new DevExpress.XtraReports.UI.DetailBand();
            ImageLabel = new DevExpress.XtraReports.UI.XRLabel();
            ImagePageLabel = new DevExpress.XtraReports.UI.XRLabel();
            ImageLine = new DevExpress.XtraReports.UI.XRLine();
            topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
            bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(tocDataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // SequenceDetail
            // 
            SequenceDetail.HeightF = 0F;
            SequenceDetail.Name = "SequenceDetail";
            SequenceDetail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // PageHeader
            // 
            PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { TableOfContentLabel });
            PageHeader.HeightF = 76F;
            PageHeader.Name = "PageHeader";
            // 
            // TableOfContentLabel
            // 
            TableOfContentLabel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            TableOfContentLabel.LocationFloat = new DevExpress.Utils.PointFloat(75F, 41F);
            TableOfContentLabel.Name = "TableOfContentLabel";
            TableOfContentLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            TableOfContentLabel.SizeF = new System.Drawing.SizeF(267F, 25F);
            TableOfContentLabel.Text = "Table of content";
            // 
            // tocDataSet1
            // 
            tocDataSet1.DataSetName = "TOCDataSet";
            tocDataSet1.Locale = new System.Globalization.CultureInfo("en");
            tocDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // GraphDetailReport
            // 
            GraphDetailReport.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { GraphDetail });
            GraphDetailReport.DataMember = "Sequence.Sequence_Graph";
            GraphDetailReport.DataSource = tocDataSet1;
            GraphDetailReport.Level = 0;
            GraphDetailReport.Name = "GraphDetailReport";
            // 
            // GraphDetail
            // 
            GraphDetail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { GraphLabel, GraphPageLabel, GraphLine });
            GraphDetail.HeightF = 25F;
            GraphDetail.Name = "GraphDetail";
            GraphDetail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // GraphLabel
            // 
            GraphLabel.AutoWidth = true;
            GraphLabel.BackColor = System.Drawing.Color.White;
            GraphLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Sequence.Sequence_Graph.Name") });
            GraphLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            GraphLabel.LocationFloat = new DevExpress.Utils.PointFloat(75F, 0F);
            GraphLabel.Name = "GraphLabel";
            GraphLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            GraphLabel.SizeF = new System.Drawing.SizeF(283F, 25F);
            GraphLabel.Text = "GraphLabel";
            // 
            // GraphPageLabel
            // 
            GraphPageLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Sequence.Sequence_Graph.Page") });
            GraphPageLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            GraphPageLabel.LocationFloat = new DevExpress.Utils.PointFloat(733F, 0F);
            GraphPageLabel.Name = "GraphPageLabel";
            GraphPageLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            GraphPageLabel.SizeF = new System.Drawing.SizeF(42F, 25F);
            GraphPageLabel.Text = "GraphPageLabel";
            GraphPageLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // GraphLine
            // 
            GraphLine.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            GraphLine.LocationFloat = new DevExpress.Utils.PointFloat(117F, 8F);
            GraphLine.Name = "GraphLine";
            GraphLine.SizeF = new System.Drawing.SizeF(617F, 17F);
            // 
            // ImageDetailReport
            // 
            ImageDetailReport.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { ImageDetail });
            ImageDetailReport.DataMember = "Sequence.Sequence_Image";
            ImageDetailReport.DataSource = tocDataSet1;
            ImageDetailReport.Level = 1;
            ImageDetailReport.Name = "ImageDetailReport";
            // 
            // ImageDetail
            // 
            ImageDetail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { ImageLabel, ImagePageLabel, ImageLine });
            ImageDetail.HeightF = 25F;
            ImageDetail.Name = "ImageDetail";
            ImageDetail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // ImageLabel
            // 
            ImageLabel.AutoWidth = true;
            ImageLabel.BackColor = System.Drawing.Color.White;
            ImageLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Sequence.Sequence_Image.Name") });
            ImageLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            ImageLabel.LocationFloat = new DevExpress.Utils.PointFloat(75F, 0F);
            ImageLabel.Name = "ImageLabel";
            ImageLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ImageLabel.SizeF = new System.Drawing.SizeF(275F, 25F);
            ImageLabel.Text = "ImageLabel";
            // 
            // ImagePageLabel
            // 
            ImagePageLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Sequence.Sequence_Image.Page") });
            ImagePageLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            ImagePageLabel.LocationFloat = new DevExpress.Utils.PointFloat(733F, 0F);
            ImagePageLabel.Name = "ImagePageLabel";
            ImagePageLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ImagePageLabel.SizeF = new System.Drawing.SizeF(42F, 25F);
            ImagePageLabel.Text = "ImagePageLabel";
            ImagePageLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // ImageLine
            // 
            ImageLine.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            ImageLine.LocationFloat = new DevExpress.Utils.PointFloat(117F, 8F);
            ImageLine.Name = "ImageLine";
            ImageLine.SizeF = new System.Drawing.SizeF(617F, 17F);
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
            // SequenceTOCSubreport
            // 
            Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { SequenceDetail, PageHeader, GraphDetailReport, ImageDetailReport, topMarginBand1, bottomMarginBand1 });
            DataMember = "Sequence";
            DataSource = tocDataSet1;
            Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            ReportPrintOptions.PrintOnEmptyDataSource = false;
            Version = "12.2";
            ((System.ComponentModel.ISupportInitialize)(tocDataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private DevExpress.XtraReports.UI.DetailBand SequenceDetail;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.XRLabel TableOfContentLabel;
        /// <summary>
        /// ReportDataBuilder reaches this instance through the subreport's ReportSource.DataSource,
        /// clears it and refills it.
        /// </summary>
        private DataSchema.TOCDataSet tocDataSet1;
        private DevExpress.XtraReports.UI.DetailReportBand GraphDetailReport;
        private DevExpress.XtraReports.UI.DetailBand GraphDetail;
        private DevExpress.XtraReports.UI.XRLabel GraphLabel;
        private DevExpress.XtraReports.UI.XRLabel GraphPageLabel;
        private DevExpress.XtraReports.UI.XRLine GraphLine;
        /// <summary>
        /// Level 1 against the graph band's level 0 makes the images print after the graph.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailReportBand ImageDetailReport;
        private DevExpress.XtraReports.UI.DetailBand ImageDetail;
        private DevExpress.XtraReports.UI.XRLabel ImageLabel;
        private DevExpress.XtraReports.UI.XRLabel ImagePageLabel;
        private DevExpress.XtraReports.UI.XRLine ImageLine;
        private DevExpress.XtraReports.UI.TopMarginBand topMarginBand1;
        private DevExpress.XtraReports.UI.BottomMarginBand bottomMarginBand1;
    }
}
