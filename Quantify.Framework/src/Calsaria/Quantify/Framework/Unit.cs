namespace Calsaria.Quantify.Framework
{
	/// <summary>
	/// Единицы измерения
	/// </summary>
	public enum Unit
	{
		/// <summary>
		/// Numbering starts at 1, so default(Unit), which is 0, matches no member.
		/// </summary>
		Nanometers = 1,
		Millimeters,
		Centimeters,
		Meters,
		Kilometers,
		Inches,
		Feet,
		Yards,
		Miles,
        Microns,
        Pixels,
        // Names used by the map measurement (MeasureModule) and the result balloons (BalloonResultBox).
        MM = Millimeters,
        CM = Centimeters,
        M = Meters,
        Km = Kilometers,
        In = Inches,
        Ft = Feet,
        Yd = Yards,
        Mile = Miles,
        Pixel = Pixels,
        Mil = Pixels + 1,
        Nmi,
        unNanometres = Nanometers,
        unMillimetres = Millimeters,
        unCentimetres = Centimeters,
        unMetres = Meters,
        unKilometres = Kilometers,
        unInches = Inches,
        unFeet = Feet,
        unYards = Yards,
        unMiles = Miles,
        unMicrons = Microns,
        unPixels = Pixels
	}
}
