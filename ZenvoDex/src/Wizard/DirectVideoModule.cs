/*
 * Captures a still image from a camera or from a recorded clip and passes it on as the image to
 * import. On construction it builds the viewer in Panel2 of splitContainer1 and lists the camera
 * inputs and video formats, and selecting either one restarts the live preview. Recording writes
 * the camera stream to fragment.avi, and stopping reopens that file for playback. During playback
 * hScrollBar1 maps positions on a 0–1000 scale and timer1 keeps the bar in step. Next saves the
 * viewer's current frame to screen.tif, imports it, and opens the measure or adjust page depending
 * on the calibration settings. Previous closes this wizard and shows a new one for the same main
 * window.
 */
using DevExpress.XtraEditors.Controls;
using RenviTra.IEvolution;
using Calsaria.Quantify.Framework;
using Calsaria.Quantify.WinUI.Commands;
using Calsaria.Quantify.WinUI.Properties;
using Quantify.Common.Enums;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Calsaria.Quantify.WinUI.Presentations.Wizard
{
    public class DirectVideoModule : BaseModule
    {
        /// <summary>
        /// Set to true by RecVideo and to false by StopVideoRec.
        /// </summary>
        private bool IsRecordStarted = false;
        public override string ModuleCaption => LanguageStrings.ImportFromVideo;
        public SplitContainer splitContainer1;
        private IContainer components;
        private Timer timer1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.HScrollBar hScrollBar1;
        private Label label1;
        private ComboBox cameraComboBox;
        private Label label2;
        private ComboBox formatComboBox;

        /// <summary>
        /// Each instance reuses these two paths under the working directory at construction time:
        /// one for the grabbed frame and one for the recorded clip.
        /// </summary>
        private string videoScreenFileName = System.IO.Path.Combine(Environment.CurrentDirectory, "screen.tif");
        private string videoFileName = System.IO.Path.Combine(Environment.CurrentDirectory, "fragment.avi");

        public DirectVideoModule()
        {
            InitializeComponent();

            this.InitializeViewer();

            // With no device, a message is shown and the control hides itself, but construction
            // continues. The camera loop then runs zero times, and the format list is still
            // filled.
            var count = this.Viewer.DirectShow.GetVideoInputsCount;
            if (count == 0)
            {
                MessageBox.Show("No video recording device is connected or available", "OK");
                this.Hide(); 
            }

            // Adding items starts nothing. Setting SelectedIndex to 0 below raises
            // SelectedIndexChanged, which calls StartShowVideo with the first camera.
            for (int i = 0; i < count; i++)
            {
                var item = this.Viewer.DirectShow.GetVideoInputs(i);
                this.cameraComboBox.Items.Add(item);
            }
            if (count > 0)
            {
                this.cameraComboBox.SelectedIndex = 0;
            }


            // Formats are read once, here. Choosing another camera does not refresh this list.
            // Each entry reads as "name (WxH)", and its index is later passed back to
            // GetVideoFormats. Selecting the first entry runs StartShowVideo a second time.
            var formatCount = this.Viewer.DirectShow.GetVideoFormatsCount();
            for (int i = 0; i < formatCount; i++)
            {
                var format = this.Viewer.DirectShow.GetVideoFormats(i);
                this.formatComboBox.Items.Add(string.Format("{0} ({1}x{2})", format.format, format.maxWidth, format.maxHeight));
            }
            if (formatCount > 0)
            {
                this.formatComboBox.SelectedIndex = 0;
            }

        }


        /// <summary>
        /// Replaces whatever is in Panel2 with a fresh viewer, and disposes the one it replaces.
        /// Viewer reads Controls[0], so Panel2 must hold only this viewer.
        /// </summary>
        private void InitializeViewer()
        {
            // On the first call Panel2 is empty, so there is no old viewer to dispose.
            if (this.splitContainer1.Panel2.Controls.Count > 0)
                this.Viewer.Dispose();
            this.splitContainer1.Panel2.Controls.Clear();

            var viewer = new IEViewer();
            viewer.Dock = DockStyle.Fill;
            viewer.Size = this.splitContainer1.Panel2.Size;
            viewer.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)
             | AnchorStyles.Left)
             | AnchorStyles.Right;
            // Dock is assigned again because setting Anchor in WinForms resets Dock to None.
            viewer.Dock = DockStyle.Fill;
            this.splitContainer1.Panel2.Controls.Add(viewer);

            // The new viewer is added on top, so the navigation panels are brought forward again
            // to stay clickable.
            this.prevButtonPanel.BringToFront();
            this.nextButtonPanel.BringToFront();

            // Removing each handler before adding it keeps exactly one subscription per handler,
            // however often the viewer is rebuilt.
            this.prevButtonPanel.Click -= prevButtonPanel_Click;
            this.nextButtonPanel.Click -= nextButtonPanel_Click;
            this.prevButtonPanel.Click += prevButtonPanel_Click;
            this.nextButtonPanel.Click += nextButtonPanel_Click;
        }

        private void prevButtonPanel_Click(object sender, EventArgs e)
        {
            // The replacement wizard is created before this one closes, and it reuses the same
            // main window.
            var dlg = new Forms.ProcessWizard(this.ProcessWizard.MainWindow);
            this.ProcessWizard.Close();
            dlg.Show();
        }


        internal override void HideModule()
        {
            base.HideModule();
        }

        internal override void InitModule(DevExpress.Utils.Menu.IDXMenuManager manager, IDrawingBoard drawingBoard, DrawingViewPanel drawingPanel, DevExpress.XtraBars.Docking2010.Views.WindowsUI.WindowsUIView windowsUIView, Forms.ProcessWizard processWizard)
        {
            base.InitModule(manager, drawingBoard, drawingPanel, windowsUIView, processWizard);
        }

        internal override void ShowModule(object item)
        {
            base.ShowModule(item);
            this.prevButtonPanel.BringToFront();
            this.nextButtonPanel.BringToFront();
        }

        private void nextButtonPanel_Click(object sender, EventArgs e)
        {
            // The frame now shown in the viewer is written to screen.tif, which becomes the
            // wizard's selected file for the import command.
            this.DrawingBoard.SaveImageAndFigures(this.videoScreenFileName, this.Viewer);
            this.ProcessWizard.SelectedFile = this.videoScreenFileName;

            this.prevButtonPanel.BringToFront();
            this.nextButtonPanel.BringToFront();

            // When the import returns false, the page stays as it is.
            if (!CommandHelper.ImportImageCommand(this.DrawingBoard, null, ProcessWizard, FileType.unknown))
            {
                return;
            }
            // Fixed calibration applies only when auto calibration is off, fixed calibration is
            // on, and the project has a fixed ruler. In that case the image is calibrated and
            // measuring opens directly, and every other case goes to the adjust page.
            if (!this.ProcessWizard.MainWindow.AutoCalibrationBarCheckItem.Checked && this.ProcessWizard.MainWindow.FixedCalibrationBarCheckItem.Checked)
            {
                var calibrationRuler = this.ProcessWizard.MainWindow.ProjectExplorer.GetFixedCalibrationRuler();
                if (calibrationRuler != null)
                {
                    this.DrawingBoard.CreateCalibration(calibrationRuler);
                    this.DocumentView.ActivateDocument(this.ProcessWizard.MeasureControl);
                    return;
                }
            }

            this.DocumentView.ActivateDocument(this.ProcessWizard.AdjustControl);

        }

        public IEViewer Viewer
        {
            get
            {
                // The cast relies on InitializeViewer having placed the viewer as the only control
                // in Panel2. Any other first control there makes it throw.
                return (IEViewer)(this.splitContainer1.Panel2.Controls[0]);
            }
        }

        #region HScrollBar

        private void Viewer_DShowNewFrame(object sender, EventArgs e)
        {
            // Each new frame is fetched through the sample grabber, which callers enable before
            // connecting, and then the viewer's image is refreshed.
            this.Viewer.DirectShow.GetSample();

            this.Viewer.UpdateImage();
        }

        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            // The new bar value on the 0–1000 scale becomes a fraction of the clip's duration.
            this.SetVideoPositionCommon(e.NewValue);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // A value of -1 means the clip has reached its end, so the timer turns itself off.
            // Otherwise the bar follows the clip position.
            var position = this.GetVideoPosition();
            if (position == -1)
            {
                this.timer1.Enabled = false;
                return;
            }
            this.SetScrollBars(position);
        }

        #endregion

        #region DirectVideoButton
        public void EnableDirectVideoButton(DevExpress.XtraEditors.SimpleButton button, bool enable)
        {
            // Buttons are matched by Name, so a renamed button falls to the default case and its
            // image no longer changes.
            switch (button.Name)
            {
                case "playDirectVideoButton":
                    button.BackgroundImage = enable ? Resources.Play : Resources.PlayDisabled;
                    break;
                case "stopDirectVideoButton":
                    button.BackgroundImage = enable ? Resources.Stop : Resources.StopDisabled;
                    break;
                case "backDirectVideoButton":
                    button.BackgroundImage = enable ? Resources.Back : Resources.BackDisabled;
                    break;
                case "recDirectVideoButton":
                    button.BackgroundImage = enable ? Resources.Rec : Resources.RecDisabled;
                    break;
                case "forwardDirectVideoButton":
                    button.BackgroundImage = enable ? Resources.Forward : Resources.ForwardDisabled;
                    break;
                default:
                    break;
            }
        }

        public void PlayVideoCommon()
        {
            // A clip sitting at its end is rewound to the start before it plays.
            int pos = GetVideoPosition();
            if (pos == -1)
            {
                this.SetVideoPositionCommon(0);
            }

            this.timer1.Enabled = true;
            PlayVideo();
        }

        public void RecVideo()
        {
            // The bar is reset because the new recording replaces the clip it was tracking.
            this.hScrollBar1.Value = 0;
            StartVideoRecord();
            this.IsRecordStarted = true;
        }

        public void StopVideoRec()
        {
            // After the capture stops, the viewer is rebuilt with the recorded file as input.
            // Calling Run and then Stop leaves that clip connected but not playing.
            StopVideoRecord();

            this.IsRecordStarted = false;
            if (Viewer.DirectShow.Connected)
            {
                Viewer.DirectShow.Disconnect();
            }

            this.InitializeViewer();

            Viewer.DirectShow.EnableSampleGrabber = true;
            Viewer.DShowNewFrame += Viewer_DShowNewFrame;

            Viewer.VideoCaptureShowVideo = false;
            Viewer.DirectShow.FileInput = this.videoFileName;

            if (!Viewer.DirectShow.Connected)
            {
                Viewer.DirectShow.Connect();
            }
            Viewer.DirectShow.Run();
            Viewer.DirectShow.Stop();
        }

        public void StopVideoPlay()
        {
            this.timer1.Enabled = false;
            PauseVideo();
        }

        public void BackVideo()
        {
            this.timer1.Enabled = false;
            PauseVideo();
            // A step of 10 on the 0–1000 scale is 1% of the clip's duration; it stops at the start.
            this.SetVideoPositionCommon(Math.Max(this.hScrollBar1.Minimum, this.hScrollBar1.Value - 10));
            // SetVideoPositionCommon does not change hScrollBar1.Value, so the same clamped step
            // is computed again for the bar. For example, value 5 moves both the clip and the bar
            // to 0.
            this.SetScrollBars(Math.Max(this.hScrollBar1.Minimum, this.hScrollBar1.Value - 10));
        }


        public void ForwardVideo()
        {
            this.timer1.Enabled = false;
            PauseVideo();
            // The step stops at the end of the scroll bar.
            this.SetVideoPositionCommon(Math.Min(this.hScrollBar1.Maximum, this.hScrollBar1.Value + 10));
            // For example, value 995 moves both the clip and the bar to 1000.
            this.SetScrollBars(Math.Min(this.hScrollBar1.Maximum, this.hScrollBar1.Value + 10));
        }

        /// <summary>
        /// This is the single seek entry for the bar, the step buttons, and the rewind in
        /// PlayVideoCommon.
        /// </summary>
        public void SetVideoPositionCommon(int position)
        {
            SetVideoPosition(position);
        }

        /// <summary>
        /// Starts a live preview in the following order: any open graph is disconnected, the file
        /// input is cleared, and the selected camera is set as input before connecting. Fit(true)
        /// then fits the running picture to the viewer.
        /// </summary>
        public void StartShowVideo()
        {
            if (Viewer.DirectShow.Connected)
            {
                Viewer.DirectShow.Disconnect();
            }

            Viewer.DShowNewFrame += Viewer_DShowNewFrame;

            Viewer.VideoCaptureShowVideo = false;
            Viewer.DirectShow.FileInput = string.Empty;
            Viewer.DirectShow.SetVideoInput(this.cameraComboBox.SelectedIndex, 0, 0, 0, "", 0);

            // The selected index refers to the same format list that the constructor read.
            if (this.formatComboBox.SelectedIndex != -1)
            {
                var format = Viewer.DirectShow.GetVideoFormats(this.formatComboBox.SelectedIndex);
                Viewer.DirectShow.SetCurrentVideoFormat(format.maxWidth, format.maxHeight, format.format);
            }

            Viewer.DirectShow.EnableSampleGrabber = true;
            if (!Viewer.DirectShow.Connected)
            {
                Viewer.DirectShow.Connect();
            }
            Viewer.DirectShow.Run();
            Viewer.Fit(true);
        }


        #endregion

        public void playDirectVideoButton_Click(object sender, EventArgs e)
        {
            PlayVideoCommon();
        }

        public void SetScrollBars(int value)
        {
            this.hScrollBar1.Value = value;
        }
        public void stopDirectVideoButton_Click(object sender, EventArgs e)
        {
        }

        public void recDirectVideoButton_Click(object sender, EventArgs e)
        {
            RecVideo();
        }

        public void forwardDirectVideoButton_Click(object sender, EventArgs e)
        {
            ForwardVideo();
        }

        public void backDirectVideoButton_Click(object sender, EventArgs e)
        {
            BackVideo();
        }

        public void StartVideoRecord()
        {
            // The preview is started first. It is then disconnected and reconnected with
            // FileOutput set to the clip path, so the running graph writes to fragment.avi.
            StartShowVideo();

            if (Viewer.DirectShow.Connected)
            {
                Viewer.DirectShow.Disconnect();
            }

            Viewer.DShowNewFrame += Viewer_DShowNewFrame;

            Viewer.VideoCaptureShowVideo = false;
            Viewer.DirectShow.FileInput = string.Empty;
            Viewer.DirectShow.FileOutput = this.videoFileName;

            Viewer.DirectShow.EnableSampleGrabber = true;
            if (!Viewer.DirectShow.Connected)
            {
                Viewer.DirectShow.Connect();
            }
            Viewer.DirectShow.Run();
        }

        public void StopVideoRecord()
        {
            // When nothing is connected, this does nothing.
            if (Viewer.DirectShow.Connected)
            {
                Viewer.DirectShow.Stop();
                Viewer.DirectShow.Disconnect();
            }
        }

        /// <summary>
        /// Opens the recorded clip as file input with rendering off and the viewer's own video
        /// display on. Unlike PlayVideo, it never calls Run.
        /// </summary>
        public void OpenVideo()
        {

            if (Viewer.DirectShow.Connected)
            {
                Viewer.DirectShow.Stop();
                Viewer.DirectShow.Disconnect();
            }

            Viewer.DirectShow.VideoInputSource = 0;
            Viewer.DirectShow.RenderVideo = false;
            Viewer.Update();
            Viewer.DirectShow.FileOutput = string.Empty;
            Viewer.DirectShow.FileInput = this.videoFileName;
            Viewer.VideoCaptureShowVideo = true;

            if (!Viewer.DirectShow.Connected)
            {
                Viewer.DirectShow.Connect();
            }
        }
        public void SetVideoPosition(int position)
        {
            // Maps a 0–1000 bar value to a clip position. For a duration D, value 250 becomes
            // D/1000×250, a quarter of the way in.
            Viewer.DirectShow.Position = Viewer.DirectShow.Duration / 1000 * position;
        }

        public int GetVideoPosition()
        {
            // The end-of-clip case is checked first and reported as -1, so a clip with duration 0
            // and position 0 also gives -1. A zero duration otherwise returns 0. For example,
            // position 30 of duration 120 gives 30×1000/120 = 250.
            if (Viewer.DirectShow.Duration == Viewer.DirectShow.Position)
            {
                return -1;
            }
            if (Viewer.DirectShow.Duration == 0)
            {
                return (int)Viewer.DirectShow.Duration;
            }
            return (int)(Viewer.DirectShow.Position * 1000 / Viewer.DirectShow.Duration);

        }
        public void PauseVideo()
        {
            Viewer.DirectShow.Pause();
        }
        /// <summary>
        /// Playback always rebuilds the viewer and reopens the clip file, at the position the clip
        /// had before.
        /// </summary>
        public void PlayVideo()
        {
            // The position is read before the old graph is disconnected and the viewer replaced.
            var position = Viewer.DirectShow.Position;
            if (Viewer.DirectShow.Connected)
            {
                Viewer.DirectShow.Stop();
                Viewer.DirectShow.Disconnect();
            }

            this.InitializeViewer();
            if (Viewer.DirectShow.Connected)
            {
                Viewer.DirectShow.Disconnect();
            }

            Viewer.DirectShow.EnableSampleGrabber = true;
            Viewer.DShowNewFrame += Viewer_DShowNewFrame;

            Viewer.VideoCaptureShowVideo = false;
            Viewer.DirectShow.FileInput = this.videoFileName;

            if (!Viewer.DirectShow.Connected)
            {
                Viewer.DirectShow.Connect();
            }
            // The position is set after Connect and before Run, so playback starts from the saved
            // point.
            Viewer.DirectShow.Position = position;
            Viewer.DirectShow.Run();
        }
        private void simpleButton1_Click(object sender, EventArgs e)
        {
        }

        private void cameraComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 means no camera is selected, and no preview is started then.
            if (this.cameraComboBox.SelectedIndex != -1)
            {
                this.StartShowVideo();
            }
        }

        private void formatComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (formatComboBox.SelectedIndex != -1)
            {
                this.StartShowVideo();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container owns timer1, so disposing it also disposes the timer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.hScrollBar1 = new DevExpress.XtraEditors.HScrollBar();
            this.label2 = new System.Windows.Forms.Label();
            this.formatComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cameraComboBox = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            this.SuspendLayout();
            this.prevButtonPanel.AppearanceButton.Normal.BackColor = System.Drawing.Color.Transparent;
            this.prevButtonPanel.AppearanceButton.Normal.BackColor2 = System.Drawing.Color.Transparent;
            this.prevButtonPanel.AppearanceButton.Normal.BorderColor = System.Drawing.Color.Transparent;
            this.prevButtonPanel.AppearanceButton.Normal.ForeColor = System.Drawing.Color.Black;
            this.prevButtonPanel.AppearanceButton.Normal.Options.UseBackColor = true;
            this.prevButtonPanel.AppearanceButton.Normal.Options.UseBorderColor = true;
            this.prevButtonPanel.AppearanceButton.Normal.Options.UseForeColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel2MinSize = 100;
            this.splitContainer1.Size = new System.Drawing.Size(1277, 678);
            this.splitContainer1.SplitterDistance = 25;
            this.splitContainer1.TabIndex = 2;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.AlwaysScrollActiveControlIntoView = false;
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitContainerControl1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Appearance.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.splitContainerControl1.Panel1.Appearance.Options.UseBackColor = true;
            this.splitContainerControl1.Panel1.Controls.Add(this.hScrollBar1);
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.label2);
            this.splitContainerControl1.Panel2.Controls.Add(this.formatComboBox);
            this.splitContainerControl1.Panel2.Controls.Add(this.label1);
            this.splitContainerControl1.Panel2.Controls.Add(this.cameraComboBox);
            this.splitContainerControl1.Panel2.MinSize = 200;
            this.splitContainerControl1.Size = new System.Drawing.Size(1277, 22);
            this.splitContainerControl1.SplitterPosition = 771;
            this.splitContainerControl1.TabIndex = 3;
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hScrollBar1.Location = new System.Drawing.Point(0, 0);
            this.hScrollBar1.LookAndFeel.SkinMaskColor = System.Drawing.Color.Transparent;
            this.hScrollBar1.LookAndFeel.SkinMaskColor2 = System.Drawing.Color.Transparent;
            this.hScrollBar1.Maximum = 1000;
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(771, 22);
            this.hScrollBar1.TabIndex = 0;
            this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(251, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Format:";
            // 
            // formatComboBox
            // 
            this.formatComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.formatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.formatComboBox.FormattingEnabled = true;
            this.formatComboBox.Location = new System.Drawing.Point(305, 0);
            this.formatComboBox.Name = "formatComboBox";
            this.formatComboBox.Size = new System.Drawing.Size(193, 21);
            this.formatComboBox.TabIndex = 2;
            this.formatComboBox.SelectedIndexChanged += new System.EventHandler(this.formatComboBox_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Camera:";
            // 
            // cameraComboBox
            // 
            this.cameraComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cameraComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cameraComboBox.FormattingEnabled = true;
            this.cameraComboBox.Location = new System.Drawing.Point(54, 0);
            this.cameraComboBox.Name = "cameraComboBox";
            this.cameraComboBox.Size = new System.Drawing.Size(193, 21);
            this.cameraComboBox.TabIndex = 0;
            this.cameraComboBox.SelectedIndexChanged += new System.EventHandler(this.cameraComboBox_SelectedIndexChanged);
            // 
            // DirectVideoModule
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.splitContainer1);
            this.Name = "DirectVideoModule";
            this.Controls.SetChildIndex(this.prevButtonPanel, 0);
            this.Controls.SetChildIndex(this.nextButtonPanel, 0);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.Controls.SetChildIndex(this.splitContainerControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

}
