/*
 * A wizard step page whose caption comes from localized strings and which leaves initialization,
 * showing and hiding to BaseModule. When shown, it raises the previous and next button panels
 * above other controls, and a document action opens the drawing board's filter dialog.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Docking2010.Views.WindowsUI;
using Calsaria.Quantify.Framework;
using Calsaria.Quantify.WinUI.Presentations.Forms;

using System.Drawing;
using System.Windows.Forms;

namespace Calsaria.Quantify.WinUI.Presentations.Wizard
{
    /// <summary>
    /// 调整界面。如果用图像采集的图像，则需要对图像进行调整，满足后续计量的需求。
    /// </summary>
    public class AdjustModule : BaseModule
    {
        private System.ComponentModel.IContainer components;

        public override string ModuleCaption
        {
            get { return Calsaria.Quantify.WinUI.Properties.LanguageStrings.WizardAdjust; }
        }

        private void FilterAction(Document document)
        {
            DrawingBoard.EnableFilterDialog();
        }

        public AdjustModule()
        {
            InitializeComponent();
        }

        internal override void HideModule()
        {
            base.HideModule();
        }

        internal override void InitModule(IDXMenuManager manager, IDrawingBoard drawingBoard, DrawingViewPanel drawingPanel, WindowsUIView windowsUIView, ProcessWizard processWizard)
        {
            base.InitModule(manager, drawingBoard, drawingPanel, windowsUIView, processWizard);
        }

        internal override void ShowModule(object item)
        {
            base.ShowModule(item);

            // This runs after base.ShowModule so that the navigation button panels end up above
            // any controls the base class shows.
            this.prevButtonPanel.BringToFront();
            this.nextButtonPanel.BringToFront();
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this null check keeps disposal from
            // failing.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the back colour and font-based scaling are set, then resumed
        /// without forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Appearance.BackColor = Color.FromArgb(238, 238, 238);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "AdjustModule";
            this.ResumeLayout(false);
        }
    }
}
