using System.Windows.Forms;

namespace Calsaria.Quantify.WinUI.Presentations.Wizard
{
    /// <summary>
    /// Defines the <see cref="DrawingViewPanel" />
    /// </summary>
    public partial class DrawingViewPanel : UserControl
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="DrawingViewPanel"/> class.
        /// </summary>
        public DrawingViewPanel()
        {
            // The designer only creates the components container and sets font auto-scaling.
            InitializeComponent();
        }
    }
}
