/*
 * Derives from EventArgs so standard event handlers can receive it; both properties keep public
 * setters, so a handler can change them after construction.
 */
using System;
using Quantify.Framework.Domain;

namespace Quantify.Framework.DelegatesAndArguments
{
    /// <summary>
    /// Carries an image and which of its properties changed; None when unspecified.
    /// </summary>
    public class QImageEventArgs : EventArgs
    {
        #region Properties

        public QImage Image { get; set; }

        public ImageUpdatedItem UpdatedItem {get;set;}
         
        public enum ImageUpdatedItem
        {
            UserDate,
            Unit,
            None,
        }
        #endregion

        #region Init
        public QImageEventArgs(QImage image)
        {
            UpdatedItem = ImageUpdatedItem.None;
            Image = image;
        }

        /// <summary>
        /// Neither argument is checked; a null image is stored as given.
        /// </summary>
        public QImageEventArgs(QImage image, ImageUpdatedItem updatedItem)
        {
            Image = image;
            UpdatedItem = updatedItem;
        }
        #endregion
    }
}
