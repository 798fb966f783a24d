/*
 * Three stateless static conversions share the two inch-based constants. The length and area
 * methods divide a pixel measure by dpi, or by dpi squared, to reach inches or square inches and
 * then scale to the requested unit. ConvertToPixels runs the length path backwards. Each method
 * throws ArgumentException when dpi is exactly 0, and returns the value unchanged for Pixels and
 * for any unit without a case. The methods keep no state, so they can be called in any order.
 */
using System;
using Calsaria.Quantify.Framework;

namespace Quantify.Framework.CalculateHelpers
{
    /// <summary>
    /// Converts pixel measures to physical units via dpi, and physical lengths back to pixels.
    /// </summary>
    public class Converter
    {
        /// <summary>
        /// Exact inch-to-millimetre factor; metric length cases convert inches to millimetres first
        /// and then scale by a power of ten.
        /// </summary>
        private const double millimetersPerInch = 25.4;
        /// <summary>
        /// Equals 25.4 squared, the area counterpart used by the metric area cases.
        /// </summary>
        private const double squareMillimetersPerSquareInch = 645.16;

       /// <summary>
       /// Pixels divided by dpi give inches, then scaled to the unit. Example: 254 px at 100 dpi is
       /// 2.54 in, 6.45 cm. Pixels and unknown units return the input unchanged.
       /// </summary>
       public static double ConvertLengthToMeasureUnit(Unit units, double dpi, double objectLenght)
        {
            // Only exact zero is rejected; a negative or NaN dpi goes on into the division.
            if (dpi == 0)
                throw new ArgumentException("Parameter dpi musn't be 0.0", "dpi");
            // Inches at the given dpi; every non-pixel case starts from this value.
            double objektoDydisCalibruotSistemoj = objectLenght / dpi;
            double dydis = 0;
            switch (units)
            {
                case Unit.Centimeters:
                    // Millimetres times 0.1 give centimetres: 50 px at 100 dpi is 0.5 in, 12.7 mm,
                    // 1.27 cm.
                    dydis = objektoDydisCalibruotSistemoj * millimetersPerInch * 0.1;
                    break;
                case Unit.Inches:
                    dydis = objektoDydisCalibruotSistemoj;
                    break;
                case Unit.Feet:
                    dydis = objektoDydisCalibruotSistemoj / 12;
                    break;
                case Unit.Yards:
                    dydis = objektoDydisCalibruotSistemoj / 36;
                    break;
                case Unit.Miles:
                    dydis = objektoDydisCalibruotSistemoj / 63360;
                    break;
                case Unit.Kilometers:
                    // Millimetres times 1e-6 give kilometres: 2540 px at 100 dpi is 25.4 in,
                    // 645.16 mm, 0.00064516 km.
                    dydis = objektoDydisCalibruotSistemoj * millimetersPerInch * 0.000001;
                    break;
                case Unit.Meters:
                    dydis = objektoDydisCalibruotSistemoj * millimetersPerInch * 0.001;
                    break;
                case Unit.Microns:
                    dydis = objektoDydisCalibruotSistemoj * millimetersPerInch * 1000;
                    break;
                case Unit.Millimeters:
                    dydis = objektoDydisCalibruotSistemoj * millimetersPerInch;
                    break;
                case Unit.Nanometers:
                    dydis = objektoDydisCalibruotSistemoj * millimetersPerInch * 1000000;
                    break;
                // Pixels and the default return the raw input and ignore dpi, but a zero dpi has
                // already thrown above.
                case Unit.Pixels:
                    dydis = objectLenght;
                    break;
                default:
                    dydis = objectLenght;
                    break;
            }
            return dydis;
        }

        /// <summary>
        /// Area divides by dpi squared, as it scales with length squared. Example: 10000 px² at 100
        /// dpi is 1 in², 6.4516 cm².
        /// </summary>
        public static double ConvertAreaToMeasureUnit(Unit units, double dpi, double objectArea)
        {
            if (dpi == 0)
                throw new ArgumentException("Parameter dpi musn't be 0.0", "dpi");
            // Square inches: 20000 px² at 100 dpi is 2 in², since 100 squared is 10000.
            double objektoDydisCalibruotSistemoj = objectArea / (dpi * dpi);
            double dydis = 0;
            switch (units)
            {
                case Unit.Centimeters:
                    // Square millimetres times 0.01 give square centimetres, the square of the 0.1
                    // length factor.
                    dydis = objektoDydisCalibruotSistemoj * squareMillimetersPerSquareInch * 0.01;
                    break;
                case Unit.Inches:
                    dydis = objektoDydisCalibruotSistemoj;
                    break;
                case Unit.Feet:
                    dydis = objektoDydisCalibruotSistemoj / 144;
                    break;
                case Unit.Yards:
                    dydis = objektoDydisCalibruotSistemoj / 1296;
                    break;
                case Unit.Miles:
                    // 63360 inches per mile, squared; the doubles matter because the product
                    // exceeds the int range.
                    dydis = objektoDydisCalibruotSistemoj / (63360.0 * 63360.0);
                    break;
                case Unit.Kilometers:
                    dydis = objektoDydisCalibruotSistemoj * squareMillimetersPerSquareInch * 0.000000000001;
                    break;
                case Unit.Meters:
                    dydis = objektoDydisCalibruotSistemoj * squareMillimetersPerSquareInch * 0.000001;
                    break;
                case Unit.Microns:
                    dydis = objektoDydisCalibruotSistemoj * squareMillimetersPerSquareInch * 1000000;
                    break;
                case Unit.Millimeters:
                    dydis = objektoDydisCalibruotSistemoj * squareMillimetersPerSquareInch;
                    break;
                case Unit.Nanometers:
                    // Square millimetres times 1e12 give square nanometres, so 1 in² becomes about
                    // 6.4516e14 nm².
                    dydis = objektoDydisCalibruotSistemoj * squareMillimetersPerSquareInch * 1000000000000;
                    break;
                case Unit.Pixels:
                    dydis = objectArea;
                    break;
                default:
                    dydis = objectArea;
                    break;
            }
            return dydis;
        }


        /// <summary>
        /// Inverse of length conversion: unit to inches, times dpi. Example: 2.54 cm at 100 dpi
        /// gives 100 px.
        /// </summary>
        public static double ConvertToPixels(Unit units, double dpi, double rulerLength)
        {
            // This start value is overwritten by every case, including the default, before it is
            // read.
            double rulerLengthInPixels = 1;
            if (dpi == 0)
                throw new ArgumentException("Parameter dpi musn't be 0.0", "dpi");
            switch (units)
            {
                case Unit.Centimeters:
                    // Dividing centimetres by 2.54 gives inches: 5.08 cm at 100 dpi gives 200 px.
                    rulerLengthInPixels = rulerLength / 2.54 * dpi;
                    break;
                case Unit.Inches:
                    rulerLengthInPixels = rulerLength * dpi;
                    break;
                case Unit.Feet:
                    rulerLengthInPixels = rulerLength * 12 * dpi;
                    break;
                case Unit.Yards:
                    rulerLengthInPixels = rulerLength * 36 * dpi;
                    break;
                case Unit.Miles:
                    // 63360 inches per mile, so 1 mile at 1 dpi is 63360 px.
                    rulerLengthInPixels = rulerLength * 63360 * dpi;
                    break;
                case Unit.Kilometers:
                    // 0.0254/1000 is kilometres per inch, so 0.001 km at 100 dpi is about 3937 px.
                    rulerLengthInPixels = rulerLength / (0.0254 / 1000) * dpi;
                    break;
                case Unit.Meters:
                    rulerLengthInPixels = rulerLength / 0.0254 * dpi;
                    break;
                case Unit.Microns:
                    rulerLengthInPixels = rulerLength / 25400 * dpi;
                    break;
                case Unit.Millimeters:
                    // 25.4 mm at 100 dpi is 100 px; this case multiplies by dpi before dividing.
                    rulerLengthInPixels = rulerLength * dpi / millimetersPerInch;
                    break;
                case Unit.Nanometers:
                    rulerLengthInPixels = rulerLength / 25400000 * dpi;
                    break;
                case Unit.Pixels:
                    rulerLengthInPixels = rulerLength;
                    break;
                default:
                    rulerLengthInPixels = rulerLength;
                    break;
            }
            // A zero result is replaced by 1 so callers can divide by it safely.
            if (rulerLengthInPixels == 0)
            {
                // For example, a ruler length of 0 returns 1; a negative result is not replaced
                // and is returned as is.
                return 1;
            }
            return rulerLengthInPixels;
        }
    }
}
