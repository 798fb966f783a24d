/*
 * Checks settings storage, file associations, PDF import, error messages, language codes and the
 * workspace editor, each against the running program's database or registry. Every test that
 * starts the program first calls UseTempHome, then runs its body through ProgramStart.Start on a
 * new database. The body returns plain values, which are asserted only after Start returns. The
 * settings test starts the program twice on one database, so its second run sees only what the
 * first one stored. Names reads committed data through its own UnitOfWork, apart from the session
 * the UI uses.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Calsaria.Quantify.Framework;
using Calsaria.Quantify.WinUI.Application;
using Calsaria.Quantify.WinUI.Presentations.Forms;
using Calsaria.Quantify.WinUI.Presentations.Forms.Controls;
using Calsaria.Quantify.WinUI.Presentations.PresentationHelpers;
using Calsaria.QuantifyImage;
using DevExpress.Xpo;
using Microsoft.Win32;
using Quantify.Framework.Domain;
using ZenvoDex.Tests.Common;
using ZenvoDex.Tests.Framework;
using ZenvoDex.Tests.Main;
using Xunit;

namespace ZenvoDex.Tests.WinUI
{
    public class WinUITests
    {
        /// <summary>
        /// Points HOME, XDG_DATA_HOME and Mono's machine registry (HKCR) at a new temp folder.
        /// </summary>
        private static void UseTempHome()
        {
            // A random name gives a new, empty folder on each call, so no settings, registry keys
            // or data from an earlier test or run are visible.
            string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(home);
            // These variables are process-wide and stay set for the following tests until the next
            // call replaces them; each test that uses them calls this before ProgramStart.Start.
            Environment.SetEnvironmentVariable("HOME", home);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(home, ".local", "share"));
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(home, "registry"));
        }

        private static string[] Names<T>() where T : QProjectExplorerBaseItem
        {
            using (UnitOfWork unitOfWork = new UnitOfWork())
            {
                // The first ToArray materialises the names, so the sort runs in memory with the
                // default string comparer; for example "Lab 2" and "Home" come back as "Home",
                // "Lab 2".
                return unitOfWork.Query<T>().Select(i => i.Name).ToArray().OrderBy(n => n).ToArray();
            }
        }

        [Fact]
        public void DatabaseSettings_KeepsPreferencesAcrossARestart_AndGivesDefaultsWhenNoneAreStored()
        {
            UseTempHome();
            // Both starts below use this one database, which is what carries the values from the
            // first run into the second.
            string database = ProgramStart.NewDatabase();
            object defaults = ProgramStart.Start(database, () =>
            {
                DatabaseSettings.SetUser();
                // The defaults are read before any setter runs and joined with "|" as colour ARGB,
                // tolerance and stamp text.
                string result = DatabaseSettings.GetDrawingLineColour().ToArgb() + "|" + DatabaseSettings.GetTolerance() + "|" + DatabaseSettings.GetStampText();
                DatabaseSettings.SetDrawingLineColour(Color.Red);
                DatabaseSettings.SetTolerance(42);
                DatabaseSettings.SetStampText("Lab 7");
                // The first X factor is only written here; the second run reads it back and prints
                // it as 1.5.
                DatabaseSettings.SetFirstXFactor(1.5);
                return result;
            });
            // A fresh start sees only what the first run stored, so this string shows whether the
            // four values outlived the restart.
            object stored = ProgramStart.Start(database, () => DatabaseSettings.GetDrawingLineColour().ToArgb() + "|" + DatabaseSettings.GetTolerance()
                + "|" + DatabaseSettings.GetStampText() + "|" + DatabaseSettings.GetFirstXFactor());

            // The expected defaults: the ARGB of colour (0, 149, 210), a tolerance of 15 and the
            // built-in stamp text.
            Assert.Equal(Color.FromArgb(0, 149, 210).ToArgb() + "|15|©CALSARIA ZenvoDex", defaults);
            Assert.Equal(Color.Red.ToArgb() + "|42|Lab 7|1.5", stored);
        }

        [Fact]
        public void FileAssociationManager_AssociatesAndUnassociatesImageExtensions()
        {
            UseTempHome();
            // Start returns object, so the array built inside the program is cast back here.
            string[] result = (string[])ProgramStart.Start(ProgramStart.NewDatabase(), () =>
            {
                // The registry as Windows has it: image types under HKCR, the user's FileExts key.
                using (RegistryKey png = Registry.ClassesRoot.CreateSubKey(".png"))
                    png.SetValue("Content Type", "image/png");
                // .png is recognised by its Content Type and .jpg only by its PerceivedType of
                // "image"; .txt, with "text", must stay out of the image list.
                using (RegistryKey jpg = Registry.ClassesRoot.CreateSubKey(".jpg"))
                    jpg.SetValue("PerceivedType", "image");
                using (RegistryKey txt = Registry.ClassesRoot.CreateSubKey(".txt"))
                    txt.SetValue("PerceivedType", "text");
                // An empty FileExts key is created under the current user and closed at once.
                Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts").Dispose();

                // Sorting makes the joined string independent of the order in which the list
                // yields the extensions.
                string images = string.Join(",", FileAssociationManager.ImageExtensionList.OrderBy(e => e));
                FileAssociationManager.AssociatedExtensionList = new System.Collections.Generic.List<string> { ".png", ".jpg" };
                string both = string.Join(",", FileAssociationManager.AssociatedExtensionList.OrderBy(e => e));
                // Assigning a shorter list must drop .jpg, so the test expects ".png" and then
                // "True,False": the setter unassociates what is missing as well as associating
                // what is new.
                FileAssociationManager.AssociatedExtensionList = new System.Collections.Generic.List<string> { ".png" };
                return new[] { images, both, string.Join(",", FileAssociationManager.AssociatedExtensionList),
                    FileAssociationManager.IsAssociatedExtension(".png") + "," + FileAssociationManager.IsAssociatedExtension(".jpg") };
            });

            Assert.Equal(new[] { ".jpg,.png", ".jpg,.png", ".png", "True,False" }, result);
        }

        [Fact]
        public void ImportPDFDialog_ImportsEachPageAsAnImageOfANewCourse_AndRemovesThemAgain()
        {
            UseTempHome();
            // The two-page PDF's path goes into the started program through an environment
            // variable, not through a captured local.
            Environment.SetEnvironmentVariable("ZENVODEX_TEST_PDF", CommonTests.WriteTwoPagePdf());
            int[] result = (int[])ProgramStart.Start(ProgramStart.NewDatabase(), () =>
            {
                using (ImportPDFDialog dialog = new ImportPDFDialog(Environment.GetEnvironmentVariable("ZENVODEX_TEST_PDF")))
                {
                    int ok = dialog.ShowDialog() == DialogResult.OK ? 1 : 0;
                    int images;
                    using (UnitOfWork unitOfWork = new UnitOfWork())
                        images = unitOfWork.Query<QProjectItem>().Single(i => i.Oid == dialog.ItemWithImportedImages.Oid).Images.Count;
                    // Removing the images also removes the course: the expected counts afterwards
                    // are 0 images and 0 courses.
                    dialog.RemoveImagesFromDB();
                    int imagesLeft, coursesLeft;
                    using (UnitOfWork unitOfWork = new UnitOfWork())
                    {
                        imagesLeft = unitOfWork.Query<QImage>().Count();
                        coursesLeft = unitOfWork.Query<QProjectItem>().Count();
                    }
                    // Cancel pressed as soon as the import starts.
                    using (ImportPDFDialog cancelled = new ImportPDFDialog(Environment.GetEnvironmentVariable("ZENVODEX_TEST_PDF")))
                    {
                        // The handler runs once the dialog is visible and presses its Cancel
                        // button; the cancelled dialog must return Cancel and leave
                        // ItemWithImportedImages null.
                        cancelled.Shown += (s, e) => ((Button)cancelled.Controls.Find("CancelSimpleButton", true).Single()).PerformClick();
                        int cancel = cancelled.ShowDialog() == DialogResult.Cancel && cancelled.ItemWithImportedImages == null ? 1 : 0;
                        return new[] { ok, images, imagesLeft, coursesLeft, cancel };
                    }
                }
            });

            // In order: OK pressed, two imported images, none left, no course left, and the cancel
            // case.
            Assert.Equal(new[] { 1, 2, 0, 0, 1 }, result);
        }

        [Fact]
        public void ErrorHandler_ShowsTheCallersMessageAndTheErrorsOwn()
        {
            string message = (string)ProgramRun.Start(() => ProgramRun.MessageOf(() =>
                ErrorHandler.LogError("Could not navigate to GoogleMapsApi.html", new IOException("The page is missing"))));

            // The expected text is ": ", then the caller's message, then " : ", then the
            // exception's message.
            Assert.Equal(": Could not navigate to GoogleMapsApi.html : The page is missing", message);
        }

        [Fact]
        public void GetLanguageTwoLetters_TakesListedNamesCultureNamesAndEmpty()
        {
            // A listed language name ("Deutsch"), a culture name ("en-US") and the empty string,
            // which gives "en".
            Assert.Equal("de", QuantifyWindowHelper.GetLanguageTwoLetters("Deutsch"));
            Assert.Equal("en", QuantifyWindowHelper.GetLanguageTwoLetters("en-US"));
            Assert.Equal("en", QuantifyWindowHelper.GetLanguageTwoLetters(""));
        }

        [Fact]
        public void WorkspaceControl_AddsRenamesAndDeletesAWorkspaceInTheDatabase()
        {
            UseTempHome();
            string[] result = (string[])ProgramStart.Start(ProgramStart.NewDatabase(), () =>
            {
                // One workspace is saved before the collection loads, so the control starts with a
                // single item.
                new QWorkspace(Session.DefaultSession) { Name = "Home" }.Save();
                XPCollection<QWorkspace> workspaces = new XPCollection<QWorkspace>(Session.DefaultSession);
                // The collection is loaded before it is bound to the control below.
                workspaces.Load();
                using (Form form = new Form())
                {
                    WorkspaceControl control = new WorkspaceControl { Dock = DockStyle.Fill };
                    form.Controls.Add(control);
                    form.Show();
                    Func<string, Control> find = name => control.Controls.Find(name, true).Single();
                    control.DataSource = workspaces;
                    // With only one workspace, Delete is expected to be disabled ("False").
                    string single = find("DeleteButton").Enabled.ToString();

                    ((Button)find("AddButton")).PerformClick();
                    find("AddNameTextEdit").Text = "Lab";
                    ((Button)find("SaveAddButton")).PerformClick();
                    // The names come from a new UnitOfWork, so "Home,Lab" shows that Save
                    // committed the new workspace to the database.
                    string added = string.Join(",", Names<QWorkspace>());

                    ((Button)find("EditButton")).PerformClick();
                    // Edit renames the current item, which after the add is "Lab", so the result
                    // is "Home,Lab 2".
                    find("EditNameTextEdit").Text = "Lab 2";
                    ((Button)find("SaveEditButton")).PerformClick();
                    string renamed = string.Join(",", Names<QWorkspace>());

                    // Answers Yes to the delete question.
                    Timer timer = new Timer { Interval = 200 };
                    timer.Tick += (s, e) =>
                    {
                        // Any open form other than the test's own form is taken to be the question
                        // box.
                        Form box = System.Windows.Forms.Application.OpenForms.Cast<Form>().LastOrDefault(f => f != form);
                        if (box != null)
                        {
                            // Stopping first makes the timer answer only once; setting
                            // DialogResult to Yes closes the modal box.
                            timer.Stop();
                            box.DialogResult = DialogResult.Yes;
                        }
                    };
                    timer.Start();
                    ((Button)find("DeleteButton")).PerformClick();
                    string deleted = string.Join(",", Names<QWorkspace>());
                    // The workspace and course controls share their layout, and scale to the same size.
                    string scaled = (new WorkspaceControl().Size == new ProjectItemControl().Size).ToString();
                    // After the delete the current item falls back to "Home", and Delete is
                    // disabled again because only one workspace is left.
                    return new[] { single, added, renamed, deleted, control.CurrentItem.Name, find("DeleteButton").Enabled.ToString(), scaled };
                }
            });

            Assert.Equal(new[] { "False", "Home,Lab", "Home,Lab 2", "Home", "Home", "False", "True" }, result);
        }
    }
}
