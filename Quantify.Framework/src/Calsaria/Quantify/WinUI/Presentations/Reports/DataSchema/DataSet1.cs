namespace Calsaria.Quantify.WinUI.Presentations.Reports.DataSchema {
    /// <summary>
    /// Empty placeholder type with no members; instances carry no data.
    /// </summary>
    public class DataSet1 {

        /// <summary>
        /// Initializes a new instance of the <see cref="DataSet1"/> class.
        ///</summary>
        public DataSet1() {
        }
    }
}
