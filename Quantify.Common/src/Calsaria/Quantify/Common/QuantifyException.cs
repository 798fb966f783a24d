/*
 * Application exception type that carries a message and wraps the underlying exception as its
 * inner exception.
 */
using System;

namespace Calsaria.Quantify.Common
{
    public class QuantifyException : ApplicationException
    {
        public QuantifyException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
