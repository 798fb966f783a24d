// Stand-in for the controls of DevExpress.XtraReports.UI (labels, lines, pictures, tables, page info, subreports, charts), written from the reports in ZenvoDex.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>
    /// Only RecordNumber is declared here, while the XtraReports enum also holds aggregate
    /// functions such as Sum, Count and Avg.
    /// </summary>
    public enum SummaryFunc { RecordNumber }
    public enum SummaryRunning { None, Page, Report }
    /// <summary>
    /// XtraReports also offers AfterBand and other break modes; only None and BeforeBand exist
    /// here.
    /// </summary>
    public enum PageBreak { None, BeforeBand }

    /// <summary>Fills the property PropertyName of a control from the data column DataMember, formatted by FormatString.</summary>
    public class XRBinding
    {
        public XRBinding(string propertyName, object dataSource, string dataMember) : this(propertyName, dataSource, dataMember, "") { }

        public XRBinding(string propertyName, object dataSource, string dataMember, string formatString)
        {
            PropertyName = propertyName;
            DataSource = dataSource;
            DataMember = dataMember;
            FormatString = formatString;
        }

        public string PropertyName { get; }
        public object DataSource { get; }
        public string DataMember { get; }
        public string FormatString { get; }
    }

    public class XRBindingCollection : Collection<XRBinding>
    {
        public void AddRange(XRBinding[] bindings)
        {
            foreach (XRBinding binding in bindings)
                Add(binding);
        }
    }

    /// <summary>Controls, bands, table rows and cells: adding one sets its parent.</summary>
    public class XRCollection<T> : Collection<T> where T : XRControl
    {
        readonly XRControl m_Owner;

        internal XRCollection(XRControl owner)
        {
            m_Owner = owner;
        }

        public void AddRange(T[] items)
        {
            foreach (T item in items)
                Add(item);
        }

        protected override void InsertItem(int index, T item)
        {
            item.Parent = m_Owner;
            base.InsertItem(index, item);
        }
    }

    public class StyleFlags
    {
        public bool UseFont { get; set; } = true;
        public bool UseBackColor { get; set; } = true;
        public bool UseTextAlignment { get; set; } = true;
    }

    /// <summary>Base of report controls and bands. Font, alignment and back colour not set are taken from the parent.</summary>
    public class XRControl : Component, ISupportInitialize
    {
        static readonly Font s_DefaultFont = new Font("Times New Roman", 9.75F);
        Font m_Font;
        TextAlignment? m_TextAlignment;
        Color m_BackColor = Color.Empty;

        public XRControl()
        {
            Controls = new XRCollection<XRControl>(this);
        }

        public string Name { get; set; } = "";
        public virtual string Text { get; set; } = "";
        public PointFloat LocationFloat { get; set; }
        public SizeF SizeF { get; set; } = new SizeF(100F, 23F);
        public PaddingInfo Padding { get; set; }
        public StyleFlags StylePriority { get; } = new StyleFlags();
        public XRBindingCollection DataBindings { get; } = new XRBindingCollection();
        public XRCollection<XRControl> Controls { get; }
        public XRControl Parent { get; internal set; }
        /// <summary>Text of this control's entry in the document map.</summary>
        public string Bookmark { get; set; } = "";
        /// <summary>The control under whose latest bookmark this control's bookmark is placed.</summary>
        public XRControl BookmarkParent { get; set; }

        public Font Font
        {
            get { return m_Font ?? Parent?.Font ?? s_DefaultFont; }
            set { m_Font = value; }
        }

        public TextAlignment TextAlignment
        {
            get { return m_TextAlignment ?? Parent?.TextAlignment ?? TextAlignment.TopLeft; }
            set { m_TextAlignment = value; }
        }

        public Color BackColor
        {
            get { return !m_BackColor.IsEmpty ? m_BackColor : Parent?.BackColor ?? Color.Empty; }
            set { m_BackColor = value; }
        }

        public event PrintEventHandler BeforePrint;
        public event EventHandler AfterPrint;

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Raises BeforePrint; false if a handler cancelled printing.</summary>
        internal bool RaiseBeforePrint()
        {
            var args = new PrintEventArgs();
            BeforePrint?.Invoke(this, args);
            return !args.Cancel;
        }

        internal void RaiseAfterPrint()
        {
            AfterPrint?.Invoke(this, EventArgs.Empty);
        }

        internal RectangleF Bounds(float dx, float dy)
        {
            return new RectangleF(dx + LocationFloat.X, dy + LocationFloat.Y, SizeF.Width, SizeF.Height);
        }

        /// <summary>Adds the control's bricks to the block at offset (dx, dy); returns the bottom it reached.</summary>
        internal virtual float Render(ReportEngine engine, LayoutBlock block, float dx, float dy)
        {
            RectangleF bounds = Bounds(dx, dy);
            foreach (XRControl child in Controls)
                engine.LayoutControl(child, block, bounds.X, bounds.Y);
            return bounds.Bottom;
        }

        internal TextBrick CreateTextBrick(string text, RectangleF rect)
        {
            return new TextBrick { Text = text ?? "", Rect = rect, Font = Font, BackColor = BackColor, TextAlignment = TextAlignment, Padding = Padding };
        }
    }

    public class XRSummary
    {
        public string FormatString { get; set; } = "";
        public SummaryFunc Func { get; set; }
        public SummaryRunning Running { get; set; }
    }

    /// <summary>Prints its text; it grows downwards to fit the text and, with AutoWidth, sideways.</summary>
    public class XRLabel : XRControl
    {
        public bool AutoWidth { get; set; }
        public bool Multiline { get; set; }
        public XRSummary Summary { get; set; } = new XRSummary();

        internal override float Render(ReportEngine engine, LayoutBlock block, float dx, float dy)
        {
            RectangleF rect = Bounds(dx, dy);
            // Summary.Func is never read, so any running summary prints a record number, whereas
            // XtraReports computes whichever function the summary names.
            TextBrick brick = CreateTextBrick(ReportEngine.FillFields(this, Text), rect);
            // Running record numbers count the label's prints in the report, or on the page it lands on.
            if (Summary.Running == SummaryRunning.Report)
                brick.Text = string.Format(Summary.FormatString, engine.NextCount(this));
            else if (Summary.Running == SummaryRunning.Page)
                block.PageTexts.Add(Tuple.Create(brick, (XRControl)this, Summary.FormatString));
            SizeF needed = ReportEngine.Measure(brick.Text, Font, AutoWidth ? 0 : rect.Width - Padding.Left - Padding.Right);
            if (AutoWidth)
                rect.Width = needed.Width + Padding.Left + Padding.Right + 1;
            rect.Height = Math.Max(rect.Height, needed.Height + Padding.Top + Padding.Bottom);
            brick.Rect = rect;
            block.Add(brick);
            return rect.Bottom;
        }
    }

    public class XRLine : XRControl
    {
        public DashStyle LineStyle { get; set; }

        internal override float Render(ReportEngine engine, LayoutBlock block, float dx, float dy)
        {
            block.Add(new LineBrick { Rect = Bounds(dx, dy), LineStyle = LineStyle });
            return Bounds(dx, dy).Bottom;
        }
    }

    /// <summary>Prints the page number ("n / total") or the date, formatted by Format.</summary>
    public class XRPageInfo : XRControl
    {
        public string Format { get; set; } = "";
        public PageInfo PageInfo { get; set; }

        internal override float Render(ReportEngine engine, LayoutBlock block, float dx, float dy)
        {
            int page = engine.CurrentPageIndex + 1;
            string format = string.IsNullOrEmpty(Format) ? (PageInfo == PageInfo.DateTime ? "{0}" : "{0} / {1}") : Format;
            string text = PageInfo == PageInfo.DateTime ? string.Format(format, DateTime.Now) : string.Format(format, page, engine.PageCount);
            block.Add(CreateTextBrick(text, Bounds(dx, dy)));
            return Bounds(dx, dy).Bottom;
        }
    }

    public class XRPictureBox : XRControl
    {
        public Image Image { get; set; }
        public ImageSizeMode Sizing { get; set; }

        internal override float Render(ReportEngine engine, LayoutBlock block, float dx, float dy)
        {
            RectangleF rect = Bounds(dx, dy);
            if (Image != null && Sizing == ImageSizeMode.AutoSize)
                rect.Size = new SizeF(Image.Width, Image.Height);
            if (Image != null)
                block.Add(new ImageBrick { Image = Image, Rect = rect });
            return rect.Bottom;
        }
    }

    /// <summary>A grid of rows and cells; row heights and cell widths share the table's size by weight.</summary>
    public class XRTable : XRControl
    {
        public XRTable()
        {
            Rows = new XRCollection<XRTableRow>(this);
        }

        public XRCollection<XRTableRow> Rows { get; }

        internal override float Render(ReportEngine engine, LayoutBlock block, float dx, float dy)
        {
            RectangleF rect = Bounds(dx, dy);
            double rowWeights = 0;
            foreach (XRTableRow row in Rows)
                rowWeights += row.Weight;
            float y = rect.Y, bottom = rect.Bottom;
            foreach (XRTableRow row in Rows)
            {
                float height = (float)(rect.Height * row.Weight / rowWeights), x = rect.X, rowBottom = y + height;
                double cellWeights = 0;
                foreach (XRTableCell cell in row.Cells)
                    cellWeights += cell.Weight;
                foreach (XRTableCell cell in row.Cells)
                {
                    float width = (float)(rect.Width * cell.Weight / cellWeights);
                    cell.LocationFloat = new PointFloat(0, 0);
                    cell.SizeF = new SizeF(width, height);
                    rowBottom = Math.Max(rowBottom, engine.LayoutControl(cell, block, x, y));
                    x += width;
                }
                y = rowBottom;
                bottom = Math.Max(bottom, y);
            }
            return bottom;
        }
    }

    public class XRTableRow : XRControl
    {
        public XRTableRow()
        {
            Cells = new XRCollection<XRTableCell>(this);
        }

        public XRCollection<XRTableCell> Cells { get; }
        public double Weight { get; set; } = 1;
    }

    public class XRTableCell : XRControl
    {
        public double Weight { get; set; } = 1;

        internal override float Render(ReportEngine engine, LayoutBlock block, float dx, float dy)
        {
            RectangleF rect = Bounds(dx, dy);
            rect.Height = Math.Max(rect.Height, ReportEngine.Measure(Text, Font, rect.Width - Padding.Left - Padding.Right).Height);
            block.Add(CreateTextBrick(Text, rect));
            return rect.Bottom;
        }
    }

    public class SubreportBase : XRControl
    {
        public XtraReport ReportSource { get; set; }
    }

    /// <summary>Prints its ReportSource in place; it grows to hold all of it.</summary>
    public class XRSubreport : SubreportBase
    {
        internal override float Render(ReportEngine engine, LayoutBlock block, float dx, float dy)
        {
            RectangleF rect = Bounds(dx, dy);
            if (ReportSource == null)
                return rect.Bottom;
            LayoutBlock content = new ReportEngine(ReportSource).LayoutEmbedded();
            block.Append(content, rect.X, rect.Y);
            return Math.Max(rect.Bottom, rect.Y + content.Height);
        }
    }

    /// <summary>A chart in a report: the series are made from the rows of DataMember under the current data row.</summary>
    public class XRChart : XRControl
    {
        public string AppearanceNameSerializable { get; set; } = "";
        public Color BorderColor { get; set; } = Color.Black;
        public BorderSide Borders { get; set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; } = "";
        public Diagram Diagram { get; set; } = new XYDiagram();
        public string SeriesDataMember { get; set; } = "";
        public Series[] SeriesSerializable { get; set; } = new Series[0];
        public SeriesBase SeriesTemplate { get; } = new SeriesBase();

        internal override float Render(ReportEngine engine, LayoutBlock block, float dx, float dy)
        {
            RectangleF rect = Bounds(dx, dy);
            var series = ChartPainter.BuildSeries(engine.ResolveList(DataSource, DataMember, null, null), SeriesDataMember, SeriesTemplate, SeriesSerializable);
            var bitmap = new Bitmap(Math.Max(1, (int)rect.Width), Math.Max(1, (int)rect.Height));
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                ChartPainter.Draw(g, new RectangleF(0, 0, bitmap.Width, bitmap.Height), Diagram, series, true, true, null);
                if (Borders != BorderSide.None)
                    using (var pen = new Pen(BorderColor))
                        g.DrawRectangle(pen, 0, 0, bitmap.Width - 1, bitmap.Height - 1);
            }
            block.Add(new ImageBrick { Image = bitmap, Rect = rect });
            return rect.Bottom;
        }
    }
}
