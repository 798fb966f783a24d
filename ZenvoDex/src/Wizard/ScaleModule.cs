/*
 * Provides the scale step of the wizard as a BaseModule that also implements
 * ISupportDocumentActions. Initialization and hiding pass straight to the base class, and the
 * caption comes from localized strings. Showing the module raises the previous and next button
 * panels above other controls after the base show step.
 */
using Calsaria.Quantify.Framework;
using Calsaria.Quantify.WinUI.Presentations.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Docking2010.Views.WindowsUI;
using DevExpress.XtraEditors;

namespace Calsaria.Quantify.WinUI.Presentations.Wizard
{
    /// <summary>
    /// Defines the <see cref="ScaleModule" />
    /// </summary>
    public partial class ScaleModule : BaseModule, ISupportDocumentActions
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ScaleModule"/> class.
        /// </summary>
        public ScaleModule()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ModuleCaption Title
        /// </summary>
        public override string ModuleCaption
        {
            get
            {
                // Localized text, so the caption follows the resource language.
                return Properties.LanguageStrings.WizardScale;
            }
        }

        /// <summary>
        /// support DocumentAction
        /// </summary>
        /// <param name="args">The args<see cref="IDocumentActionsArgs"/></param>
        public void OnQueryDocumentActions(IDocumentActionsArgs args)
        {

        }

        ///<inheritdoc/>
        internal override void HideModule()
        {
            base.HideModule();
        }

        ///<inheritdoc/>
        internal override void InitModule(IDXMenuManager manager, IDrawingBoard drawingBoard, DrawingViewPanel drawingPanel, WindowsUIView windowsUIView, ProcessWizard processWizard)
        {
            base.InitModule(manager, drawingBoard, drawingPanel, windowsUIView, processWizard);
        }

        ///<inheritdoc/>
        internal override void ShowModule(object item)
        {
            base.ShowModule(item);

            // The panels are raised only after base.ShowModule, so whatever the base puts on
            // screen cannot cover the navigation panels; next is raised last and ends frontmost.
            this.prevButtonPanel.BringToFront();
            this.nextButtonPanel.BringToFront();
        }
    }
}
