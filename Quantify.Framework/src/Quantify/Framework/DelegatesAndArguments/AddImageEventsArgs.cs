/*
 * Event data holding the path of an image to add, set by the constructor and writable afterwards.
 */
using System;
using Calsaria.Quantify.Framework;

namespace Quantify.Framework.DelegatesAndArguments
{
    public class AddImageEventsArgs : EventArgs
    {
        #region Properties
        public string ImagePath { get; set; }
        #endregion

        #region Init

        public AddImageEventsArgs(string imagePath)
        {
            ImagePath = imagePath;
        }

        #endregion
    }
}
