/*
 * Cancelable event data carrying fixed calibration parameters and whether calibration already
 * exists; handlers can only change Cancel, which starts false.
 */
using System;
using Quantify.Framework.Structures;

namespace Quantify.Framework.DelegatesAndArguments
{
    public class SettingFixedCalibrationEvetArgs : EventArgs
    {
        public bool Cancel { get; set; }
        /// <summary>
        /// Read-only so handlers cannot alter the reported state, only react to it through Cancel.
        /// </summary>
        public bool AlreadyCalibrated { get; private set; }
        public QFixedCalibrationParameters FixedCalibrationParameters { get; private set; }

        public SettingFixedCalibrationEvetArgs(QFixedCalibrationParameters parameters, bool isCalibrated)
        {
            FixedCalibrationParameters = parameters;
            Cancel = false;
            AlreadyCalibrated = isCalibrated;
        }
    }
}
