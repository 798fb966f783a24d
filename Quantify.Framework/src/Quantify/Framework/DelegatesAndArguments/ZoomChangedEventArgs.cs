using System;

namespace Quantify.Framework.DelegatesAndArguments
{
    /// <summary>
    /// Carries the new zoom value.
    /// </summary>
    public class ZoomChangedEventArgs : EventArgs
    {
        public double Value { get; set; }
        public ZoomChangedEventArgs(double value)
        {
            Value = value;
        }
    }
}
