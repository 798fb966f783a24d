/*
 * Event data wrapping one measurement, given at construction and replaceable through its public
 * setter.
 */
using System;
using Calsaria.Quantify.Framework;

namespace Quantify.Framework.DelegatesAndArguments
{
    public class QMeasurementEventArgs : EventArgs
    {
        public QMeasurement Measurement { get; set; }

        public QMeasurementEventArgs(QMeasurement measurement)
        {
            Measurement = measurement;
        }
    }
}
