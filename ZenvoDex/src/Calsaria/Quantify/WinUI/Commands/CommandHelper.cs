using System.IO;
using System.Windows.Forms;
using Calsaria.Quantify.Framework;
using Calsaria.Quantify.WinUI.Application;
using Calsaria.Quantify.WinUI.Presentations.Forms;
using Quantify.Common.Enums;

namespace Calsaria.Quantify.WinUI.Commands
{
    /// <summary>
    /// The commands the wizard's pages and the main window share: choosing a file, loading it
    /// onto a drawing board, and handing the wizard's result to the main window.
    /// </summary>
    public static class CommandHelper
    {
        private const string ImageFilter = "*.bmp;*.jpg;*.jpeg;*.png;*.gif;*.tif;*.tiff";

        /// <summary>
        /// Lets the user choose a file of the type (images may also be PDF files, whose pages the
        /// wizard imports) and gives it to the wizard as its selected file.
        /// </summary>
        public static bool SelectImageCommand(IDrawingBoard drawingBoard, ZenvoDexWindow mainWindow, ProcessWizard wizard, FileType fileType)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.InitialDirectory = DatabaseSettings.GetLastPath();
                switch (fileType)
                {
                    case FileType.image:
                        dialog.Filter = "Images and PDF files|" + ImageFilter + ";*.pdf|PDF files|*.pdf";
                        break;
                    case FileType.video:
                        dialog.Filter = "Videos|*.avi;*.mpg;*.mpeg;*.mp4;*.wmv";
                        break;
                    case FileType.pdf:
                        dialog.Filter = "PDF files|*.pdf";
                        break;
                }
                if (dialog.ShowDialog(wizard) != DialogResult.OK)
                {
                    return false;
                }
                DatabaseSettings.SetLastPath(Path.GetDirectoryName(dialog.FileName));
                wizard.SelectedFile = dialog.FileName;
                return true;
            }
        }

        /// <summary>
        /// Loads the wizard's selected file onto its board.
        /// </summary>
        public static bool ImportImageCommand(IDrawingBoard drawingBoard, ZenvoDexWindow mainWindow, ProcessWizard wizard, FileType fileType)
        {
            return LoadFileCommand(drawingBoard, mainWindow, wizard, wizard.SelectedFile);
        }

        /// <summary>
        /// Leads the wizard to its PDF page, where the user picks the page of the chosen PDF to
        /// load.
        /// </summary>
        public static bool ImportPDFCommand(IDrawingBoard drawingBoard, ZenvoDexWindow mainWindow, ProcessWizard wizard, string fileName)
        {
            wizard.SelectedFile = fileName;
            wizard.windowsUIView1.ActivateDocument(wizard.PdfControl);
            return true;
        }

        /// <summary>
        /// Loads an image file onto a board, as a new image without figures.
        /// </summary>
        public static bool LoadFileCommand(IDrawingBoard drawingBoard, ZenvoDexWindow mainWindow, Form owner, string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                return false;
            }
            drawingBoard.LoadImage(File.ReadAllBytes(fileName), Path.GetExtension(fileName));
            drawingBoard.SaveFiguresAndCalibrationParamsState();
            return true;
        }

        /// <summary>
        /// Hands the wizard's result (the adjusted image, its calibration and figures) to the main
        /// window, which adds it to the current course and shows it on its board.
        /// </summary>
        public static void LoadImageCommand(IDrawingBoard drawingBoard, ZenvoDexWindow mainWindow, Form owner, ExportedImageInfo info)
        {
            mainWindow.LoadExportedImage(info);
        }
    }
}
