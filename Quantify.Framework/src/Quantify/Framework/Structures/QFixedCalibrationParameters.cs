/*
 * Holds a fixed calibration as mutable fields: four X/Y factors, a length and its Unit.
 */
using Calsaria.Quantify.Framework;

namespace Quantify.Framework.Structures
{
    /// <summary>
    /// Статична калибровка
    /// </summary>
    public struct QFixedCalibrationParameters
    {
        public double FirstXFactor;
        public double SecondXFactor;
        public double FirstYFactor;
        public double SecondYFactor;
        public double CalibrationLenght;
        /// <summary>
        /// Unit values start at 1, so a default struct holds 0, which no Unit member names.
        /// </summary>
        public Unit CalibrationUnit;
    }
}
