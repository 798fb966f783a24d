// Stand-in for the DevExpress.XtraReports document engine: lays out a report's bands over its data into pages of bricks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.UI
{
    /// <summary>Bricks of one band (or subreport) with positions relative to its top, placed on pages as one piece.</summary>
    internal class LayoutBlock
    {
        public readonly List<Brick> Bricks = new List<Brick>();
        /// <summary>Page-running record numbers: the brick, its label and format, numbered once the page is known.</summary>
        public readonly List<Tuple<TextBrick, XRControl, string>> PageTexts = new List<Tuple<TextBrick, XRControl, string>>();
        public readonly List<Tuple<XRControl, string, float>> Bookmarks = new List<Tuple<XRControl, string, float>>();
        public float Height;

        public void Add(Brick brick)
        {
            Bricks.Add(brick);
        }

        public void Append(LayoutBlock other, float dx, float dy)
        {
            foreach (Brick brick in other.Bricks)
            {
                brick.Rect = new RectangleF(brick.Rect.X + dx, brick.Rect.Y + dy, brick.Rect.Width, brick.Rect.Height);
                Bricks.Add(brick);
            }
            PageTexts.AddRange(other.PageTexts);
            Bookmarks.AddRange(other.Bookmarks.Select(b => Tuple.Create(b.Item1, b.Item2, b.Item3 + dy)));
        }
    }

    /// <summary>
    /// Walks a report's bands over its DataSource and DataMember: the detail band once per row, nested detail reports over the
    /// rows the DataSet's relations give for the current row (ordered by Level), group headers before and group footers after
    /// the rows. Bindings fill control properties (with their format strings) before the BeforePrint handlers run. Bands go
    /// on pages of 850 x 1100 between the page header and footer; a band that doesn't fit starts a new page.
    /// </summary>
    internal class ReportEngine
    {
        /// <summary>
        /// Every page is 1100 hundredths of an inch tall whatever the report's paper kind or
        /// orientation, whereas XtraReports sizes pages from the report's PaperKind and Landscape
        /// settings.
        /// </summary>
        const float PageHeight = 1100F;
        static readonly Graphics s_Measure = CreateMeasureGraphics();

        class Frame
        {
            public object DataSource;
            public string Member;
            public IList Rows;
            public int Index;
            public object Current => Rows != null && Index < Rows.Count ? Rows[Index] : null;
        }

        readonly XtraReport m_Report;
        readonly List<Frame> m_Frames = new List<Frame>();
        readonly Dictionary<XRControl, int> m_Counts = new Dictionary<XRControl, int>();
        readonly Dictionary<Tuple<XRControl, int>, int> m_PageCounts = new Dictionary<Tuple<XRControl, int>, int>();
        readonly Dictionary<XRControl, BookmarkNode> m_LastNodes = new Dictionary<XRControl, BookmarkNode>();
        readonly List<GroupHeaderBand> m_Repeating = new List<GroupHeaderBand>();
        Document m_Document = new Document();
        LayoutBlock m_Output;
        BookmarkNode m_Root;
        Page m_Page;
        float m_Y, m_Top, m_PageTop, m_Bottom;

        public ReportEngine(XtraReport report)
        {
            m_Report = report;
        }

        public int CurrentPageIndex => m_Page?.Index ?? 0;
        public int PageCount => m_Document.Pages.Count;

        public Document CreateDocument()
        {
            IList rows = ResolveList(m_Report.DataSource, m_Report.DataMember, m_Report.FilterString, m_Report.Parameters);
            if ((rows == null || rows.Count == 0) && !m_Report.ReportPrintOptions.PrintOnEmptyDataSource)
                return m_Document;
            PageHeaderBand header = m_Report.Bands.OfType<PageHeaderBand>().FirstOrDefault();
            PageFooterBand footer = m_Report.Bands.OfType<PageFooterBand>().FirstOrDefault();
            float top = Math.Max(m_Report.Margins.Top, m_Report.Bands.OfType<TopMarginBand>().Select(b => b.HeightF).FirstOrDefault());
            float bottom = PageHeight - Math.Max(m_Report.Margins.Bottom, m_Report.Bands.OfType<BottomMarginBand>().Select(b => b.HeightF).FirstOrDefault());
            m_Top = top + (header?.HeightF ?? 0);
            m_Bottom = bottom - (footer?.HeightF ?? 0);
            NewPage();
            PrintReportBase(m_Report, rows);

            foreach (Page page in m_Document.Pages)
            {
                m_Page = page;
                PlaceAt(header == null ? null : LayoutBand(header), top);
                PlaceAt(footer == null ? null : LayoutBand(footer), m_Bottom);
            }
            return m_Document;
        }

        /// <summary>Lays out a subreport as one block; its page header prints once at its top, its page footer not at all.</summary>
        public LayoutBlock LayoutEmbedded()
        {
            m_Output = new LayoutBlock();
            IList rows = ResolveList(m_Report.DataSource, m_Report.DataMember, m_Report.FilterString, m_Report.Parameters);
            if ((rows == null || rows.Count == 0) && !m_Report.ReportPrintOptions.PrintOnEmptyDataSource)
                return m_Output;
            PrintBand(m_Report.Bands.OfType<PageHeaderBand>().FirstOrDefault());
            PrintReportBase(m_Report, rows);
            m_Output.Height = m_Y;
            return m_Output;
        }

        void PrintReportBase(XtraReportBase report, IList rows)
        {
            if (rows == null || rows.Count == 0)
                rows = new object[] { null };
            report.CurrentRow = rows[0];
            if (!report.RaiseBeforePrint())
                return;
            if (report == m_Report && m_Output == null && !string.IsNullOrEmpty(m_Report.Bookmark))
            {
                m_Root = new BookmarkNode(m_Report.Bookmark, CurrentPageIndex);
                m_Document.BookmarkNodes.Add(m_Root);
            }
            if (report.PageBreak == PageBreak.BeforeBand)
                BreakPage();

            var frame = new Frame { DataSource = DataSourceOf(report), Member = report.DataMember, Rows = rows };
            m_Frames.Add(frame);
            // Group headers print once before the whole row list and group footers once after it,
            // with no grouping of rows, whereas XtraReports starts a new group each time the
            // values of the band's GroupFields change.
            var headers = report.Bands.OfType<GroupHeaderBand>().ToList();
            foreach (GroupHeaderBand header in headers)
                PrintBand(header);
            m_Repeating.AddRange(headers.Where(h => h.RepeatEveryPage));
            for (int i = 0; i < rows.Count; i++)
            {
                frame.Index = i;
                report.CurrentRow = rows[i];
                PrintBand(report.Bands.OfType<DetailBand>().FirstOrDefault());
                foreach (DetailReportBand detailReport in report.Bands.OfType<DetailReportBand>().OrderBy(b => b.Level))
                {
                    IList detailRows = ResolveList(DataSourceOf(detailReport), detailReport.DataMember, detailReport.FilterString, m_Report.Parameters);
                    if (detailRows != null && detailRows.Count > 0)
                        PrintReportBase(detailReport, detailRows);
                }
            }
            foreach (GroupFooterBand footer in report.Bands.OfType<GroupFooterBand>())
                PrintBand(footer);
            m_Repeating.RemoveAll(headers.Contains);
            m_Frames.Remove(frame);
            report.CurrentRow = null;
            report.RaiseAfterPrint();
        }

        object DataSourceOf(XtraReportBase report)
        {
            return report.DataSource ?? m_Frames.LastOrDefault()?.DataSource;
        }

        void PrintBand(Band band)
        {
            if (band == null)
                return;
            if (band.PageBreak == PageBreak.BeforeBand)
                BreakPage();
            LayoutBlock block = LayoutBand(band);
            if (block == null)
                return;
            Place(block);
            band.RaiseAfterPrint();
        }

        LayoutBlock LayoutBand(Band band)
        {
            if (!band.RaiseBeforePrint())
                return null;
            var block = new LayoutBlock();
            float bottom = band.HeightF;
            foreach (XRControl control in band.Controls)
                bottom = Math.Max(bottom, LayoutControl(control, block, 0, 0));
            block.Height = bottom;
            return block;
        }

        /// <summary>Applies the control's bindings, raises BeforePrint and adds its bricks; returns the bottom it reached.</summary>
        internal float LayoutControl(XRControl control, LayoutBlock block, float dx, float dy)
        {
            foreach (XRBinding binding in control.DataBindings)
                ApplyBinding(control, binding);
            if (!control.RaiseBeforePrint())
                return dy;
            float bottom = control.Render(this, block, dx, dy);
            if (!string.IsNullOrEmpty(control.Bookmark))
                block.Bookmarks.Add(Tuple.Create(control, control.Bookmark, dy + control.LocationFloat.Y));
            control.RaiseAfterPrint();
            return bottom;
        }

        internal int NextCount(XRControl control)
        {
            m_Counts.TryGetValue(control, out int count);
            return m_Counts[control] = count + 1;
        }

        void NewPage()
        {
            m_Page = new Page(m_Document.Pages.Count);
            m_Document.Pages.Add(m_Page);
            m_Y = m_Top;
            foreach (GroupHeaderBand header in m_Repeating.ToList())
            {
                LayoutBlock block = LayoutBand(header);
                PlaceAt(block, m_Y);
                m_Y += block?.Height ?? 0;
            }
            m_PageTop = m_Y;
        }

        void BreakPage()
        {
            if (m_Output == null && m_Y > m_PageTop)
                NewPage();
        }

        /// <summary>Puts a block at the current position: on a new page if it doesn't fit, split between bricks if taller than a page.</summary>
        void Place(LayoutBlock block)
        {
            if (m_Output != null)
            {
                m_Output.Append(block, 0, m_Y);
                m_Y += block.Height;
                return;
            }
            if (m_Y + block.Height > m_Bottom && m_Y > m_PageTop)
                NewPage();
            var segments = new List<Tuple<float, Page, float>> { Tuple.Create(0F, m_Page, m_Y) };
            var pageOf = new Dictionary<Brick, Page>();
            foreach (Brick brick in block.Bricks.OrderBy(b => b.Rect.Top).ToList())
            {
                var segment = segments[segments.Count - 1];
                float top = brick.Rect.Top - segment.Item1 + segment.Item3;
                if (top + brick.Rect.Height > m_Bottom && top > m_PageTop && brick.Rect.Top > segment.Item1)
                {
                    NewPage();
                    segment = Tuple.Create(brick.Rect.Top, m_Page, m_Y);
                    segments.Add(segment);
                    top = m_Y;
                }
                brick.Rect = new RectangleF(brick.Rect.X, top, brick.Rect.Width, brick.Rect.Height);
                segment.Item2.Bricks.Add(brick);
                pageOf[brick] = segment.Item2;
            }
            var last = segments[segments.Count - 1];
            m_Y = last.Item3 + block.Height - last.Item1;
            foreach (var bookmark in block.Bookmarks)
                AddBookmark(bookmark.Item1, bookmark.Item2, segments.Last(s => s.Item1 <= bookmark.Item3).Item2.Index);
            foreach (var text in block.PageTexts)
                text.Item1.Text = string.Format(text.Item3, NextPageCount(text.Item2, pageOf[text.Item1].Index));
        }

        void PlaceAt(LayoutBlock block, float y)
        {
            if (block == null)
                return;
            foreach (Brick brick in block.Bricks)
            {
                brick.Rect = new RectangleF(brick.Rect.X, brick.Rect.Y + y, brick.Rect.Width, brick.Rect.Height);
                m_Page.Bricks.Add(brick);
            }
            foreach (var text in block.PageTexts)
                text.Item1.Text = string.Format(text.Item3, NextPageCount(text.Item2, m_Page.Index));
        }

        int NextPageCount(XRControl control, int page)
        {
            var key = Tuple.Create(control, page);
            m_PageCounts.TryGetValue(key, out int count);
            return m_PageCounts[key] = count + 1;
        }

        void AddBookmark(XRControl control, string text, int pageIndex)
        {
            var node = new BookmarkNode(text, pageIndex);
            BookmarkNode parent = null;
            if (control.BookmarkParent != null)
                m_LastNodes.TryGetValue(control.BookmarkParent, out parent);
            (parent?.Nodes ?? m_Root?.Nodes ?? m_Document.BookmarkNodes).Add(node);
            m_LastNodes[control] = node;
        }

        /// <summary>
        /// The rows of dataMember ("Table.Relation.Relation...") in a DataSet: the child rows of the current row of the
        /// deepest printing band whose member it extends, else the table's rows; kept by the filter with ?parameters.
        /// </summary>
        internal IList ResolveList(object dataSource, string dataMember, string filter, ParameterCollection parameters)
        {
            if (!(dataSource is DataSet dataSet))
                return dataSource is DataTable table ? Filter(new DataView(table), filter, parameters) : ChartPainter.GetList(dataSource, dataMember);
            if (string.IsNullOrEmpty(dataMember))
                return dataSet.Tables.Count > 0 ? Filter(new DataView(dataSet.Tables[0]), filter, parameters) : null;
            Frame frame = m_Frames.LastOrDefault(f => f.DataSource == dataSource && dataMember.StartsWith(f.Member + ".") && f.Current is DataRowView);
            string[] parts;
            DataView view;
            if (frame != null)
            {
                parts = dataMember.Substring(frame.Member.Length + 1).Split('.');
                view = ((DataRowView)frame.Current).CreateChildView(parts[0]);
            }
            else
            {
                parts = dataMember.Split('.');
                view = new DataView(dataSet.Tables[parts[0]]);
            }
            for (int i = 1; i < parts.Length && view != null; i++)
                view = view.Count > 0 ? view[0].CreateChildView(parts[i]) : null;
            return Filter(view, filter, parameters);
        }

        static DataView Filter(DataView view, string filter, ParameterCollection parameters)
        {
            if (view != null && !string.IsNullOrEmpty(filter))
                view.RowFilter = Regex.Replace(filter, @"\?(\w+)", m => Literal(parameters?[m.Groups[1].Value]?.Value));
            return view;
        }

        static string Literal(object value)
        {
            if (value == null || value is DBNull)
                return "NULL";
            if (value is string text)
                return "'" + text.Replace("'", "''") + "'";
            if (value is DateTime time)
                return "#" + time.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#";
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>The value of a binding's column path, read from the current row of the deepest band it extends.</summary>
        object ResolveValue(XRBinding binding)
        {
            string path = binding.DataMember ?? "";
            Frame frame = m_Frames.LastOrDefault(f => (binding.DataSource == null || f.DataSource == binding.DataSource)
                && path.StartsWith(f.Member + ".") && f.Current != null);
            object item;
            string[] rest;
            if (frame != null)
            {
                item = frame.Current;
                rest = path.Substring(frame.Member.Length + 1).Split('.');
            }
            else
            {
                object source = binding.DataSource ?? m_Frames.FirstOrDefault()?.DataSource;
                rest = path.Split('.');
                DataSet dataSet = source as DataSet;
                if (dataSet == null || !dataSet.Tables.Contains(rest[0]))
                    return null;
                DataView view = new DataView(dataSet.Tables[rest[0]]);
                item = view.Count > 0 ? view[0] : null;
                rest = rest.Skip(1).ToArray();
            }
            for (int i = 0; i < rest.Length - 1 && item != null; i++)
            {
                DataView children = (item as DataRowView)?.CreateChildView(rest[i]);
                item = children != null && children.Count > 0 ? children[0] : null;
            }
            return item == null || rest.Length == 0 ? null : ChartPainter.GetValue(item, rest[rest.Length - 1]);
        }

        void ApplyBinding(XRControl control, XRBinding binding)
        {
            var property = control.GetType().GetProperty(binding.PropertyName);
            if (property == null)
                return;
            object value = ResolveValue(binding);
            if (property.PropertyType == typeof(string))
                property.SetValue(control, value == null ? "" : string.IsNullOrEmpty(binding.FormatString) ? Convert.ToString(value) : string.Format(binding.FormatString, value));
            else if (property.PropertyType == typeof(Image))
                property.SetValue(control, value is byte[] bytes ? Image.FromStream(new MemoryStream(bytes)) : value as Image);
            else
                property.SetValue(control, value);
        }

        /// <summary>A label's text with each [Field] replaced by that column of its report's current row, as a binding without format fills it; left as is where there is no such column.</summary>
        internal static string FillFields(XRControl control, string text)
        {
            XRControl owner = control.Parent;
            while (owner != null && !(owner is XtraReportBase))
                owner = owner.Parent;
            object row = (owner as XtraReportBase)?.CurrentRow;
            if (row == null || string.IsNullOrEmpty(text))
                return text;
            return Regex.Replace(text, @"\[([^\[\]]+)\]", m => ChartPainter.Find(row, m.Groups[1].Value) == null ? m.Value : Convert.ToString(ChartPainter.GetValue(row, m.Groups[1].Value)));
        }

        static Graphics CreateMeasureGraphics()
        {
            // Scaled as Page.Render draws (libgdiplus measures text under a transform a little wider than without).
            Graphics g = Graphics.FromImage(new Bitmap(1, 1));
            g.ScaleTransform(0.96F, 0.96F);
            return g;
        }

        /// <summary>The size of a text in hundredths of an inch, wrapped at width (no wrapping if width is 0).</summary>
        internal static SizeF Measure(string text, Font font, float width)
        {
            lock (s_Measure)
                return string.IsNullOrEmpty(text) ? SizeF.Empty : s_Measure.MeasureString(text, font, width > 0 ? (int)Math.Max(1, width) : int.MaxValue);
        }

        /// <summary>The designer stand-in: the report's bands and controls in a tree, the selected one's properties beside it.</summary>
        internal static Form CreateDesignerForm(XtraReport report)
        {
            // XtraReports' designer shows the report on a design surface where controls are placed
            // and resized; this form only lists the report's parts and edits the selected one's
            // properties.
            var form = new Form { Text = "Report designer: " + report.GetType().Name, Width = 900, Height = 600 };
            var split = new SplitContainer { Dock = DockStyle.Fill, SplitterDistance = 300 };
            var tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
            var grid = new PropertyGrid { Dock = DockStyle.Fill };
            tree.AfterSelect += (s, e) => grid.SelectedObject = e.Node.Tag;
            tree.Nodes.Add(CreateNode(report));
            tree.ExpandAll();
            split.Panel1.Controls.Add(tree);
            split.Panel2.Controls.Add(grid);
            form.Controls.Add(split);
            return form;
        }

        static TreeNode CreateNode(XRControl control)
        {
            var node = new TreeNode(string.Format("{0} ({1})", control.Name, control.GetType().Name)) { Tag = control };
            IEnumerable<XRControl> children = control.Controls;
            if (control is XtraReportBase report)
                children = report.Bands.Cast<XRControl>().Concat(children);
            if (control is XRTable table)
                children = table.Rows.Cast<XRControl>();
            if (control is XRTableRow row)
                children = row.Cells.Cast<XRControl>();
            foreach (XRControl child in children)
                node.Nodes.Add(CreateNode(child));
            return node;
        }
    }
}
