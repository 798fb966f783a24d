/*
 * Carries the newly active image; PreviousImage stays null unless a caller sets it after
 * construction.
 */
using System;
using Quantify.Framework.Domain;

namespace Quantify.Framework.DelegatesAndArguments
{
    public class ActiveImageChangedEventArgs : EventArgs
    {
        public QImage Image { get; set; }
        public QImage PreviousImage { get; set; }
        public ActiveImageChangedEventArgs(QImage image)
        {
            Image = image;
        }
    }
}
