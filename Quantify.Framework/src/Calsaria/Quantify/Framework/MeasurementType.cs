namespace Calsaria.Quantify.Framework
{
    /// <summary>
    /// Тип измерения
    /// </summary>
    public enum MeasurementType
    {
        Unknown = 0,
        /// <summary>
        /// Непрерывная точка
        /// </summary>
        ContinuousPoint = 1,
        /// <summary>
        /// Непрерывная линия
        /// </summary>
        ContinuousLine = 2,
        /// <summary>
        /// Непрерывная область
        /// </summary>
        ContinuousArea = 3,
        /// <summary>
        /// Дискретная линия
        /// </summary>
        DiscreteLine = 4,
        /// <summary>
        /// Дискретная область
        /// </summary>
        DiscreteArea = 5,
        /// <summary>
        /// Линейка
        /// </summary>
        Ruler = 6,
        /// <summary>
        /// Угол
        /// </summary>
        Angle = 7,
        /// <summary>
        /// Текст
        /// </summary>
        Text = 8,
    }
}
