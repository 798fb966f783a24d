using System.Reflection;

namespace Calsaria.Quantify.Framework
{
	public abstract class FactoryBase
	{
		#region protected methods
		/// <summary>
		/// compose the error report for the factory exception
		/// </summary>
		/// <param name="assemblyName">assembly name of the component</param>
		/// <param name="className">class name of the component</param>
		/// <param name="factoryErrorMessage">factory error message</param>
		/// <returns>return directly a string of the error report</returns>
		protected static string CreateErrorReport(	string nameSpace,
													string assemblyName, 
													string className, 
													string factoryErrorMessage)
		{
			// Only the message is returned; the namespace, assembly and class arguments do not
			// appear in the report.
			return factoryErrorMessage;

		}
		/// <summary>
		/// Create a component instance
		/// </summary>
		/// <param name="assemblyName">point to the component of the assembly DLL</param>
		/// <param name="className">componet class name in the DLL</param>
		/// <returns>the created component instance</returns>
		protected static object CreateObject(	string nameSpace,
												string assemblyName, 
												string className)
		{
			// Assembly.Load resolves by assembly name, so the configured value must be a loadable
			// name, not a file path.
			Assembly assembly = Assembly.Load(assemblyName);
			// CreateInstance returns null when the type is not found, so a wrong namespace or
			// class name yields null rather than an exception here.
			return assembly.CreateInstance(nameSpace + "." + className);
		}

		#endregion
	}
}
