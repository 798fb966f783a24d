/*
 * Converts each page of a PDF file into a JPEG image stored on a new QProjectItem, while showing a
 * modal progress dialog. Loading starts when the form is first shown; page rendering then runs on
 * a BackgroundWorker that reports each page number to the label. The dialog closes with OK and
 * exposes the item through ItemWithImportedImages, or closes with Cancel on load failure, error or
 * cancellation. Callers can later discard the imported item with RemoveImagesFromDB.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Calsaria.Quantify.Framework;

using Calsaria.Quantify.WinUI.Properties;
using Quantify.Common.Tools;

namespace Calsaria.Quantify.WinUI.Presentations.Forms
{
    public partial class ImportPDFDialog : DevExpress.XtraEditors.XtraForm
    {
        private string m_FileName;
        /// <summary>
        /// Set on the UI thread before the worker starts, so the progress handler can show the
        /// total alongside the current page.
        /// </summary>
        private int m_PagesCount;
        private BackgroundWorker backgroundWorker;

        /// <summary>
        /// Null until a run completes without error or cancellation.
        /// </summary>
        public QProjectItem ItemWithImportedImages
        {
            get;
            set;
        }

        /// <summary>
        ///  Ctor
        /// </summary>
        public ImportPDFDialog(string fileName)
        {
            InitializeComponent();

            m_FileName = fileName;

            // Progress and cancellation must be enabled, since DoWork calls ReportProgress and
            // checks CancellationPending, and both the cancel button and the closing handler call
            // CancelAsync.
            backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker_ProgressChanged);
            backgroundWorker.WorkerReportsProgress = true;
            backgroundWorker.WorkerSupportsCancellation = true;
        }

        /// <summary>
        /// Удаляет импортированные изображения из текущей БД.
        /// </summary>
        public void RemoveImagesFromDB()
        {
            if (ItemWithImportedImages != null)
            {
                // Images are deleted before the item that holds them, both from the default
                // session.
                Session.DefaultSession.Delete(ItemWithImportedImages.Images);
                Session.DefaultSession.Delete(ItemWithImportedImages);
                // Removes the objects marked as deleted from the database instead of leaving them
                // only flagged.
                Session.DefaultSession.PurgeDeletedObjects();
            }
        }

        private void ImportPDFDialog_Shown(object sender, EventArgs e)
        {
            PDFHelper pdfHelper = new PDFHelper();
            // A PDF that fails to load sets DialogResult to Cancel, which ends the modal dialog
            // without starting the worker.
            if (pdfHelper.LoadPDF(m_FileName))
            {
                m_PagesCount = pdfHelper.PagesCount;
                // The loaded helper is handed to DoWork as its argument.
                backgroundWorker.RunWorkerAsync(pdfHelper);
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            PDFHelper pdfHelper = e.Argument as PDFHelper;

            // Created before the page loop, so a PDF with zero pages still yields an item with no
            // images.
            QProjectItem itemWithImportedImages = new QProjectItem(DevExpress.Xpo.Session.DefaultSession);

            if (pdfHelper != null)
            {
                for (int i = 0; i < pdfHelper.PagesCount; i++)
                {
                    // Checked before each page, so a cancel request takes effect after the current
                    // page finishes.
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }

                    // Reports the 1-based page number rather than a percentage: the third page
                    // reports 3.
                    worker.ReportProgress(i + 1);
                    using (Bitmap image = pdfHelper.GetImageFromPage(i))
                    {
                        MemoryStream stream = new MemoryStream();
                        image.Save(stream, ImageFormat.Jpeg);
                        stream.Flush();

                        // ImageFormat.Jpeg.ToString() gives "Jpeg", so the extension passed is
                        // ".jpeg".
                        itemWithImportedImages.AddImage(stream.ToArray(), "." + ImageFormat.Jpeg.ToString().ToLower(), true);

                        stream.Dispose();
                    }
                }
            }
            e.Result = itemWithImportedImages;
        }

        private void backgroundWorker_ProgressChanged( object sender, ProgressChangedEventArgs e )
        {
            // For page 3 of 10 the message is formatted with 3 and 10.
            MessageLabel.Text = string.Format( LanguageStrings.PdfImportMessage, e.ProgressPercentage, 
                m_PagesCount );
        }
      
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed or cancelled run leaves ItemWithImportedImages unset, so RemoveImagesFromDB
            // does nothing for this run.
            if (e.Error != null || e.Cancelled)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            
            // Read only after the error and cancel checks, since reading Result on a cancelled or
            // failed run throws.
            ItemWithImportedImages = e.Result as QProjectItem;
            DialogResult = DialogResult.OK;
        }

        private void CancelSimpleButton_Click(object sender, EventArgs e)
        {
            backgroundWorker.CancelAsync();
        }

        private void ImportPDFDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (backgroundWorker.IsBusy)
            {
                // Closing is refused while pages are still rendering; the cancel request makes the
                // completion handler set DialogResult to Cancel instead.
                e.Cancel = true;
                backgroundWorker.CancelAsync();
            }
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void ImportPDFDialog_Load( object sender, EventArgs e )
        {

        }
    }
}
