// Stands in for Microsoft.VisualStudio.DebuggerVisualizers: the types a dialog visualizer derives from and calls.
// The debugger is the host; a host hands the visualizer the object through an IVisualizerObjectProvider and calls
// Show through DialogDebuggerVisualizer.ShowVisualizer.
namespace Microsoft.VisualStudio.DebuggerVisualizers
{
    /// <summary>The host's window service (QImageVisualizer shows its own dialog and calls none of it).</summary>
    public interface IDialogVisualizerService
    {
    }

    /// <summary>Gives the visualizer the object being inspected.</summary>
    public interface IVisualizerObjectProvider
    {
        object GetObject();
    }

    public abstract class DialogDebuggerVisualizer
    {
        protected abstract void Show(IDialogVisualizerService windowService, IVisualizerObjectProvider objectProvider);

        /// <summary>What the host calls to show the object through this visualizer.</summary>
        public void ShowVisualizer(IDialogVisualizerService windowService, IVisualizerObjectProvider objectProvider)
        {
            Show(windowService, objectProvider);
        }
    }
}
