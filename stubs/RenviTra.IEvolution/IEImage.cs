// Stands in for the image object of RenviTra.IEvolution's IEViewer: the bitmap and its annotations.
using System.Drawing;
using System.Drawing.Imaging;

namespace RenviTra.IEvolution
{
    public partial class IEImage
    {
        private readonly IEViewer m_Viewer;
        private Bitmap m_Bitmap;

        internal IEImage(IEViewer viewer)
        {
            m_Viewer = viewer;
            Annotations = new IEAnnotations(viewer);
        }

        public IEAnnotations Annotations { get; private set; }

        /// <summary>
        /// The image's pixels; an indexed image is taken in as 32-bit so that it can be drawn on.
        /// </summary>
        public Bitmap Bitmap
        {
            get { return m_Bitmap; }
            set
            {
                if (value != null && (value.PixelFormat & PixelFormat.Indexed) != 0)
                {
                    Bitmap converted = new Bitmap(value.Width, value.Height, PixelFormat.Format32bppArgb);
                    converted.SetResolution(value.HorizontalResolution, value.VerticalResolution);
                    using (Graphics g = Graphics.FromImage(converted))
                    {
                        g.DrawImage(value, 0, 0, value.Width, value.Height);
                    }
                    value = converted;
                }
                m_Bitmap = value;
                m_Viewer.UpdateImage();
            }
        }

        public int Width
        {
            get { return m_Bitmap == null ? 0 : m_Bitmap.Width; }
        }

        public int Height
        {
            get { return m_Bitmap == null ? 0 : m_Bitmap.Height; }
        }

        /// <summary>
        /// A Graphics drawing on the image; its DpiX is the image's resolution.
        /// </summary>
        public Graphics GetGraphics()
        {
            return Graphics.FromImage(m_Bitmap);
        }
    }
}
