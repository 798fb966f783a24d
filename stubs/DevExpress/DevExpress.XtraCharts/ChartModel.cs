// Stand-in for the chart model of DevExpress.XtraCharts (diagram, axes, series, views, labels), written from its callers in ZenvoDex.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using DevExpress.Utils;

[assembly: InternalsVisibleTo("DevExpress.XtraReports")]

namespace DevExpress.XtraCharts
{
    public enum ScaleType { Auto, DateTime }
    public enum DateTimeMeasurementUnit { Day, Hour }
    public enum DateTimeMeasureUnit { Day, Hour }
    public enum DateTimeGridAlignment { Day, Hour }
    public enum DateTimeFormat { General, Custom }
    public enum NumericFormat { General, FixedPoint, Percent }
    public enum DataFilterCondition { Equal }
    public enum FillMode { Solid, Empty }

    /// <summary>Base of the chart's diagrams.</summary>
    public class Diagram : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A diagram with an argument axis (X) and a value axis (Y).</summary>
    public class XYDiagram : Diagram
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class Axis
    {
        public AxisRange Range { get; } = new AxisRange();
        public AxisLabel Label { get; } = new AxisLabel();
        public List<CustomAxisLabel> CustomLabels { get; } = new List<CustomAxisLabel>();
        public string VisibleInPanesSerializable { get; set; } = "-1";
        /// <summary>Alternate grid intervals are shaded.</summary>
        public bool Interlaced { get; set; }
        public DateTimeMeasurementUnit DateTimeGridAlignment { get; set; }
        public DateTimeMeasurementUnit DateTimeMeasureUnit { get; set; }
        public DateTimeOptions DateTimeOptions { get; } = new DateTimeOptions();
        /// <summary>
        /// GridSpacing, GridSpacingAuto and the date-time and numeric scale options are only stored
        /// here; the painter never reads them and places grid lines and argument labels by its own
        /// rule, unlike DevExpress, where these settings set the axis grid interval.
        /// </summary>
        public double GridSpacing { get; set; } = 1;
        public bool GridSpacingAuto { get; set; } = true;
        public DateTimeScaleOptions DateTimeScaleOptions { get; } = new DateTimeScaleOptions();
        public NumericScaleOptions NumericScaleOptions { get; } = new NumericScaleOptions();
    }

    public class AxisRange
    {
        /// <summary>Leaves half an interval free at both ends of the axis.</summary>
        public bool SideMarginsEnabled { get; set; } = true;
    }

    public class AxisLabel
    {
        public int Angle { get; set; }
        public Font Font { get; set; }
        /// <summary>Pattern of an argument label, e.g. "{A:dd.MM.yyyy HH:mm}".</summary>
        public string TextPattern { get; set; } = "";
    }

    public class DateTimeOptions
    {
        public DateTimeFormat Format { get; set; }
        public string FormatString { get; set; } = "";
    }

    public class DateTimeScaleOptions
    {
        public bool AutoGrid { get; set; } = true;
        public DateTimeGridAlignment GridAlignment { get; set; }
        public double GridSpacing { get; set; } = 1;
        public DateTimeMeasureUnit MeasureUnit { get; set; }
    }

    public class NumericScaleOptions
    {
        public bool AutoGrid { get; set; } = true;
        public double GridSpacing { get; set; } = 1;
    }

    /// <summary>A label placed on the axis at AxisValue instead of the automatic ones.</summary>
    public class CustomAxisLabel
    {
        public CustomAxisLabel(string name, object axisValue)
        {
            Name = name;
            AxisValue = axisValue;
        }

        public string Name { get; set; }
        public object AxisValue { get; set; }
    }

    /// <summary>Keeps only data rows whose column ColumnName equals Value.</summary>
    public class DataFilter
    {
        public DataFilter(string columnName, string dataType, DataFilterCondition condition, object value)
        {
            ColumnName = columnName;
            DataType = dataType;
            Condition = condition;
            Value = value;
        }

        public string ColumnName { get; set; }
        /// <summary>
        /// DataType is stored but never read: the painter compares a filter's value with the
        /// column's value as text, unlike DevExpress, which uses DataType to give the filter's
        /// value its type.
        /// </summary>
        public string DataType { get; set; }
        public DataFilterCondition Condition { get; set; }
        public object Value { get; set; }
    }

    public class DataFilterCollection : List<DataFilter>
    {
        public void ClearAndAddRange(DataFilter[] filters)
        {
            Clear();
            AddRange(filters);
        }
    }

    public class SeriesViewBase : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Draws the points of a series joined by a smooth curve.</summary>
    public class SplineSeriesView : SeriesViewBase
    {
        public DefaultBoolean MarkerVisibility { get; set; } = DefaultBoolean.Default;
    }

    public class SeriesLabelBase : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Writes each point's value next to it.</summary>
    public class PointSeriesLabel : SeriesLabelBase
    {
        public bool LineVisible { get; set; }
        public PointOptions PointOptions { get; set; } = new PointOptions();
    }

    public class PointOptions
    {
        public NumericOptions ValueNumericOptions { get; } = new NumericOptions();
    }

    public class NumericOptions
    {
        public NumericFormat Format { get; set; }
        public int Precision { get; set; } = 2;

        internal string Apply(double value)
        {
            switch (Format)
            {
                case NumericFormat.FixedPoint: return value.ToString("F" + Precision);
                case NumericFormat.Percent: return value.ToString("P" + Precision);
                default: return value.ToString("G");
            }
        }
    }

    /// <summary>Settings from which a series is made for each value of the chart's SeriesDataMember.</summary>
    public class SeriesBase
    {
        public string ArgumentDataMember { get; set; } = "";
        public ScaleType ArgumentScaleType { get; set; }
        public string ValueDataMembersSerializable { get; set; } = "";
        public SeriesViewBase View { get; set; } = new SplineSeriesView();
        public SeriesLabelBase Label { get; set; }
        public DataFilterCollection DataFilters { get; } = new DataFilterCollection();
    }

    public class Series : SeriesBase
    {
        public Series() { }
        public Series(string name) { Name = name; }

        public string Name { get; set; } = "";
        public List<SeriesPoint> Points { get; } = new List<SeriesPoint>();
    }

    public class SeriesPoint
    {
        public SeriesPoint(object argument, params double[] values)
        {
            Argument = argument;
            Values = values;
        }

        public object Argument { get; set; }
        public double[] Values { get; set; }
    }

    public class FillStyle
    {
        public FillMode FillMode { get; set; }
    }

    public class Legend
    {
        public string Name { get; set; } = "";
        public bool Visible { get; set; } = true;
    }

    public class DrawOptions
    {
        public Color Color { get; set; }
    }

    public class CustomDrawSeriesPointEventArgs : EventArgs
    {
        internal CustomDrawSeriesPointEventArgs(Series series, SeriesPoint point, string labelText, Color color)
        {
            Series = series;
            SeriesPoint = point;
            LabelText = labelText;
            SeriesDrawOptions = new DrawOptions { Color = color };
        }

        public Series Series { get; }
        public SeriesPoint SeriesPoint { get; }
        public string LabelText { get; set; }
        public DrawOptions SeriesDrawOptions { get; }
    }

    public delegate void CustomDrawSeriesPointEventHandler(object sender, CustomDrawSeriesPointEventArgs e);
}
