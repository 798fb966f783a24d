namespace Calsaria.Quantify.Framework
{
	/// <summary>
	/// Уровень проекта в дереве Project Explorer'а
	/// </summary>
	public enum ProjectExplorerLevel
	{	
		/// <summary>
		/// Приложение
		/// </summary>
		Application,	
		/// <summary>
		/// Рабочее пространство
		/// </summary>
		Workspace,	
		/// <summary>
		/// Объект
		/// </summary>
		Object,
		/// <summary>
		/// Курс
		/// </summary>
		Course
	}
}
