/*
 * Builds a DevExpress sub-report over the MeasurementTable of a ReportsDataSet, keeping only rows
 * whose ImageId column equals the ImageId parameter. Each detail row prints the figure name,
 * length, area and angle, and a grey title row repeats at the top of every page. Margins are zero,
 * and nothing prints when the data source has no rows.
 */
using System;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace Calsaria.Quantify.WinUI.Presentations.Reports
{
  /// <summary>
  /// A sub-report used to display measurements corresponding to a given image.
  /// </summary>
  public class MeasurementsSubReport : XtraReport
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private DetailBand MeasurementsDetail;
    private GroupHeaderBand MeasurementsGroupHeader;
    /// <summary>
    /// Detail and header tables both sit at x=8 with width 383 and near-equal cell weights, so
    /// values line up under their titles; change both together.
    /// </summary>
    private XRTable xrTable1;
    private XRTableRow xrTableRow1;
    private XRTableCell MeasurementCell;
    /// <summary>
    /// Bound to Length with format F04, so 3.14159 prints as "3.1416".
    /// </summary>
    private XRTableCell xrTableCell2;
    private XRTableCell AreaCell;
    private Presentations.Reports.DataSchema.ReportsDataSet reportsDataSet1;
    /// <summary>
    /// Hidden int parameter defaulting to 0 that FilterString compares with each row's ImageId.
    /// </summary>
    public DevExpress.XtraReports.Parameters.Parameter ImageId;
    private XRTable HeaderTable;
    private XRTableRow xrTableRow2;
    private XRTableCell MeasurementHeaderCell;
    private XRTableCell LengthHeaderCell;
    private XRTableCell AreaHeaderCell;
    private TopMarginBand topMarginBand1;
    private BottomMarginBand bottomMarginBand1;
    private XRTableCell AngleCell;
    private XRTableCell AngleHeaderCell;

    public MeasurementsSubReport()
    {
      InitializeComponent();
    }

    #region Group header events

    private void MeasurementsGroupHeader_BeforePrint(object sender, PrintEventArgs e)
    {
    }

    private void MeasurementsGroupHeader_AfterPrint(object sender, EventArgs e)
    {
    }
    #endregion

    #region Component Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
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
      MeasurementsDetail = new DetailBand();
      xrTable1 = new XRTable();
      xrTableRow1 = new XRTableRow();
      MeasurementCell = new XRTableCell();
      xrTableCell2 = new XRTableCell();
      AreaCell = new XRTableCell();
      AngleCell = new XRTableCell();
      MeasurementsGroupHeader = new GroupHeaderBand();
      HeaderTable = new XRTable();
      xrTableRow2 = new XRTableRow();
      MeasurementHeaderCell = new XRTableCell();
      LengthHeaderCell = new XRTableCell();
      AreaHeaderCell = new XRTableCell();
      AngleHeaderCell = new XRTableCell();
      reportsDataSet1 = new DataSchema.ReportsDataSet();
      ImageId = new DevExpress.XtraReports.Parameters.Parameter();
      topMarginBand1 = new TopMarginBand();
      bottomMarginBand1 = new BottomMarginBand();
      ((System.ComponentModel.ISupportInitialize)xrTable1).BeginInit();
      ((System.ComponentModel.ISupportInitialize)HeaderTable).BeginInit();
      ((System.ComponentModel.ISupportInitialize)reportsDataSet1).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this).BeginInit();
      // 
      // MeasurementsDetail
      // 
      MeasurementsDetail.Controls.AddRange(new XRControl[] { xrTable1 });
      MeasurementsDetail.HeightF = 32.375F;
      MeasurementsDetail.Name = "MeasurementsDetail";
      MeasurementsDetail.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
      MeasurementsDetail.TextAlignment = TextAlignment.TopLeft;
      // 
      // xrTable1
      // 
      xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(8F, 0F);
      xrTable1.Name = "xrTable1";
      xrTable1.Rows.AddRange(new XRTableRow[] { xrTableRow1 });
      xrTable1.SizeF = new System.Drawing.SizeF(383F, 25F);
      // 
      // xrTableRow1
      // 
      xrTableRow1.Cells.AddRange(new XRTableCell[] { MeasurementCell, xrTableCell2, AreaCell, AngleCell });
      xrTableRow1.Name = "xrTableRow1";
      xrTableRow1.Weight = 1D;
      // 
      // MeasurementCell
      // 
      MeasurementCell.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "MeasurementTable.FigureName") });
      MeasurementCell.Name = "MeasurementCell";
      MeasurementCell.StylePriority.UseBackColor = false;
      MeasurementCell.Text = "MeasurementCell";
      MeasurementCell.Weight = 1.2801109660574412D;
      // 
      // xrTableCell2
      // 
      xrTableCell2.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "MeasurementTable.Length", "{0:F04}") });
      xrTableCell2.Name = "xrTableCell2";
      xrTableCell2.StylePriority.UseTextAlignment = false;
      xrTableCell2.Text = "LengthCell";
      xrTableCell2.TextAlignment = TextAlignment.TopRight;
      xrTableCell2.Weight = 0.7626566806723493D;
      // 
      // AreaCell
      // 
      AreaCell.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "MeasurementTable.Area", "{0:F04}") });
      AreaCell.Name = "AreaCell";
      AreaCell.StylePriority.UseTextAlignment = false;
      AreaCell.Text = "AreaCell";
      AreaCell.TextAlignment = TextAlignment.TopRight;
      AreaCell.Weight = 0.6700131229569956D;
      // 
      // AngleCell
      // 
      AngleCell.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "MeasurementTable.Angle", "{0:F04}") });
      AngleCell.Name = "AngleCell";
      AngleCell.StylePriority.UseTextAlignment = false;
      AngleCell.Text = "AngleCell";
      AngleCell.TextAlignment = TextAlignment.TopRight;
      AngleCell.Weight = 0.7072192303132139D;
      // 
      // MeasurementsGroupHeader
      // 
      MeasurementsGroupHeader.Controls.AddRange(new XRControl[] { HeaderTable });
      MeasurementsGroupHeader.HeightF = 25F;
      MeasurementsGroupHeader.Name = "MeasurementsGroupHeader";
      MeasurementsGroupHeader.RepeatEveryPage = true;
      MeasurementsGroupHeader.BeforePrint += MeasurementsGroupHeader_BeforePrint;
      MeasurementsGroupHeader.AfterPrint += MeasurementsGroupHeader_AfterPrint;
      // 
      // HeaderTable
      // 
      HeaderTable.BackColor = System.Drawing.Color.Gainsboro;
      HeaderTable.LocationFloat = new DevExpress.Utils.PointFloat(8F, 0F);
      HeaderTable.Name = "HeaderTable";
      HeaderTable.Rows.AddRange(new XRTableRow[] { xrTableRow2 });
      HeaderTable.SizeF = new System.Drawing.SizeF(383F, 25F);
      HeaderTable.StylePriority.UseBackColor = false;
      // 
      // xrTableRow2
      // 
      xrTableRow2.Cells.AddRange(new XRTableCell[] { MeasurementHeaderCell, LengthHeaderCell, AreaHeaderCell, AngleHeaderCell });
      xrTableRow2.Name = "xrTableRow2";
      xrTableRow2.Weight = 1D;
      // 
      // MeasurementHeaderCell
      // 
      MeasurementHeaderCell.Name = "MeasurementHeaderCell";
      MeasurementHeaderCell.Text = "Measurement";
      MeasurementHeaderCell.Weight = 1.2801109660574412D;
      // 
      // LengthHeaderCell
      // 
      LengthHeaderCell.Name = "LengthHeaderCell";
      LengthHeaderCell.StylePriority.UseTextAlignment = false;
      LengthHeaderCell.Text = "Length";
      LengthHeaderCell.TextAlignment = TextAlignment.TopRight;
      LengthHeaderCell.Weight = 0.7626568169257661D;
      // 
      // AreaHeaderCell
      // 
      AreaHeaderCell.Name = "AreaHeaderCell";
      AreaHeaderCell.StylePriority.UseTextAlignment = false;
      AreaHeaderCell.Text = "Area";
      AreaHeaderCell.TextAlignment = TextAlignment.TopRight;
      AreaHeaderCell.Weight = 0.6700131229569954D;
      // 
      // AngleHeaderCell
      // 
      AngleHeaderCell.Name = "AngleHeaderCell";
      AngleHeaderCell.StylePriority.UseTextAlignment = false;
      AngleHeaderCell.Text = "Angle";
      AngleHeaderCell.TextAlignment = TextAlignment.TopRight;
      AngleHeaderCell.Weight = 0.7072190940597972D;
      // 
      // reportsDataSet1
      // 
      reportsDataSet1.DataSetName = "ReportsDataSet";
      reportsDataSet1.Locale = new System.Globalization.CultureInfo("en");
      reportsDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // ImageId
      // 
      ImageId.Name = "ImageId";
      ImageId.Type = typeof(int);
      ImageId.ValueInfo = "0";
      ImageId.Visible = false;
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
      // MeasurementsSubReport
      // 
      this.Bands.AddRange(new Band[] { MeasurementsDetail, MeasurementsGroupHeader, topMarginBand1, bottomMarginBand1 });
      this.DataMember = "MeasurementTable";
      this.DataSource = reportsDataSet1;
      this.FilterString = "[ImageId] = ?ImageId";
      this.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
      this.Parameters.AddRange(new DevExpress.XtraReports.Parameters.Parameter[] { ImageId });
      this.ReportPrintOptions.PrintOnEmptyDataSource = false;
      this.Version = "12.2";
      ((System.ComponentModel.ISupportInitialize)xrTable1).EndInit();
      ((System.ComponentModel.ISupportInitialize)HeaderTable).EndInit();
      ((System.ComponentModel.ISupportInitialize)reportsDataSet1).EndInit();
      ((System.ComponentModel.ISupportInitialize)this).EndInit();
    }
    #endregion
  }
}
