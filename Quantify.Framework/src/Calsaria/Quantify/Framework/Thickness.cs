namespace Calsaria.Quantify.Framework
{
	/// <summary>
	/// Толщина линии измерения
	/// </summary>
	public enum Thickness
	{
		/// <summary>
		/// Explicit values, so casting to int gives 1, 3 or 6 rather than 0, 1 or 2.
		/// </summary>
		Thin	=1,
        Medium = 3,
		Thick	=6
	}
}
