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
        // Units of the map measurement (MeasureModule).
        Mil = Pixels + 1,
        Nmi
	}
}
