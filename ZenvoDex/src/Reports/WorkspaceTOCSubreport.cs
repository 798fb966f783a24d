/*
 * Lays out a DevExpress table-of-contents report from a TOCDataSet. Each Project row prints its
 * name and page, and a nested detail band then lists that project's Project_Sequence rows. Under
 * each sequence, its Sequence_Graph rows (Level 0) print before its Sequence_Image rows (Level 1).
 * Every band binds to the one tocDataSet1 instance through relation paths rooted at Project. The
 * report is not printed when that source is empty.
 */
namespace Calsaria.Quantify.WinUI.Presentations.Reports
{
    public class WorkspaceTOCSubreport : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public WorkspaceTOCSubreport()
        {
            // Builds every band and label. Names are indented at 75 for projects, 92 for sequences
            // and 117 for graphs and images, while page numbers sit right-aligned at 733.
            InitializeComponent();
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ProjectDetail = new DevExpress.XtraReports.UI.DetailBand();
            ProjectLabel = new DevExpress.XtraReports.UI.XRLabel();
            ProjectPageLabel = new DevExpress.XtraReports.UI.XRLabel();
            xrLine3 = new DevExpress.XtraReports.UI.XRLine();
            PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            TableOfContentLabel = new DevExpress.XtraReports.UI.XRLabel();
            PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            tocDataSet1 = new Calsaria.Quantify.WinUI.Presentations.Reports.DataSchema.TOCDataSet();
            DetailReport = new DevExpress.XtraReports.UI.DetailReportBand();
            SequenceDetail = new DevExpress.XtraReports.UI.DetailBand();
            SequenceLabel = new DevExpress.XtraReports.UI.XRLabel();
            SequencePageLabel = new DevExpress.XtraReports.UI.XRLabel();
            xrLine2 = new DevExpress.XtraReports.UI.XRLine();
            DetailReport1 = new DevExpress.XtraReports.UI.DetailReportBand();
            GraphDetail = new DevExpress.XtraReports.UI.DetailBand();
            GraphLabel = new DevExpress.XtraReports.UI.XRLabel();
            GraphPageLabel = new DevExpress.XtraReports.UI.XRLabel();
            xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            DetailReport2 = new DevExpress.XtraReports.UI.DetailReportBand();
            ImageDetail = new DevExpress.XtraReports.UI.DetailBand();
            xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            xrLine4 = new DevExpress.XtraReports.UI.XRLine();
            topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
            bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(tocDataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // ProjectDetail
            // 
            ProjectDetail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { ProjectLabel, ProjectPageLabel, xrLine3 });
            ProjectDetail.HeightF = 25F;
            ProjectDetail.Name = "ProjectDetail";
            ProjectDetail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            ProjectDetail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // ProjectLabel
            // 
            ProjectLabel.AutoWidth = true;
            ProjectLabel.BackColor = System.Drawing.Color.White;
            ProjectLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Project.Name") });
            ProjectLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            ProjectLabel.LocationFloat = new DevExpress.Utils.PointFloat(75F, 0F);
            ProjectLabel.Name = "ProjectLabel";
            ProjectLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ProjectLabel.SizeF = new System.Drawing.SizeF(225F, 25F);
            ProjectLabel.StylePriority.UseBackColor = false;
            ProjectLabel.StylePriority.UseFont = false;
            ProjectLabel.Text = "ProjectLabel";
            // 
            // ProjectPageLabel
            // 
            ProjectPageLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Project.Page") });
            ProjectPageLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            ProjectPageLabel.LocationFloat = new DevExpress.Utils.PointFloat(733F, 0F);
            ProjectPageLabel.Name = "ProjectPageLabel";
            ProjectPageLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ProjectPageLabel.SizeF = new System.Drawing.SizeF(42F, 25F);
            ProjectPageLabel.StylePriority.UseFont = false;
            ProjectPageLabel.StylePriority.UseTextAlignment = false;
            ProjectPageLabel.Text = "ProjectPageLabel";
            ProjectPageLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLine3
            // 
            xrLine3.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            xrLine3.LocationFloat = new DevExpress.Utils.PointFloat(117F, 8F);
            xrLine3.Name = "xrLine3";
            xrLine3.SizeF = new System.Drawing.SizeF(617F, 17F);
            // 
            // PageHeader
            // 
            PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { TableOfContentLabel });
            PageHeader.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            PageHeader.HeightF = 76F;
            PageHeader.Name = "PageHeader";
            PageHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            PageHeader.StylePriority.UseFont = false;
            PageHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // TableOfContentLabel
            // 
            TableOfContentLabel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            TableOfContentLabel.LocationFloat = new DevExpress.Utils.PointFloat(75F, 41F);
            TableOfContentLabel.Name = "TableOfContentLabel";
            TableOfContentLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            TableOfContentLabel.SizeF = new System.Drawing.SizeF(267F, 25F);
            TableOfContentLabel.StylePriority.UseFont = false;
            TableOfContentLabel.Text = "Table of content";
            // 
            // PageFooter
            // 
            PageFooter.HeightF = 0F;
            PageFooter.Name = "PageFooter";
            PageFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            PageFooter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // tocDataSet1
            // 
            tocDataSet1.DataSetName = "TOCDataSet";
            tocDataSet1.Locale = new System.Globalization.CultureInfo("en");
            tocDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // DetailReport
            // 
            DetailReport.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { SequenceDetail, DetailReport1, DetailReport2 });
            DetailReport.DataMember = "Project.Project_Sequence";
            DetailReport.DataSource = tocDataSet1;
            DetailReport.Level = 0;
            DetailReport.Name = "DetailReport";
            // 
            // SequenceDetail
            // 
            SequenceDetail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { SequenceLabel, SequencePageLabel, xrLine2 });
            SequenceDetail.HeightF = 25F;
            SequenceDetail.Name = "SequenceDetail";
            // 
            // SequenceLabel
            // 
            SequenceLabel.AutoWidth = true;
            SequenceLabel.BackColor = System.Drawing.Color.White;
            SequenceLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Project.Project_Sequence.Name") });
            SequenceLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            SequenceLabel.LocationFloat = new DevExpress.Utils.PointFloat(92F, 0F);
            SequenceLabel.Name = "SequenceLabel";
            SequenceLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            SequenceLabel.SizeF = new System.Drawing.SizeF(225F, 25F);
            SequenceLabel.StylePriority.UseBackColor = false;
            SequenceLabel.StylePriority.UseFont = false;
            SequenceLabel.Text = "[Project_Sequence.Name]";
            // 
            // SequencePageLabel
            // 
            SequencePageLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Project.Project_Sequence.Page") });
            SequencePageLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            SequencePageLabel.LocationFloat = new DevExpress.Utils.PointFloat(733F, 0F);
            SequencePageLabel.Name = "SequencePageLabel";
            SequencePageLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            SequencePageLabel.SizeF = new System.Drawing.SizeF(42F, 25F);
            SequencePageLabel.StylePriority.UseFont = false;
            SequencePageLabel.StylePriority.UseTextAlignment = false;
            SequencePageLabel.Text = "SequencePageLabel";
            SequencePageLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLine2
            // 
            xrLine2.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(117F, 8F);
            xrLine2.Name = "xrLine2";
            xrLine2.SizeF = new System.Drawing.SizeF(617F, 17F);
            // 
            // DetailReport1
            // 
            DetailReport1.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { GraphDetail });
            DetailReport1.DataMember = "Project.Project_Sequence.Sequence_Graph";
            DetailReport1.DataSource = tocDataSet1;
            DetailReport1.Level = 0;
            DetailReport1.Name = "DetailReport1";
            // 
            // GraphDetail
            // 
            GraphDetail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { GraphLabel, GraphPageLabel, xrLine1 });
            GraphDetail.HeightF = 25F;
            GraphDetail.Name = "GraphDetail";
            // 
            // GraphLabel
            // 
            GraphLabel.AutoWidth = true;
            GraphLabel.BackColor = System.Drawing.Color.White;
            GraphLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Project.Project_Sequence.Sequence_Graph.Name") });
            GraphLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            GraphLabel.LocationFloat = new DevExpress.Utils.PointFloat(117F, 0F);
            GraphLabel.Name = "GraphLabel";
            GraphLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            GraphLabel.SizeF = new System.Drawing.SizeF(283F, 25F);
            GraphLabel.StylePriority.UseBackColor = false;
            GraphLabel.StylePriority.UseFont = false;
            GraphLabel.Text = "GraphLabel";
            // 
            // GraphPageLabel
            // 
            GraphPageLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Project.Project_Sequence.Sequence_Graph.Page") });
            GraphPageLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            GraphPageLabel.LocationFloat = new DevExpress.Utils.PointFloat(733F, 0F);
            GraphPageLabel.Name = "GraphPageLabel";
            GraphPageLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            GraphPageLabel.SizeF = new System.Drawing.SizeF(42F, 25F);
            GraphPageLabel.StylePriority.UseFont = false;
            GraphPageLabel.StylePriority.UseTextAlignment = false;
            GraphPageLabel.Text = "GraphPageLabel";
            GraphPageLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLine1
            // 
            xrLine1.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(117F, 8F);
            xrLine1.Name = "xrLine1";
            xrLine1.SizeF = new System.Drawing.SizeF(617F, 17F);
            // 
            // DetailReport2
            // 
            DetailReport2.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { ImageDetail });
            DetailReport2.DataMember = "Project.Project_Sequence.Sequence_Image";
            DetailReport2.DataSource = tocDataSet1;
            DetailReport2.Level = 1;
            DetailReport2.Name = "DetailReport2";
            // 
            // ImageDetail
            // 
            ImageDetail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabel1, xrLabel2, xrLine4 });
            ImageDetail.HeightF = 25F;
            ImageDetail.Name = "ImageDetail";
            // 
            // xrLabel1
            // 
            xrLabel1.AutoWidth = true;
            xrLabel1.BackColor = System.Drawing.Color.White;
            xrLabel1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Project.Project_Sequence.Sequence_Image.Name") });
            xrLabel1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(117F, 0F);
            xrLabel1.Name = "xrLabel1";
            xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel1.SizeF = new System.Drawing.SizeF(275F, 25F);
            xrLabel1.StylePriority.UseBackColor = false;
            xrLabel1.StylePriority.UseFont = false;
            xrLabel1.Text = "xrLabel1";
            // 
            // xrLabel2
            // 
            xrLabel2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Project.Project_Sequence.Sequence_Image.Page") });
            xrLabel2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(733F, 0F);
            xrLabel2.Name = "xrLabel2";
            xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel2.SizeF = new System.Drawing.SizeF(42F, 25F);
            xrLabel2.StylePriority.UseFont = false;
            xrLabel2.StylePriority.UseTextAlignment = false;
            xrLabel2.Text = "xrLabel2";
            xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLine4
            // 
            xrLine4.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            xrLine4.LocationFloat = new DevExpress.Utils.PointFloat(117F, 8F);
            xrLine4.Name = "xrLine4";
            xrLine4.SizeF = new System.Drawing.SizeF(617F, 17F);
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
            // WorkspaceTOCSubreport
            // 
            Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { ProjectDetail, PageHeader, PageFooter, DetailReport, topMarginBand1, bottomMarginBand1 });
            DataMember = "Project";
            DataSource = tocDataSet1;
            Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            ReportPrintOptions.PrintOnEmptyDataSource = false;
            Version = "12.2";
            ((System.ComponentModel.ISupportInitialize)(tocDataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        /// <summary>
        /// Releases the components container only when disposing explicitly and the container
        /// exists, then lets the base report clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private DevExpress.XtraReports.UI.DetailBand ProjectDetail;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel TableOfContentLabel;
        /// <summary>
        /// The report and all three detail report bands read from this one instance, so replacing
        /// it means rebinding all four.
        /// </summary>
        private DataSchema.TOCDataSet tocDataSet1;
        private DevExpress.XtraReports.UI.XRLabel ProjectLabel;
        private DevExpress.XtraReports.UI.XRLabel ProjectPageLabel;
        private DevExpress.XtraReports.UI.DetailReportBand DetailReport;
        private DevExpress.XtraReports.UI.DetailBand SequenceDetail;
        private DevExpress.XtraReports.UI.XRLabel SequenceLabel;
        private DevExpress.XtraReports.UI.XRLabel SequencePageLabel;
        private DevExpress.XtraReports.UI.DetailReportBand DetailReport1;
        private DevExpress.XtraReports.UI.DetailBand GraphDetail;
        private DevExpress.XtraReports.UI.XRLabel GraphLabel;
        private DevExpress.XtraReports.UI.XRLabel GraphPageLabel;
        private DevExpress.XtraReports.UI.DetailReportBand DetailReport2;
        private DevExpress.XtraReports.UI.DetailBand ImageDetail;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.XRLine xrLine1;
        private DevExpress.XtraReports.UI.XRLine xrLine3;
        private DevExpress.XtraReports.UI.XRLine xrLine2;
        private DevExpress.XtraReports.UI.XRLine xrLine4;
        private DevExpress.XtraReports.UI.TopMarginBand topMarginBand1;
        private DevExpress.XtraReports.UI.BottomMarginBand bottomMarginBand1;

    }
}
