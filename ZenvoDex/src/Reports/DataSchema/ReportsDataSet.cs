/*
 * Builds the report schema in code rather than from a schema file. The constructor creates six
 * tables from alternating name/type arguments, then links four named parent–child relations.
 * SequenceTable and ChartItemTable use DataTable subclasses whose row factories produce typed
 * rows, so a SequenceTableRow can fetch its chart items through the named relation and read them
 * as ChartItemTableRow properties.
 */
using System;
using System.Data;
using System.Linq;

namespace Calsaria.Quantify.WinUI.Presentations.Reports.DataSchema
{
    /// <summary>
    /// Typed data of the reports: workspace → projects → sequences (courses) → chart items and images, and the
    /// measurements of the images (top level, found by ImageId). Relation names are those the report bindings use.
    /// </summary>
    public class ReportsDataSet : DataSet
    {
        public ReportsDataSet()
        {
            DataSetName = "ReportsDataSet";
            // Every table is created and added to this set before any relation is added, because
            // Relations.Add needs both columns to belong to tables already in the same DataSet.
            WorspaceTable = AddTable(new DataTable("WorspaceTable"), "Id", typeof(int), "Name", typeof(string), "Description", typeof(string));
            ProjectTable = AddTable(new DataTable("ProjectTable"), "Id", typeof(int), "WorkspaceId", typeof(int), "Name", typeof(string), "Description", typeof(string));
            SequenceTable = AddTable(new SequenceTableDataTable(), "Id", typeof(int), "ProjectId", typeof(int), "Name", typeof(string),
                "Description", typeof(string), "Comment", typeof(string));
            ChartItemTable = AddTable(new ChartItemTableDataTable(), "Id", typeof(int), "SequenceId", typeof(int), "Name", typeof(string),
                "Time", typeof(DateTime), "MeasurementValue", typeof(double));
            ImageTable = AddTable(new DataTable("ImageTable"), "Id", typeof(int), "SequenceId", typeof(int), "Index", typeof(int), "Image", typeof(byte[]),
                "Date", typeof(DateTime), "Unit", typeof(string), "CalibrationLength", typeof(double), "Description", typeof(string));
            MeasurementTable = AddTable(new DataTable("MeasurementTable"), "ImageId", typeof(int), "FigureName", typeof(string), "Length", typeof(double),
                "Area", typeof(double), "Angle", typeof(double));
            // This Add overload also creates constraints. Parent Id values must be unique, and a
            // child row whose non-null parent Id matches no parent row throws when added.
            Relations.Add("WorspaceTable_ProjectTable", WorspaceTable.Columns["Id"], ProjectTable.Columns["WorkspaceId"]);
            Relations.Add("ProjectTable_SequenceTable", ProjectTable.Columns["Id"], SequenceTable.Columns["ProjectId"]);
            Relations.Add("SequenceTable_ChartItemTable", SequenceTable.Columns["Id"], ChartItemTable.Columns["SequenceId"]);
            Relations.Add("SequenceTable_ImageTable", SequenceTable.Columns["Id"], ImageTable.Columns["SequenceId"]);
        }

        public DataTable WorspaceTable { get; }
        public DataTable ProjectTable { get; }
        public SequenceTableDataTable SequenceTable { get; }
        public ChartItemTableDataTable ChartItemTable { get; }
        public DataTable ImageTable { get; }
        public DataTable MeasurementTable { get; }

        /// <summary>Adds the table to the set with the given (name, type) column pairs.</summary>
        T AddTable<T>(T table, params object[] columns) where T : DataTable
        {
            // Arguments are read two at a time: ("Id", typeof(int), "Name", typeof(string)) gives
            // two columns. An odd count makes columns[i + 1] throw IndexOutOfRangeException, and a
            // misplaced entry throws InvalidCastException.
            for (int i = 0; i < columns.Length; i += 2)
                table.Columns.Add((string)columns[i], (Type)columns[i + 1]);
            Tables.Add(table);
            return table;
        }

        /// <summary>
        /// Overriding both GetRowType and NewRowFromBuilder makes NewRow and loaded rows
        /// SequenceTableRow instances, which the typed accessors and casts depend on.
        /// </summary>
        public class SequenceTableDataTable : DataTable
        {
            public SequenceTableDataTable() : base("SequenceTable") { }

            protected override Type GetRowType()
            {
                return typeof(SequenceTableRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SequenceTableRow(builder);
            }
        }

        /// <summary>
        /// Gives this table ChartItemTableRow rows, so the Cast in GetChartItemTableRows succeeds.
        /// </summary>
        public class ChartItemTableDataTable : DataTable
        {
            public ChartItemTableDataTable() : base("ChartItemTable") { }

            protected override Type GetRowType()
            {
                return typeof(ChartItemTableRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ChartItemTableRow(builder);
            }
        }

        public class SequenceTableRow : DataRow
        {
            internal SequenceTableRow(DataRowBuilder builder) : base(builder) { }

            public int Id
            {
                // Unboxing throws InvalidCastException if Id holds DBNull, whereas Name below
                // returns null for DBNull through the as cast.
                get { return (int)this["Id"]; }
                set { this["Id"] = value; }
            }

            public string Name
            {
                get { return this["Name"] as string; }
                set { this["Name"] = value; }
            }

            public ChartItemTableRow[] GetChartItemTableRows()
            {
                // Cast<ChartItemTableRow> works only because ChartItemTableDataTable creates that
                // row type; an unknown relation name makes GetChildRows throw.
                return GetChildRows("SequenceTable_ChartItemTable").Cast<ChartItemTableRow>().ToArray();
            }
        }

        public class ChartItemTableRow : DataRow
        {
            internal ChartItemTableRow(DataRowBuilder builder) : base(builder) { }

            public string Name
            {
                get { return this["Name"] as string; }
                set { this["Name"] = value; }
            }

            public DateTime Time
            {
                // Time and MeasurementValue unbox directly, so an empty (DBNull) cell throws
                // instead of returning a default.
                get { return (DateTime)this["Time"]; }
                set { this["Time"] = value; }
            }

            public double MeasurementValue
            {
                get { return (double)this["MeasurementValue"]; }
                set { this["MeasurementValue"] = value; }
            }
        }
    }
}
