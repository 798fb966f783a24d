/*
 * Event data wrapping one project item; the constructor stores it and the public setter can
 * replace it.
 */
using System;
using Calsaria.Quantify.Framework;

namespace Quantify.Framework.DelegatesAndArguments
{
    public class QProjectItemEventArgs : EventArgs
    {
        public QProjectItem ProjectItem { get; set; }

        public QProjectItemEventArgs(QProjectItem projectItem)
        {
            ProjectItem = projectItem;
        }
    }
}
