/*
 * Defines the table-of-contents schema in code. There are four tables, each with a text Page
 * column, linked Project to Sequence by Id, and Sequence to Graph and to Image by SequenceId. The
 * relation names are the data-member paths that ProjectTOCSubreport binds to.
 */
using System;
using System.Data;

namespace Calsaria.Quantify.WinUI.Presentations.Reports.DataSchema
{
    /// <summary>
    /// Table of contents of a report: projects → sequences → their graph and images, each with the page
    /// (as displayed text) its bookmark is on.
    /// </summary>
    public class TOCDataSet : DataSet
    {
        public TOCDataSet()
        {
            DataSetName = "TOCDataSet";
            Project = AddTable("Project", "Id", typeof(int), "Name", typeof(string), "Page", typeof(string));
            Sequence = AddTable("Sequence", "Id", typeof(int), "ProjectId", typeof(int), "Name", typeof(string), "Page", typeof(string));
            Graph = AddTable("Graph", "SequenceId", typeof(int), "Name", typeof(string), "Page", typeof(string));
            Image = AddTable("Image", "SequenceId", typeof(int), "Name", typeof(string), "Page", typeof(string));
            // These relations create constraints, so Project and Sequence Ids must be unique and
            // each graph or image row needs an existing sequence.
            Relations.Add("Project_Sequence", Project.Columns["Id"], Sequence.Columns["ProjectId"]);
            Relations.Add("Sequence_Graph", Sequence.Columns["Id"], Graph.Columns["SequenceId"]);
            Relations.Add("Sequence_Image", Sequence.Columns["Id"], Image.Columns["SequenceId"]);
        }

        public DataTable Project { get; }
        public DataTable Sequence { get; }
        public DataTable Graph { get; }
        public DataTable Image { get; }

        /// <summary>
        /// Uses the same name/type pair convention as ReportsDataSet.AddTable; an odd-length list
        /// throws.
        /// </summary>
        DataTable AddTable(string name, params object[] columns)
        {
            var table = new DataTable(name);
            for (int i = 0; i < columns.Length; i += 2)
                table.Columns.Add((string)columns[i], (Type)columns[i + 1]);
            Tables.Add(table);
            return table;
        }
    }
}
