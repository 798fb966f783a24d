/*
 * Drives the process wizard end to end inside a running program and returns what the main window
 * or the wizard ended up with. Each test opens the main window, builds a WizardRun from step
 * lambdas and calls Run, which starts two WinForms timers and clicks the Wizard button; the steps
 * run from those timers while that click has not returned. The step timer runs the queued steps
 * one per tick, and a step that is not ready yet calls WaitFor and is tried again on a later tick.
 * The dialog timer hands a newly opened form to the Dialog action the running step set just before
 * opening it. Non-public fields, properties and OnMouse methods are reached by reflection, so
 * renaming those members breaks these tests at run time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Calsaria.Quantify.Framework;
using Calsaria.Quantify.WinUI.Presentations.Forms;
using Calsaria.Quantify.WinUI.Presentations.Wizard;
using DevExpress.XtraBars.Docking2010;
using RenviTra.IEvolution;
using ZenvoDex.Tests.Common;
using ZenvoDex.Tests.Main;
using Xunit;

namespace ZenvoDex.Tests.Wizard
{
    /// <summary>
    /// The wizard opened from the main window's Wizard item, behind the licence check, driven as a
    /// user drives it: tiles, toolbar buttons, the arrows, the mouse on the board and the dialogs.
    /// </summary>
    public class WizardTests
    {
        /// <summary>
        /// Public and non-public instance members; Field adds DeclaredOnly on each step of its
        /// walk.
        /// </summary>
        private const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        private static object Field(object owner, string name)
        {
            // A private field declared on a base class is not found through the derived type, so
            // each type up the chain is searched on its own; if none has the field, the runtime
            // type's name goes into the MissingFieldException.
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, Members | BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    return field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        internal static void Click(object item)
        {
            // Works for any object with a PerformClick method, public or not, such as buttons,
            // tile items and button-panel buttons; if no such method exists, GetMethod returns
            // null and Invoke throws NullReferenceException.
            item.GetType().GetMethod("PerformClick", Members).Invoke(item, null);
        }

        private static IDrawingBoard Board(ProcessWizard wizard)
        {
            return (IDrawingBoard)typeof(ProcessWizard).GetProperty("DrawingBoard", Members).GetValue(wizard);
        }

        private static string ImageSize(IDrawingBoard board)
        {
            // The exported bytes, image plus figures, are decoded into a Bitmap only to report its
            // pixel size, as in "{Width=100, Height=200}".
            using (Bitmap image = new Bitmap(new MemoryStream(board.ExportImageAndFigures().imageData)))
            {
                return image.Size.ToString();
            }
        }

        private static string Calibration(IDrawingBoard board)
        {
            // Gives, for example, "True 20 mm"; any unit other than millimetres is shown by its
            // enum name.
            return board.IsCalibrated + " " + board.CalibrationLenght + " " + (board.CalibrationUnit == Unit.Millimeters ? "mm" : board.CalibrationUnit.ToString());
        }

        private static BaseModule Page(ProcessWizard wizard)
        {
            // The page shown is the control of the view's active document.
            return (BaseModule)wizard.windowsUIView1.ActiveDocument.Control;
        }

        private static void Button(ProcessWizard wizard, string tag)
        {
            var button = WizardButtons.GetButtonByTag(wizard.stepsGroup.Buttons, tag);
            // The tag is the failure message, so a hidden or disabled button fails the step by
            // name instead of being clicked silently.
            Assert.True(button.Properties.Visible && button.Properties.Enabled, tag);
            Click(button);
        }

        private static void Arrow(WindowsUIButtonPanel arrow)
        {
            Assert.True(arrow.Visible && arrow.Enabled, arrow.Name);
            // Each arrow panel is clicked through its first button.
            Click(arrow.Buttons[0]);
        }

        // Clicks with the mouse on the board at 100 % zoom, where a point of the viewer is a pixel.
        private static void Clicks(ProcessWizard wizard, int clicks, params int[] xy)
        {
            // xy holds x,y pairs, and each pair gets a Down then an Up through Control's protected
            // handlers; Clicks(wizard, 1, 10, 20, 90, 20) clicks at (10,20) and then (90,20), and
            // a clicks value of 2 marks a double click.
            for (int i = 0; i < xy.Length; i += 2)
            {
                foreach (string what in new[] { "Down", "Up" })
                {
                    typeof(Control).GetMethod("OnMouse" + what, Members).Invoke(Board(wizard).DrawingBoardComponent,
                        new object[] { new MouseEventArgs(MouseButtons.Left, clicks, xy[i], xy[i + 1], 0) });
                }
            }
        }

        // Mono's file dialog: the file name typed in and Open pressed.
        private static Action<Form> ChooseFile(string path)
        {
            return form =>
            {
                // The form handed over is the dialog's window; its "owner" field holds the dialog
                // object whose name box and Open button are used.
                object dialog = Field(form, "owner");
                ((ComboBox)Field(dialog, "fileNameComboBox")).Text = path;
                ((System.Windows.Forms.Button)Field(dialog, "openSaveButton")).PerformClick();
            };
        }

        /// <summary>
        /// Clicks the main window's Wizard item and runs the steps in turn from the wizard's own
        /// message loop. A step that opens a dialog first sets Dialog, which then fills it in; any
        /// other dialog fails the run. A failing step closes the wizard and is thrown afterwards.
        /// </summary>
        private sealed class WizardRun
        {
            /// <summary>
            /// Each step is wrapped to receive this run; the head is only peeked while it runs and
            /// dequeued once it returns, so a waiting step stays first.
            /// </summary>
            private readonly Queue<Action<ProcessWizard>> m_Steps;
            /// <summary>
            /// True while a step runs; it blocks a nested step tick and is the only time FillDialog
            /// acts, because a step that opens a dialog stays inside it.
            /// </summary>
            private bool m_Busy;
            /// <summary>
            /// Only the first failure is kept; later ones are dropped.
            /// </summary>
            private Exception m_Failure;

            /// <summary>
            /// Retries of the current step, reset after each finished step; with a 150 ms interval,
            /// 50 tries give a step at least about 7.5 s.
            /// </summary>
            private int m_Waits;

            /// <summary>
            /// One-shot: FillDialog clears it before use, so each dialog needs its own assignment.
            /// </summary>
            public Action<Form> Dialog;

            private class WaitException : Exception
            {
            }

            /// <summary>
            /// Ends the step until its next turn, when it runs again, while the condition is false.
            /// </summary>
            public void WaitFor(bool condition)
            {
                if (!condition)
                {
                    throw new WaitException();
                }
            }

            public WizardRun(params Action<WizardRun, ProcessWizard>[] steps)
            {
                // The lambda captures this, so each step gets the same run and can set Dialog or
                // call WaitFor.
                m_Steps = new Queue<Action<ProcessWizard>>(steps.Select(s => (Action<ProcessWizard>)(w => s(this, w))));
            }

            public void Run(ZenvoDexWindow window)
            {
                // The file dialog opens in the user's last folder: an empty one, since Mono's dialog
                // can hang closing while it still makes thumbnails of the pictures it lists.
                string lastFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                Directory.CreateDirectory(lastFolder);
                // The file dialog starts in this new, empty folder.
                Calsaria.Quantify.WinUI.Application.DatabaseSettings.SetLastPath(lastFolder);
                // Mono runs no timer's Tick while that Tick still runs, so dialogs get their own timer.
                using (Timer steps = new Timer { Interval = 150 })
                using (Timer dialogs = new Timer { Interval = 150 })
                {
                    // Both timers must run before the click, because the click returns only when
                    // the wizard has closed, and they are disposed straight after.
                    steps.Tick += Step;
                    dialogs.Tick += FillDialog;
                    steps.Start();
                    dialogs.Start();
                    Click(window.ProcessWizardButton);
                }
                // m_Failure's full text, stack trace included, becomes the new exception's
                // message.
                if (m_Failure != null)
                {
                    // The exception goes back to the test's domain as text.
                    throw new Exception("Wizard step failed: " + m_Failure);
                }
                // A wizard that closed before the last step leaves steps in the queue and fails
                // here.
                Assert.Empty(m_Steps);
            }

            private static ProcessWizard ShownWizard()
            {
                ProcessWizard wizard = System.Windows.Forms.Application.OpenForms.OfType<ProcessWizard>().FirstOrDefault();
                // Null until the wizard is visible, so no step or dialog handling runs before it
                // is shown or after it has closed.
                return wizard != null && wizard.Visible ? wizard : null;
            }

            private void FillDialog(object sender, EventArgs e)
            {
                ProcessWizard wizard = ShownWizard();
                // A dialog is handled only while a step is running, meaning the step that opened
                // it is waiting inside it.
                if (wizard != null && m_Busy)
                {
                    // The last visible open form that is neither the wizard nor the main window is
                    // taken as the new dialog.
                    Form dialog = System.Windows.Forms.Application.OpenForms.Cast<Form>().LastOrDefault(f => f != wizard && !(f is ZenvoDexWindow) && f.Visible);
                    if (dialog != null)
                    {
                        Action<Form> fill = Dialog;
                        // Cleared before the call, so a second dialog in the same step finds null
                        // and is reported as unexpected.
                        Dialog = null;
                        try
                        {
                            if (fill == null)
                            {
                                throw new Exception("Unexpected dialog: " + dialog.Text);
                            }
                            fill(dialog);
                        }
                        catch (Exception ex)
                        {
                            m_Failure = m_Failure ?? ex;
                            // Closing the dialog lets the step that is blocked in it return.
                            dialog.Close();
                        }
                    }
                }
            }

            private void Step(object sender, EventArgs e)
            {
                ProcessWizard wizard = ShownWizard();
                // The tick is skipped before the wizard is shown, and also when it arrives from a
                // message loop inside a running step.
                if (wizard == null || m_Busy)
                {
                    return;
                }
                m_Busy = true;
                try
                {
                    if (m_Steps.Count == 0)
                    {
                        // The wizard still being visible with no steps left counts as a failure.
                        throw new Exception("The wizard is still open after the last step");
                    }
                    m_Steps.Peek()(wizard);
                    m_Steps.Dequeue();
                    m_Waits = 0;
                }
                catch (WaitException) when (++m_Waits < 50)
                {
                }
                catch (Exception ex)
                {
                    m_Failure = m_Failure ?? ex;
                    // Closing the wizard ends the click in Run, which then reports m_Failure.
                    wizard.Close();
                }
                finally
                {
                    m_Busy = false;
                }
            }
        }

        [Fact]
        public void AnImageGoesThroughAdjustScaleAndMeasure_AndTheMainWindowGetsItRotatedCalibratedAndMeasured()
        {
            string[] result = (string[])ProgramRun.Start(() =>
            {
                ZenvoDexWindow window = ProgramRun.OpenWindow();
                string image = ProgramRun.NewImage();
                new WizardRun(
                    (run, wizard) =>
                    {
                        // The file dialog opens from the first tile, so its handler is set before
                        // the click.
                        run.Dialog = ChooseFile(image);
                        Click(((AcquireModule)Page(wizard)).tileControl1.Groups[0].Items[0]);
                        Assert.IsType<AdjustModule>(Page(wizard));
                    },
                    (run, wizard) =>
                    {
                        Button(wizard, "RotateRight");
                        Arrow(Page(wizard).nextButtonPanel);
                    },
                    (run, wizard) =>
                    {
                        // Scale: Next waits for the calibration; a ruler of 80 px is given 20 mm.
                        Assert.IsType<ScaleModule>(Page(wizard));
                        // Before calibration, Next is expected to be disabled.
                        Assert.False(Page(wizard).nextButtonPanel.Enabled);
                        Button(wizard, "EffectiveSize");
                        // A horizontal ruler from (10,20) to (90,20), 80 px long.
                        Clicks(wizard, 1, 10, 20, 90, 20);
                        // The calibration dialog opens from Calibrate, so its handler is set
                        // first.
                        run.Dialog = form =>
                        {
                            CalibrateModule calibrate = form.Controls.OfType<CalibrateModule>().Single();
                            // 20 mm over 80 px makes 0.25 mm per pixel.
                            calibrate.LengthSpinEdit.EditValue = 20m;
                            calibrate.UnitComboBox.EditValue = (int)Unit.Millimeters;
                            form.AcceptButton.PerformClick();
                        };
                        Button(wizard, "Calibrate");
                        Assert.Equal("True 20 mm", Calibration(Board(wizard)));
                        Assert.True(Page(wizard).nextButtonPanel.Enabled);
                        Arrow(Page(wizard).prevButtonPanel);
                    },
                    (run, wizard) =>
                    {
                        // Calibrated, the image can't be rotated any more, and Scale lets the user go on.
                        Assert.IsType<AdjustModule>(Page(wizard));
                        // After calibration, rotating is expected to be disabled on the Adjust
                        // page.
                        Assert.False(WizardButtons.GetButtonByTag(wizard.stepsGroup.Buttons, "RotateLeft").Properties.Enabled);
                        Arrow(Page(wizard).nextButtonPanel);
                        Assert.IsType<ScaleModule>(Page(wizard));
                        Arrow(Page(wizard).nextButtonPanel);
                    },
                    (run, wizard) =>
                    {
                        // Measure: a line of 120 px, then Next finishes.
                        Assert.IsType<MeasureModule>(Page(wizard));
                        // A vertical line from y 50 to y 170, 120 px long, ended by a double click
                        // at its end point; at 0.25 mm per pixel it should measure 30 mm.
                        Clicks(wizard, 1, 10, 50, 10, 170);
                        Clicks(wizard, 2, 10, 170);
                        Arrow(Page(wizard).nextButtonPanel);
                    }).Run(window);

                // After the wizard closes, the main window's board is checked for the rotated
                // image, the calibration and Figure1 in millimetres.
                IDrawingBoard board = window.DrawingBoard;
                QFigure line = board.GetFigure("Figure1", Unit.Millimeters);
                window.Close();
                return new[] { ImageSize(board), Calibration(board), line == null ? "no line" : line.FigureType + " " + line.Length };
            });

            Assert.Equal(new[] { new Size(100, 200).ToString(), "True 20 mm", "ContinuousLine 30" }, result);
        }

        [Fact]
        public void APdfFileLeadsToItsPages_AndTheChosenPageIsLoadedForAdjusting()
        {
            string result = (string)ProgramRun.Start(() =>
            {
                ZenvoDexWindow window = ProgramRun.OpenWindow();
                // The extension as some programs write it, in capitals.
                string pdf = Path.ChangeExtension(Path.GetTempFileName(), ".PDF");
                File.Move(CommonTests.WriteTwoPagePdf(), pdf);
                string pages = null, loaded = null;
                new WizardRun(
                    (run, wizard) =>
                    {
                        run.Dialog = ChooseFile(pdf);
                        Click(((AcquireModule)Page(wizard)).tileControl1.Groups[0].Items[0]);
                        PdfModule pdfPage = (PdfModule)Page(wizard);
                        // Each page tile's text is its page number, so two pages give "1,2".
                        pages = string.Join(",", pdfPage.tileControl1.Groups[0].Items.Select(t => t.Text));
                        // The second page's tile is clicked, so the loaded image has that page's
                        // size.
                        Click(pdfPage.tileControl1.Groups[0].Items[1]);
                        Assert.IsType<AdjustModule>(Page(wizard));
                        loaded = ImageSize(Board(wizard));
                        // Cancel closes the wizard, which ends the run with no steps left.
                        Button(wizard, "Cancel");
                    }).Run(window);
                window.Close();
                return pages + " " + loaded;
            });

            // The second page is 144 x 72 points: 192 x 96 pixels at 96 dpi.
            Assert.Equal("1,2 " + new Size(192, 96), result);
        }

        [Fact]
        public void TheMapPageSaysThereIsNoMapService_AndNextTakesItsPictureForAdjusting()
        {
            string[] result = (string[])ProgramRun.Start(() =>
            {
                ZenvoDexWindow window = ProgramRun.OpenWindow();
                var texts = new List<string>();
                new WizardRun(
                    (run, wizard) =>
                    {
                        // The third tile opens the map page.
                        Click(((AcquireModule)Page(wizard)).tileControl1.Groups[0].Items[2]);
                        GoogleMapModule map = (GoogleMapModule)Page(wizard);
                        texts.Add(map.chromeBrowser.Text);
                        Button(wizard, "ShowSearchBox");
                        texts.Add(map.chromeBrowser.Text);
                        // A map that has no view yet answers no zoom, latitude or tilt.
                        map.chromeBrowser.EvaluateScriptAsync("map.zoom = undefined; map.center.lat = undefined; map.tilt = undefined;");
                        Arrow(map.nextButtonPanel);
                        Assert.IsType<AdjustModule>(Page(wizard));
                        // The picture taken has the same size as the browser control.
                        Assert.Equal(map.chromeBrowser.Size.ToString(), ImageSize(Board(wizard)));
                        Button(wizard, "Cancel");
                    }).Run(window);
                window.Close();
                return texts.ToArray();
            });

            // Before ShowSearchBox the page shows both the no-map notice and the search hint;
            // afterwards the hint is gone and the notice stays.
            Assert.Contains("No map: the map service (Google Maps) is not part of this build", result[0]);
            Assert.Contains("Search needs the map service.", result[0]);
            Assert.DoesNotContain("Search needs", result[1]);
            Assert.Contains("No map", result[1]);
        }

        [Fact]
        public void DirectVideo_ShowsTheCameraRecordsAndPlaysAClip_AndTheArrowTakesAFrameForAdjusting()
        {
            // The recording is written to the current directory, so it is moved to a new folder
            // and restored in finally; the clip is then looked for as fragment.avi there.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string current = Environment.CurrentDirectory;
            Environment.CurrentDirectory = folder;
            try
            {
                string result = (string)ProgramRun.Start(() =>
                {
                    ZenvoDexWindow window = ProgramRun.OpenWindow();
                    DirectVideoModule video = null;
                    string frame = null;
                    var recording = new System.Diagnostics.Stopwatch();
                    new WizardRun(
                        (run, wizard) =>
                        {
                            // The fifth tile opens the direct video page.
                            Click(((AcquireModule)Page(wizard)).tileControl1.Groups[0].Items[4]);
                            video = (DirectVideoModule)Page(wizard);
                        },
                        (run, wizard) =>
                        {
                            // Recording starts only after the viewer shows a first camera frame.
                            run.WaitFor(video.Viewer.Image.Bitmap != null);
                            Button(wizard, "VideoRecButton");
                            recording.Start();
                        },
                        (run, wizard) =>
                        {
                            // The clip runs for more than 3 s, well within the roughly 7.5 s a
                            // step may wait.
                            run.WaitFor(recording.ElapsedMilliseconds > 3000);
                            Button(wizard, "VideoStopButton");
                            Assert.True(video.Viewer.DirectShow.Duration > 0);
                            // Back at the start stays there; Forward from the scroll bar's end stays at the end.
                            var scrollBar = (ScrollBar)Field(video, "hScrollBar1");
                            Button(wizard, "VideoBackButton");
                            Assert.Equal(0, scrollBar.Value);
                            // Forward from 995 is expected to stop at 1000, the scroll bar's end.
                            scrollBar.Value = 995;
                            Button(wizard, "VideoForwardButton");
                            Assert.Equal(1000, scrollBar.Value);
                            // Play goes on from where Back left the clip, in a new viewer.
                            Button(wizard, "VideoBackButton");
                            // Play is expected to replace the viewer: the old one must be
                            // disposed, and the new position must not be before the old one.
                            IEViewer stopped = video.Viewer;
                            long position = stopped.DirectShow.Position;
                            Assert.True(position > 0);
                            Button(wizard, "VideoPlayButton");
                            Assert.True(video.Viewer.DirectShow.Position >= position);
                            Assert.True(stopped.IsDisposed);
                        },
                        (run, wizard) =>
                        {
                            // A frame from playback must be showing before Stop and the arrow take
                            // it.
                            run.WaitFor(video.Viewer.Image.Bitmap != null);
                            Button(wizard, "VideoStopButton");
                            // The page takes the frame on a click of its arrow panel.
                            Arrow(video.nextButtonPanel);
                            Assert.IsType<AdjustModule>(Page(wizard));
                            frame = ImageSize(Board(wizard));
                            Button(wizard, "Cancel");
                        }).Run(window);
                    window.Close();
                    return frame;
                });

                Assert.Equal(new Size(640, 480).ToString(), result);
                Assert.True(File.Exists(Path.Combine(folder, "fragment.avi")));
            }
            finally
            {
                Environment.CurrentDirectory = current;
            }
        }

        [Fact]
        public void TheScannerPageScansFromTheChosenTwainSource_AndTheScanGoesToAdjusting()
        {
            string result = (string)ProgramRun.Start(() =>
            {
                ZenvoDexWindow window = ProgramRun.OpenWindow();
                string scanned = null;
                new WizardRun(
                    (run, wizard) =>
                    {
                        // The second tile opens the scanner page; the dialog opened from the Twain
                        // tile is then confirmed with its accept button.
                        Click(((AcquireModule)Page(wizard)).tileControl1.Groups[0].Items[1]);
                        run.Dialog = form => form.AcceptButton.PerformClick();
                        Click(((ScanModule)Page(wizard)).AcquireTwainTile);
                        Assert.IsType<AdjustModule>(Page(wizard));
                        scanned = ImageSize(Board(wizard));
                        Button(wizard, "Cancel");
                    }).Run(window);
                window.Close();
                return scanned;
            });

            // The stand-in scanner's page: A4 at 100 dpi.
            Assert.Equal(new Size(827, 1169).ToString(), result);
        }
    }
}
