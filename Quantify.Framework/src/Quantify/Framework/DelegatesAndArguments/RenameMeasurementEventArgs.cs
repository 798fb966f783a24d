/*
 * Event data for a rename, giving handlers both the measurement object and the name it carried
 * before.
 */
using System;
using Calsaria.Quantify.Framework;

namespace Quantify.Framework.DelegatesAndArguments
{
    public class RenameMeasurementEventArgs : EventArgs
    {
        public QMeasurement Measurement { get; set; }
        public string OldMeasurementName { get; set; }
        public RenameMeasurementEventArgs(QMeasurement measurement, string oldName)
        {
            Measurement = measurement;
            OldMeasurementName = oldName;
        }
    }
}
