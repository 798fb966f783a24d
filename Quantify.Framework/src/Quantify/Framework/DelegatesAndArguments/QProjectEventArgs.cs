/*
 * Event data wrapping one project, set by the constructor and replaceable later.
 */
using System;
using Calsaria.Quantify.Framework;

namespace Quantify.Framework.DelegatesAndArguments
{
    public class QProjectEventArgs : EventArgs
    {
        public QProject Project { get; set; }

        public QProjectEventArgs(QProject project)
        {
            Project = project;
        }

    }
}
