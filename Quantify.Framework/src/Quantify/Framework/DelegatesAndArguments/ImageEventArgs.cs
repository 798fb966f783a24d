/*
 * Event data carrying raw image bytes and their type string, plus nullable calibration unit and
 * length that stay null until set, and a Cancelled flag that starts false.
 */
using System;
using Calsaria.Quantify.Framework;

namespace Quantify.Framework.DelegatesAndArguments
{
    public class ImageEventArgs : EventArgs
    {
        #region Properties

        public byte[] ImageData { get; set; }
        public string ImageType { get; set; }
        public Unit? CalibrationUnit { get; set; }
        public double? CalibrationLength { get; set; }
        public bool Cancelled { get; set; }
        #endregion

        #region Init
        public ImageEventArgs(byte[] imageData, string imageType)
        {
            ImageType = imageType;
            ImageData = imageData;
        }
        #endregion
    }
}
