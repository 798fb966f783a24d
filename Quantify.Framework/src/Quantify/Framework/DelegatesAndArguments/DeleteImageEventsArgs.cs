/*
 * Event data with no payload; handlers receive nothing beyond the event itself.
 */
using System;
using Quantify.Framework.Domain;

namespace Quantify.Framework.DelegatesAndArguments
{
    public class DeleteImageEventsArgs : EventArgs
    {
        #region Init
        public DeleteImageEventsArgs()
        { }
        #endregion
    }
}
