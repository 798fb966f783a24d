namespace Calsaria.Quantify.WinUI.Presentations.Reports.DataSchema {
    public class DataSet1 {
    }
}
