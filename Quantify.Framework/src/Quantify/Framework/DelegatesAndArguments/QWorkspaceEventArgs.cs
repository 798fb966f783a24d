/*
 * Event data wrapping one workspace, stored by the constructor and writable through a public
 * setter.
 */
using System;
using Quantify.Framework.Domain;

namespace Quantify.Framework.DelegatesAndArguments
{
    public class QWorkspaceEventArgs : EventArgs
    {
        public QWorkspace Workspace { get; set; }

        public QWorkspaceEventArgs(QWorkspace workspace)
        {
            Workspace = workspace;
        }
    }

}
