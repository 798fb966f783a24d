// Stands in for the crop engine of RenviTra.IEvolution: cuts the view's image to the crop frame, or straightens a perspective frame.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;

namespace RenviTra.IEvolution
{
    public partial class IEViewer
    {
        /// <summary>
        /// Applies the crop frame kept in the view state: in Rectangle mode the image is cut to the frame's
        /// bounds; in Perspective mode the four corners (top-left, top-right, bottom-right, bottom-left) are
        /// mapped onto an upright rectangle.
        /// </summary>
        internal void ApplyCropFrame(IEViewState state)
        {
            Bitmap source = Image.Bitmap;
            PointF[] c = state.CropCorners;
            if (source == null || c == null || c.Length < 2)
            {
                return;
            }
            Bitmap result;
            if (state.CropMode == (int)CropToolInteraction.CropMode.Perspective && c.Length == 4)
            {
                result = Warp(source, c);
            }
            else
            {
                Rectangle frame = Rectangle.Round(RectangleF.FromLTRB(c.Min(p => p.X), c.Min(p => p.Y), c.Max(p => p.X), c.Max(p => p.Y)));
                frame.Intersect(new Rectangle(0, 0, source.Width, source.Height));
                if (frame.Width <= 0 || frame.Height <= 0)
                {
                    return;
                }
                result = source.Clone(frame, PixelFormat.Format32bppArgb);
            }
            result.SetResolution(source.HorizontalResolution, source.VerticalResolution);
            Image.Bitmap = result;
        }

        private static Bitmap Warp(Bitmap source, PointF[] c)
        {
            int width = (int)Math.Round(Math.Max(Distance(c[0], c[1]), Distance(c[3], c[2])));
            int height = (int)Math.Round(Math.Max(Distance(c[0], c[3]), Distance(c[1], c[2])));
            Bitmap result = new Bitmap(Math.Max(width, 1), Math.Max(height, 1), PixelFormat.Format32bppArgb);
            for (int y = 0; y < result.Height; y++)
            {
                double v = (y + 0.5) / result.Height;
                for (int x = 0; x < result.Width; x++)
                {
                    double u = (x + 0.5) / result.Width;
                    // Bilinear blend of the four corners gives the source point of this pixel.
                    double sx = (1 - v) * ((1 - u) * c[0].X + u * c[1].X) + v * ((1 - u) * c[3].X + u * c[2].X);
                    double sy = (1 - v) * ((1 - u) * c[0].Y + u * c[1].Y) + v * ((1 - u) * c[3].Y + u * c[2].Y);
                    int ix = Math.Min(Math.Max((int)sx, 0), source.Width - 1);
                    int iy = Math.Min(Math.Max((int)sy, 0), source.Height - 1);
                    result.SetPixel(x, y, source.GetPixel(ix, iy));
                }
            }
            return result;
        }

        private static double Distance(PointF a, PointF b)
        {
            return Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));
        }
    }
}
