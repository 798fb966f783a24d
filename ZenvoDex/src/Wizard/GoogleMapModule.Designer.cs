using DevExpress.Utils;
using DevExpress.XtraEditors;
using Calsaria.Quantify.WinUI.Presentations.PresentationHelpers;
using Calsaria.Quantify.WinUI.Properties;
using CefSharp.WinForms;
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Calsaria.Quantify.WinUI.Presentations.Wizard
{
	public class GoogleMapModule : BaseModule
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraBars.BarEditItem UnitBarEditItem;
		
		public override string ModuleCaption
		{
			get
			{
				return LanguageStrings.ImportFromMap;
			}
		}
		
		public ChromiumWebBrowser chromeBrowser;
        public int ZoomVariable;
        public decimal LatValue;
        public bool StreetviewOpened;
        public int Tilt;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem4;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;

		public GoogleMapModule()
		{
			InitializeComponent();
			InitializeChromium();
		}
		
		public void InitializeChromium()
		{
            try
            {
              
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                CefSharp.WinForms.CefSettings settings = new CefSharp.WinForms.CefSettings();
                // Initialize cef with the provided settings
                settings.MultiThreadedMessageLoop = true;
                if (!CefSharp.Cef.IsInitialized)
                {
                    CefSharp.Cef.Initialize(settings);
                }
                // Create a browser component
                var directoryPath = new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName;
                chromeBrowser = new CefSharp.WinForms.ChromiumWebBrowser("file:///" + directoryPath.Replace("\\", "/").Replace(" ", "%20") + "/GoogleMapsApi.html");
                // Add it to the form and fill it to the form window.
                this.Controls.Add(chromeBrowser);
                chromeBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
                this.Cursor = System.Windows.Forms.Cursors.Default;

                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError("Could not navigate to GoogleMapsApi.html", ex);
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
		
		internal override void HideModule()
		{
			base.HideModule();
		}
		
		internal override void InitModule(DevExpress.Utils.Menu.IDXMenuManager manager, Calsaria.Quantify.Framework.IDrawingBoard drawingBoard, DrawingViewPanel drawingPanel, DevExpress.XtraBars.Docking2010.Views.WindowsUI.WindowsUIView windowsUIView, Calsaria.Quantify.WinUI.Presentations.Forms.ProcessWizard processWizard)
		{
			base.InitModule(manager, drawingBoard, drawingPanel, windowsUIView, processWizard);
            WizardButtons.GetButtonByTag(ProcessWizard.stepsGroup.Buttons, "Reset").Properties.Enabled = true;
            WizardButtons.GetButtonByTag(ProcessWizard.stepsGroup.Buttons, "ShowMapControls").Properties.Enabled = true;
            WizardButtons.GetButtonByTag(ProcessWizard.stepsGroup.Buttons, "ShowSearchBox").Properties.Enabled = true;
            WizardButtons.GetButtonByTag(ProcessWizard.stepsGroup.Buttons, "ShowMapScale").Properties.Enabled = false;
            WizardButtons.GetButtonByTag(ProcessWizard.stepsGroup.Buttons, "MapAutocalibrate").Properties.Enabled = true;

        }
		
		internal override void ShowModule(object item)
		{
			base.ShowModule(item);
            nextButtonPanel.Enabled = true;
            nextButtonPanel.Visible = true;
            prevButtonPanel.BringToFront();
            nextButtonPanel.BringToFront();

        }

        public void Reset()
        {
            CleanUp();

        }

        public void Snapshot()
        {
            SaveMap();
            SetZoomLevel();
            SetLatValue();
            SetStreetviewOpened();
            SetTilt();
        }
        public bool AutomaticCalibration
        {
            get
            {         
                return WizardButtons.GetButtonByTag(ProcessWizard.stepsGroup.Buttons, "MapAutocalibrate").Properties.Checked;
            }
        }

        private void SetZoomLevel()
        {
            CefSharp.JavascriptResponse response = GetZoomLevel();
            if (response != null && response.Result != null)
            {
                ZoomVariable = Convert.ToInt32(response.Result.ToString());
            }
        }

        private void SetLatValue()
        {
            CefSharp.JavascriptResponse response = GetLatValue();
            if (response != null && response.Result != null)
            {
                LatValue = Convert.ToDecimal(response.Result.ToString());
            }

        }

        private void SetStreetviewOpened()
        {
            CefSharp.JavascriptResponse response = GetStreetviewOpened();
            if (response != null)
            {
                if(response.Result == null)
                {
                    StreetviewOpened = false;
                }
                else
                {
                    StreetviewOpened = Convert.ToBoolean(response.Result.ToString());
                }             
            }

        }
        private void SetTilt()
        {
            CefSharp.JavascriptResponse response = GetTilt();
            if (response != null && response.Result != null)
            {
                Tilt = Convert.ToInt32(response.Result.ToString());
            }

           
        }

        private void CleanUp()
        {
            ShowModule(null);
        }

        private CefSharp.JavascriptResponse GetZoomLevel()
        {
            System.Threading.Tasks.Task<CefSharp.JavascriptResponse> task =
                 chromeBrowser.EvaluateScriptAsync("GetCurrentZoomLevel()");
            return task.Result;

            
        }

        private CefSharp.JavascriptResponse GetLatValue()
        {
            System.Threading.Tasks.Task<CefSharp.JavascriptResponse> task =
                 chromeBrowser.EvaluateScriptAsync("GetCurrentLatValue()");
            return task.Result;

        }

        private CefSharp.JavascriptResponse GetStreetviewOpened()
        {
            System.Threading.Tasks.Task<CefSharp.JavascriptResponse> task =
                 chromeBrowser.EvaluateScriptAsync("GetStreetviewOpened()");
            return task.Result;
           
        }

        private CefSharp.JavascriptResponse GetTilt()
        {
            System.Threading.Tasks.Task<CefSharp.JavascriptResponse> task =
                 chromeBrowser.EvaluateScriptAsync("GetTilt()");
            return task.Result;
        }

        private void SaveMap()
        {
            int width = this.chromeBrowser.ClientRectangle.Width;
            int height = this.chromeBrowser.ClientRectangle.Height;
            using (Bitmap bmp = new Bitmap(width, height))
            {
                using (Graphics gf = Graphics.FromImage(bmp))
                {
                    Point sourcePoint = new Point(0, 0);
                    Point sourceScreenPoint = chromeBrowser.PointToScreen(sourcePoint);
                    Point destinationPoint = new Point(0, 0);
                    Size blockRegionSize = chromeBrowser.Size;
                    gf.CopyFromScreen(sourceScreenPoint, destinationPoint, blockRegionSize);
                }

                string folder = Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ZenvoDexApp");
                Directory.CreateDirectory(folder);
                bmp.Save(Path.Combine(folder, "map.png"));
            }
            
        }

        public void HideControls()
        {
            chromeBrowser.EvaluateScriptAsync("map.setOptions({ panControl: false });map.setOptions({ zoomControl: false }); map.setOptions({ mapTypeControl: false }); map.setOptions({ streetViewControl: false });map.setOptions({ overviewMapControl: false });");
        }


        public void ShowControls()
        {
            chromeBrowser.EvaluateScriptAsync("map.setOptions({ panControl: true });map.setOptions({ zoomControl: true }); map.setOptions({ mapTypeControl: true }); map.setOptions({ streetViewControl: true });map.setOptions({ overviewMapControl: true });");
        }

        public void HideScale()
        {
            chromeBrowser.EvaluateScriptAsync("map.setOptions({ scaleControl: false })");
        }

        public void ShowScale()
        {
            chromeBrowser.EvaluateScriptAsync("map.setOptions({ scaleControl: true })");
        }

        public void HideSearchBox()
        {
            chromeBrowser.EvaluateScriptAsync("document.getElementById('panel').style.display = 'none';");
        }
        public void ShowSearchBox()
        {
            chromeBrowser.EvaluateScriptAsync("document.getElementById('panel').style.display = 'block';");
        }

        public void SetAutocalibrated(bool isEnabled)
        {

            WizardButtons.GetButtonByTag(ProcessWizard.stepsGroup.Buttons, "ShowMapScale").Properties.Enabled = !isEnabled;

            if (isEnabled)
            {
                WizardButtons.GetButtonByTag(ProcessWizard.stepsGroup.Buttons, "ShowMapScale").Properties.Checked = false;
                WizardButtons.GetButtonByTag(ProcessWizard.stepsGroup.Buttons, "ShowMapScale").Properties.Enabled = false;
            }
            else
            {
                WizardButtons.GetButtonByTag(ProcessWizard.stepsGroup.Buttons, "ShowMapScale").Properties.Checked = true;
                WizardButtons.GetButtonByTag(ProcessWizard.stepsGroup.Buttons, "ShowMapScale").Properties.Enabled = true;
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.UnitBarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.barLargeButtonItem4 = new DevExpress.XtraBars.BarLargeButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // prevButtonPanel
            // 
            this.prevButtonPanel.AppearanceButton.Normal.BackColor = System.Drawing.Color.Transparent;
            this.prevButtonPanel.AppearanceButton.Normal.BackColor2 = System.Drawing.Color.Transparent;
            this.prevButtonPanel.AppearanceButton.Normal.BorderColor = System.Drawing.Color.Transparent;
            this.prevButtonPanel.AppearanceButton.Normal.ForeColor = System.Drawing.Color.Black;
            this.prevButtonPanel.AppearanceButton.Normal.Options.UseBackColor = true;
            this.prevButtonPanel.AppearanceButton.Normal.Options.UseBorderColor = true;
            this.prevButtonPanel.AppearanceButton.Normal.Options.UseForeColor = true;
            // 
            // nextButtonPanel
            // 
            this.nextButtonPanel.Size = new System.Drawing.Size(74, 77);
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // UnitBarEditItem
            // 
            this.UnitBarEditItem.Caption = "Units";
            this.UnitBarEditItem.Edit = this.repositoryItemComboBox1;
            this.UnitBarEditItem.Id = 11;
            this.UnitBarEditItem.Name = "UnitBarEditItem";
            // 
            // barLargeButtonItem4
            // 
            this.barLargeButtonItem4.Caption = "Snapshot";
            this.barLargeButtonItem4.Id = 20;
            this.barLargeButtonItem4.Name = "barLargeButtonItem4";
            // 
            // GoogleMapModule
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "GoogleMapModule";
            this.Controls.SetChildIndex(this.prevButtonPanel, 0);
            this.Controls.SetChildIndex(this.nextButtonPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region IDisposable Members

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        }
    }
