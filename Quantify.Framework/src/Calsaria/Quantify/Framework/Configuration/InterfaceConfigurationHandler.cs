using System.Configuration;
using System.Xml;

namespace Calsaria.Quantify.Framework.Configuration
{
	/// <summary>
	/// Reads a component configuration section.
	/// </summary>
    public class InterfaceConfigurationHandler : IConfigurationSectionHandler
    {
            #region IConfigurationSectionHandler Members

        /// <summary>
        /// Creates the specified parent.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="configContext">The config context.</param>
        /// <param name="section">The section.</param>
        /// <returns></returns>
        public object Create(object parent, object configContext, XmlNode section)
        {
            // All three attributes are required. A missing one makes the indexer return null and
            // the read throws.
            string assembly = section.Attributes["ComponentAssembly"].InnerText;
            string componentClass = section.Attributes["ComponentClass"].InnerText;
            return new ComponentConfiguration(section.Attributes["ComponentNamespace"].InnerText,
                componentClass, assembly);
        }

            #endregion
    }
}
