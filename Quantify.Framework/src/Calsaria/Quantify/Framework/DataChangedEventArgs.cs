using System;

namespace Calsaria.Quantify.Framework 
{
    /// <summary>
    /// Event args for the data changed.
    /// </summary>
    public class DataChangedEventArgs : EventArgs
    {
        #region Fields 

        private object m_Initiater;

        #endregion Fields 

        #region Properties 

        /// <summary>
        /// Gets or sets the initiater.
        /// </summary>
        /// <value>The initiater.</value>
        public object Initiater
        {
            get { return m_Initiater; }
            set { m_Initiater = value; }
        }

        #endregion Properties 

        #region Constructors 

        /// <summary>
        /// Initializes a new instance of the <see cref="DataChangedEventArgs"/> class.
        /// </summary>
        /// <param name="initiator">The initiator.</param>
        public DataChangedEventArgs(object initiator)
        {
            // The initiator is the object that started the change, so handlers can ignore changes
            // they caused themselves.
            m_Initiater = initiator;
        }

        #endregion Constructors 
    }
}
