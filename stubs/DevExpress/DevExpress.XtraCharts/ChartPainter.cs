// Stand-in for the drawing of DevExpress.XtraCharts charts: series made from data rows and drawn on an XY diagram.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace DevExpress.XtraCharts
{
    /// <summary>Builds series from a data source and draws them; shared by ChartControl and the reports' XRChart.</summary>
    internal static class ChartPainter
    {
        /// <summary>
        /// Series take their colours from this fixed list by their position, so the chart's
        /// PaletteName and PaletteBaseColorNumber change nothing here, unlike DevExpress, where
        /// they pick the palette and its first colour.
        /// </summary>
        static readonly Color[] s_palette = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.DarkOrange, Color.MediumPurple, Color.Teal, Color.Goldenrod, Color.SlateGray };

        /// <summary>The rows of a list, a DataTable, a DataView or a DataSet's table named by dataMember (first table if none).</summary>
        internal static IList GetList(object dataSource, string dataMember)
        {
            if (dataSource is DataSet dataSet)
            {
                if (!string.IsNullOrEmpty(dataMember) && dataSet.Tables.Contains(dataMember))
                    return dataSet.Tables[dataMember].DefaultView;
                return dataSet.Tables.Count > 0 ? dataSet.Tables[0].DefaultView : null;
            }
            if (dataSource is IListSource listSource)
                return listSource.GetList();
            if (dataSource is IList list)
                return list;
            if (dataSource is IEnumerable enumerable)
                return enumerable.Cast<object>().ToList();
            return null;
        }

        internal static PropertyDescriptor Find(object item, string member)
        {
            return string.IsNullOrEmpty(member) ? null : TypeDescriptor.GetProperties(item).Find(member, true);
        }

        internal static object GetValue(object item, string member)
        {
            object value = Find(item, member)?.GetValue(item);
            return value is DBNull ? null : value;
        }

        /// <summary>One series per distinct SeriesDataMember value (in order of appearance), after the fixed series.</summary>
        internal static List<Series> BuildSeries(IEnumerable items, string seriesDataMember, SeriesBase template, IEnumerable<Series> fixedSeries)
        {
            var result = new List<Series>(fixedSeries ?? Enumerable.Empty<Series>());
            if (items == null || string.IsNullOrEmpty(template.ArgumentDataMember))
                return result;

            string[] valueMembers = template.ValueDataMembersSerializable.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            var byName = new Dictionary<string, Series>();
            foreach (object item in items)
            {
                // A filter on a column the data doesn't have can't be tested and is skipped.
                if (template.DataFilters.Any(f => Find(item, f.ColumnName) != null
                    && Convert.ToString(GetValue(item, f.ColumnName)) != Convert.ToString(f.Value)))
                    continue;

                string name = Convert.ToString(GetValue(item, seriesDataMember)) ?? "";
                if (!byName.TryGetValue(name, out Series series))
                {
                    series = new Series(name) { ArgumentDataMember = template.ArgumentDataMember, ArgumentScaleType = template.ArgumentScaleType,
                        ValueDataMembersSerializable = template.ValueDataMembersSerializable, View = template.View, Label = template.Label };
                    byName.Add(name, series);
                    result.Add(series);
                }
                double[] values = valueMembers.Select(m => Convert.ToDouble(GetValue(item, m.Trim()) ?? 0.0)).ToArray();
                series.Points.Add(new SeriesPoint(GetValue(item, template.ArgumentDataMember), values));
            }
            return result;
        }

        static double Position(object argument, List<object> categories)
        {
            if (argument is DateTime time)
                return time.ToOADate();
            if (argument is IConvertible && !(argument is string))
                return Convert.ToDouble(argument);
            int index = categories.IndexOf(argument);
            if (index < 0)
            {
                categories.Add(argument);
                index = categories.Count - 1;
            }
            return index;
        }

        static string ArgumentText(Axis axis, object argument)
        {
            string pattern = axis.Label.TextPattern;
            if (!string.IsNullOrEmpty(pattern))
                return string.Format(pattern.Replace("{A", "{0"), argument);
            if (argument is DateTime time && axis.DateTimeOptions.Format == DateTimeFormat.Custom)
                return time.ToString(axis.DateTimeOptions.FormatString);
            return Convert.ToString(argument);
        }

        /// <summary>Draws the axes, the series as lines through their points, point labels and a legend.</summary>
        internal static void Draw(Graphics g, RectangleF bounds, Diagram diagram, List<Series> series, bool fill, bool legend, Action<CustomDrawSeriesPointEventArgs> customDraw)
        {
            // A diagram that is not an XYDiagram is replaced by a default one, so every chart is
            // drawn with an X and a Y axis, unlike DevExpress, where other diagram kinds, such as
            // a pie chart's, are drawn without axes.
            var xy = diagram as XYDiagram ?? new XYDiagram();
            if (fill)
                g.FillRectangle(Brushes.White, bounds);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Font font = xy.AxisX.Label.Font ?? new Font(FontFamily.GenericSansSerif, 8F);

            var categories = new List<object>();
            var points = series.SelectMany(s => s.Points).Where(p => p.Values.Length > 0).ToList();
            var xs = points.Select(p => Position(p.Argument, categories)).ToList();
            var ys = points.Select(p => p.Values[0]).ToList();

            float legendWidth = !legend || series.Count == 0 ? 0 : series.Max(s => g.MeasureString(s.Name, font).Width) + 30;
            var plot = new RectangleF(bounds.Left + 55, bounds.Top + 10, Math.Max(10, bounds.Width - 70 - legendWidth), Math.Max(10, bounds.Height - 80));
            g.DrawRectangle(Pens.Gray, plot.X, plot.Y, plot.Width, plot.Height);
            if (points.Count == 0)
                return;

            double xMin = xs.Min(), xMax = xs.Max(), yMin = Math.Min(0, ys.Min()), yMax = ys.Max();
            if (xMax - xMin < 1e-9) { xMin -= 1; xMax += 1; }
            if (yMax - yMin < 1e-9) { yMax += 1; }
            if (xy.AxisX.Range.SideMarginsEnabled) { double m = (xMax - xMin) * 0.05; xMin -= m; xMax += m; }
            if (xy.AxisY.Range.SideMarginsEnabled) { yMax += (yMax - yMin) * 0.05; }
            Func<double, float> px = x => plot.Left + (float)((x - xMin) / (xMax - xMin) * plot.Width);
            Func<double, float> py = y => plot.Bottom - (float)((y - yMin) / (yMax - yMin) * plot.Height);

            // Argument labels: the custom labels if there are any, otherwise one per distinct argument.
            var labels = xy.AxisX.CustomLabels.Count > 0
                ? xy.AxisX.CustomLabels.Select(l => Tuple.Create(Position(l.AxisValue, categories), l.Name)).ToList()
                : points.GroupBy(p => Position(p.Argument, categories)).Select(gr => Tuple.Create(gr.Key, ArgumentText(xy.AxisX, gr.First().Argument))).ToList();
            labels = labels.OrderBy(l => l.Item1).ToList();
            for (int i = 0; xy.AxisX.Interlaced && i + 1 < labels.Count; i += 2)
                g.FillRectangle(Brushes.WhiteSmoke, px(labels[i].Item1), plot.Top, px(labels[i + 1].Item1) - px(labels[i].Item1), plot.Height);
            int step = Math.Max(1, (int)Math.Ceiling(labels.Count / Math.Max(1.0, plot.Width / 40)));
            for (int i = 0; i < labels.Count; i += step)
            {
                float x = px(labels[i].Item1);
                g.DrawLine(Pens.Gray, x, plot.Bottom, x, plot.Bottom + 4);
                GraphicsState state = g.Save();
                g.TranslateTransform(x, plot.Bottom + 6);
                g.RotateTransform(xy.AxisX.Label.Angle);
                g.DrawString(labels[i].Item2, font, Brushes.Black, 0, 0);
                g.Restore(state);
            }
            // The value axis always gets five evenly spaced grid lines and labels from its lower
            // to its upper end, whatever its settings, unlike DevExpress, where the value axis'
            // scale options can set the grid spacing.
            for (int i = 0; i <= 4; i++)
            {
                double value = yMin + (yMax - yMin) * i / 4;
                string text = value.ToString("G4");
                SizeF size = g.MeasureString(text, font);
                g.DrawLine(Pens.Gainsboro, plot.Left, py(value), plot.Right, py(value));
                g.DrawString(text, font, Brushes.Black, plot.Left - size.Width - 2, py(value) - size.Height / 2);
            }

            for (int s = 0; s < series.Count; s++)
            {
                Color color = s_palette[s % s_palette.Length];
                var ordered = series[s].Points.Where(p => p.Values.Length > 0).OrderBy(p => Position(p.Argument, categories)).ToList();
                PointF[] pts = ordered.Select(p => new PointF(px(Position(p.Argument, categories)), py(p.Values[0]))).ToArray();
                using (var pen = new Pen(color, 2F))
                {
                    if (pts.Length > 1 && series[s].View is SplineSeriesView)
                        g.DrawCurve(pen, pts);
                    else if (pts.Length > 1)
                        g.DrawLines(pen, pts);
                }
                var spline = series[s].View as SplineSeriesView;
                var label = series[s].Label as PointSeriesLabel;
                for (int i = 0; i < pts.Length; i++)
                {
                    string text = label != null ? label.PointOptions.ValueNumericOptions.Apply(ordered[i].Values[0]) : null;
                    var args = new CustomDrawSeriesPointEventArgs(series[s], ordered[i], text, color);
                    customDraw?.Invoke(args);
                    if (spline == null || spline.MarkerVisibility != Utils.DefaultBoolean.False)
                        using (var brush = new SolidBrush(args.SeriesDrawOptions.Color))
                            g.FillEllipse(brush, pts[i].X - 3, pts[i].Y - 3, 6, 6);
                    if (!string.IsNullOrEmpty(args.LabelText))
                    {
                        if (label != null && label.LineVisible)
                            g.DrawLine(Pens.Gray, pts[i].X, pts[i].Y, pts[i].X, pts[i].Y - 8);
                        g.DrawString(args.LabelText, font, Brushes.Black, pts[i].X - g.MeasureString(args.LabelText, font).Width / 2, pts[i].Y - 8 - font.Height);
                    }
                }
                float ly = plot.Top + s * (font.Height + 4);
                if (!legend)
                    continue;
                using (var brush = new SolidBrush(color))
                    g.FillRectangle(brush, plot.Right + 10, ly + 2, 10, 10);
                g.DrawString(series[s].Name, font, Brushes.Black, plot.Right + 24, ly);
            }
        }
    }
}
