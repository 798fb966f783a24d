/*
 * Plain data holder for one charted value with its id, name and time.
 */
namespace Quantify.Framework.Domain
{
    public class QChartReportItem
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public System.DateTime Time { get; set; }
        public double MeasurementValue { get; set; }
        
    }
}
