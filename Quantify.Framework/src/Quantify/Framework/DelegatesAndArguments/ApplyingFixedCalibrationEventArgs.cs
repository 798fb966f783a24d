/*
 * Cancelable event data: Cancel starts false and any handler may set it true.
 */
using System;

namespace Quantify.Framework.DelegatesAndArguments
{
    public class ApplyingFixedCalibrationEventArgs : EventArgs
    {
        public bool Cancel { get; set; }


        public ApplyingFixedCalibrationEventArgs()
        {
            Cancel = false;
        }
    }
}
