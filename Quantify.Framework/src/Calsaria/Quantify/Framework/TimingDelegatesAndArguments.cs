namespace Calsaria.Quantify.Framework
{
	/// <summary>
	///  Событие о добавлении нового измерения - делегат
	/// </summary>
	/// <param name="item">Объект отправитель</param>
	/// <param name="e">Параметры</param>
	public delegate void MeasurementAddedEventHandler<T, U>(T item, U e);


    /// <summary>
	/// Делегат для событий универсального типа T c аргументом типа U
	/// </summary>		
	public delegate void SelectedItemChangedEventHandler<T, U>(T item, U e);

    /// <summary>
    /// Делегат для обработки события добавления элемента проекта
    /// </summary>		
    public delegate void ItemAddedEventHandler<T, U>(T item, U e);
}
