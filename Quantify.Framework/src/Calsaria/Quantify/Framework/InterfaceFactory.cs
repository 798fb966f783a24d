using System;
using Calsaria.Quantify.Framework.Configuration;


namespace Calsaria.Quantify.Framework
{
	/// <summary>
	/// Builds UI components named in ComponentsSettings and wraps any failure in a
	/// FactoryException.
	/// </summary>
	public class InterfaceFactory : FactoryBase
	{

		/// <summary>
		/// Create the drawing board component configured in the component settings.
		/// </summary>
		public static IDrawingBoard GetDrawingBoard()
		{
			// Declared outside the try so the catch block can read it when building the report.
			ComponentConfiguration configuration=null;
			try {
                configuration = ComponentsSettings.DrawingBoardConfiguration;
				return(IDrawingBoard) InterfaceFactory.CreateObject(configuration.ComponentNamespace, configuration.ComponentAssembly, configuration.ComponentClass);
			}
			catch(Exception error) {
				// If reading the settings itself failed, configuration is still null and the report
				// goes without its names.
				throw(new FactoryException(InterfaceFactory.CreateErrorReport(configuration?.ComponentNamespace, configuration?.ComponentAssembly, configuration?.ComponentClass, "Kunne ikke oprette DrawingBoard"), error));
			}
		}

		/// <summary>
		/// Create the project explorer
		/// </summary>
		public static IProjectExplorer GetProjectExplorer() {
			// Declared outside the try for use in the catch block, as in GetDrawingBoard.
			ComponentConfiguration configuration=null;
			try {
                configuration = ComponentsSettings.ProjectExplorerConfiguration;
				return(IProjectExplorer) InterfaceFactory.CreateObject(configuration.ComponentNamespace, configuration.ComponentAssembly, configuration.ComponentClass);
			}
			catch(Exception error) {
				// Same null case as GetDrawingBoard: a failure while reading the settings leaves
				// configuration null here.
				throw(new FactoryException(InterfaceFactory.CreateErrorReport(configuration?.ComponentNamespace, configuration?.ComponentAssembly, configuration?.ComponentClass, "Kunne ikke oprette ProjectExplorer"), error));
			}
		}

	}
}
