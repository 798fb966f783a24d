using Microsoft.VisualBasic.ApplicationServices;
using Calsaria.Quantify.WinUI.Presentations.Forms;

namespace Calsaria.Quantify.WinUI.Application
{
    /// <summary>
    /// Runs the program as one instance whose main form is the main window. A second start of the
    /// program hands its command line (the files Explorer opens with it) to the running window and
    /// ends.
    /// </summary>
    public class SingleInstanceController : WindowsFormsApplicationBase
    {
        public SingleInstanceController()
        {
            IsSingleInstance = true;
            StartupNextInstance += SingleInstanceController_StartupNextInstance;
        }

        protected override void OnCreateMainForm()
        {
            MainForm = new ZenvoDexWindow(CommandLineArgs);
        }

        private void SingleInstanceController_StartupNextInstance(object sender, StartupNextInstanceEventArgs e)
        {
            e.BringToForeground = true;
            ((ZenvoDexWindow)MainForm).OpenFiles(e.CommandLine);
        }
    }
}
