namespace Quantify.Framework.Constants
{
	/// <summary>
	/// The default calibration level is Workspace. The enum is fully qualified because this file
	/// does not import Calsaria.Quantify.Framework.
	/// </summary>
	public static class QConstants
	{
		/// <summary>
		/// Имя линейки
		/// </summary>
        public const string RulerName = "Ruler";
        /// <summary>
        /// Префикс для имен графиков по умолчанию
        /// </summary>
        public const string FigureNamePrefix = "Figure";
		/// <summary>
		/// Уровень дерева на котором лежит Калибровка по умолчанию
		/// </summary>
        public const Calsaria.Quantify.Framework.ProjectExplorerLevel DefaultCalibrationLevel = Calsaria.Quantify.Framework.ProjectExplorerLevel.Workspace;
		/// <summary>
		/// Разделитель для csv файла
		/// </summary>
		public const string CsvSeparator = ",";
	}
}
