/*
 * Opens a PDF through a rendering library and renders its pages to bitmaps. LoadPDF must succeed
 * before pages can be rendered; until then PagesCount is 0 and GetImageFromPage returns null.
 * Loading again disposes the previous file first, and Dispose releases the current one.
 */
using System;
using System.Drawing;
using O2S.Components.PDFRender4NET;

namespace Quantify.Common.Tools
{
    public class PDFHelper : IDisposable
    {
        private PDFFile m_PDFFile;
        /// <summary>
        /// Resolution used by the one-argument GetImageFromPage overload.
        /// </summary>
        private const float DefaultResolution = 96F;

        public bool LoadPDF(string filePath)
        {
            try
            {
                if (m_PDFFile != null)
                {
                    // The previous file is released and cleared before the new open, so if the
                    // open throws, m_PDFFile stays null and the helper behaves as unloaded.
                    m_PDFFile.Dispose();
                    m_PDFFile = null;
                }

                m_PDFFile = PDFFile.Open(filePath);
                m_PDFFile.SerialNumber = "YOUR-PDFRENDER4NET-SERIAL-NUMBER";
                return true;
            }
            catch
            {
                return false;
            }
        }

        public Bitmap GetImageFromPage(int pageNumber, float resolution)
        {
            // Page numbers are zero-based: for a 3-page file, 0 to 2 render, while 3 or any
            // negative number returns null.
            if (m_PDFFile == null || pageNumber < 0 || pageNumber >= PagesCount)
            {
                return null;
            }

            return m_PDFFile.GetPageImage(pageNumber, resolution);
        }

        public Bitmap GetImageFromPage(int pageNumber)
        {
            return GetImageFromPage(pageNumber, DefaultResolution);
        }

        public int PagesCount
        {
            get
            {
                if (m_PDFFile == null)
                {
                    return 0;
                }

                return m_PDFFile.PageCount;
            }
        }


        public void Dispose()
        {
            // Does nothing if no file was ever loaded.
            if (m_PDFFile != null)
            {
                m_PDFFile.Dispose();
            }
        }
    }
}
