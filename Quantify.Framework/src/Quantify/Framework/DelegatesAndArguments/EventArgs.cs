/*
 * Generic read-only event data wrapping one value of any type, fixed at construction.
 */
using System;

namespace Quantify.Framework.DelegatesAndArguments
{
    public class EventArgs<T> : EventArgs
    {
        private T m_value;

        public EventArgs(T value)
        {
            m_value = value;
        }

        public T Value
        {
            get { return m_value; }
        }
    }
}
