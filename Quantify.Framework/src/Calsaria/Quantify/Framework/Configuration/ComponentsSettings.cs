/*
 * Maps two named sections of the application configuration file to ComponentConfiguration objects.
 * Each property reads its section anew through ConfigurationManager and casts the result.
 */
using System.Configuration;

namespace Calsaria.Quantify.Framework.Configuration
{
	/// <summary>
	/// Summary description for ComponentsSettings.
	/// </summary>
	public class ComponentsSettings
	{

        #region Properties

        /// <summary>
        /// The section must be registered with a handler that returns a ComponentConfiguration,
        /// such as InterfaceConfigurationHandler. A missing section gives null.
        /// </summary>
        internal static ComponentConfiguration DrawingBoardConfiguration
        {
            get
            {
                return (ComponentConfiguration)ConfigurationManager.GetSection(
                    "InterfaceConfiguration/IDrawingBoard");
            }
        }
        /// <summary>
        /// Same lookup as DrawingBoardConfiguration, for the IProjectExplorer section.
        /// </summary>
        internal static ComponentConfiguration ProjectExplorerConfiguration
        {
            get
            {
                return (ComponentConfiguration)ConfigurationManager.GetSection(
                    "InterfaceConfiguration/IProjectExplorer");
            }
        }

        #endregion
	}
}
