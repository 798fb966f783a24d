using System;
using Calsaria.Quantify.Common;

namespace Calsaria.Quantify.Framework
{
	/// <summary>
	/// Exception returned when trying to create an instance of a component through the factory.
	/// Exception message reflect the settings required.
	/// </summary>
	public class FactoryException : QuantifyException
	{
		/// <summary>
		/// Exception
		/// </summary>
		/// <param name="message">Exception message</param>
		public FactoryException(string message, Exception inner) : base(message, inner) {
		}
	}
}
