// Stands in for the image processing of RenviTra.IEvolution (rotation, edge filters, deskew, the filter dialog): plain managed code on the bitmap.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace RenviTra.IEvolution
{
    public partial class IEImage
    {
        /// <summary>
        /// Turns the image and its objects by a quarter turn, clockwise when right is true.
        /// </summary>
        public void Rotate90(bool right)
        {
            int w = Width, h = Height;
            Bitmap rotated = new Bitmap(m_Bitmap);
            rotated.RotateFlip(right ? RotateFlipType.Rotate90FlipNone : RotateFlipType.Rotate270FlipNone);
            rotated.SetResolution(m_Bitmap.VerticalResolution, m_Bitmap.HorizontalResolution);
            for (int i = 0; i < Annotations.ObjectsCount; i++)
            {
                IEObject obj = Annotations.GetObjectFromIndex(i);
                for (int j = 0; j < obj.Points.Count; j++)
                {
                    Point p = obj.Points[j];
                    obj.Points[j] = right ? new Point(h - 1 - p.Y, p.X) : new Point(p.Y, w - 1 - p.X);
                }
            }
            Bitmap = rotated;
        }

        /// <summary>
        /// Sobel edge filter on the brightness: light edges on black, or with darkEdges dark edges on white.
        /// </summary>
        public void EdgeDetect(bool darkEdges)
        {
            int w = Width, h = Height;
            int[] pixels = GetPixels(m_Bitmap);
            int[] grey = pixels.Select(c => (((c >> 16) & 255) * 30 + ((c >> 8) & 255) * 59 + (c & 255) * 11) / 100).ToArray();
            int[] result = new int[w * h];
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    Func<int, int, int> g = (dx, dy) => grey[Math.Min(Math.Max(y + dy, 0), h - 1) * w + Math.Min(Math.Max(x + dx, 0), w - 1)];
                    int gx = g(1, -1) + 2 * g(1, 0) + g(1, 1) - g(-1, -1) - 2 * g(-1, 0) - g(-1, 1);
                    int gy = g(-1, 1) + 2 * g(0, 1) + g(1, 1) - g(-1, -1) - 2 * g(0, -1) - g(1, -1);
                    int v = Math.Min(255, (int)Math.Sqrt(gx * gx + gy * gy));
                    if (darkEdges)
                    {
                        v = 255 - v;
                    }
                    result[y * w + x] = unchecked((int)0xFF000000) | (v << 16) | (v << 8) | v;
                }
            }
            Bitmap = FromPixels(result, w, h, m_Bitmap);
        }

        /// <summary>
        /// Finds the slant of text or lines (the angle within ±10° whose row profile of dark pixels is
        /// sharpest) and turns the image upright; returns the angle corrected, 0 when none.
        /// </summary>
        public double Deskew()
        {
            int w = Width, h = Height;
            int[] pixels = GetPixels(m_Bitmap);
            double bestAngle = 0, bestScore = -1;
            for (double angle = -10; angle <= 10; angle += 0.5)
            {
                double sin = Math.Sin(angle * Math.PI / 180), cos = Math.Cos(angle * Math.PI / 180);
                int[] rows = new int[w + h + 1];
                for (int y = 0; y < h; y += 2)
                {
                    for (int x = 0; x < w; x += 2)
                    {
                        int c = pixels[y * w + x];
                        if (((c >> 16) & 255) + ((c >> 8) & 255) + (c & 255) < 384)
                        {
                            int r = (int)(y * cos - x * sin) + w;
                            if (r >= 0 && r < rows.Length)
                            {
                                rows[r]++;
                            }
                        }
                    }
                }
                double score = rows.Sum(n => (double)n * n);
                if (score > bestScore + 1e-9 || (Math.Abs(score - bestScore) <= 1e-9 && Math.Abs(angle) < Math.Abs(bestAngle)))
                {
                    bestScore = score;
                    bestAngle = angle;
                }
            }
            if (bestAngle == 0)
            {
                return 0;
            }
            Bitmap result = new Bitmap(w, h, PixelFormat.Format32bppArgb);
            result.SetResolution(m_Bitmap.HorizontalResolution, m_Bitmap.VerticalResolution);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.Clear(Color.White);
                g.InterpolationMode = InterpolationMode.Bilinear;
                g.TranslateTransform(w / 2f, h / 2f);
                g.RotateTransform((float)-bestAngle);
                g.TranslateTransform(-w / 2f, -h / 2f);
                g.DrawImage(m_Bitmap, 0, 0, w, h);
            }
            Bitmap = result;
            return bestAngle;
        }

        /// <summary>
        /// Brightness and contrast, each from -100 to 100.
        /// </summary>
        public void BrightnessContrast(int brightness, int contrast)
        {
            float c = (100 + contrast) / 100f, b = brightness / 100f + 0.5f * (1 - c);
            ColorMatrix matrix = new ColorMatrix(new[]
            {
                new[] { c, 0, 0, 0, 0f }, new[] { 0, c, 0, 0, 0f }, new[] { 0, 0, c, 0, 0f }, new[] { 0, 0, 0, 1, 0f }, new[] { b, b, b, 0, 1f }
            });
            Bitmap result = new Bitmap(Width, Height, PixelFormat.Format32bppArgb);
            result.SetResolution(m_Bitmap.HorizontalResolution, m_Bitmap.VerticalResolution);
            using (Graphics g = Graphics.FromImage(result))
            using (ImageAttributes attributes = new ImageAttributes())
            {
                attributes.SetColorMatrix(matrix);
                g.DrawImage(m_Bitmap, new Rectangle(0, 0, Width, Height), 0, 0, Width, Height, GraphicsUnit.Pixel, attributes);
            }
            Bitmap = result;
        }
    }

    public partial class IEViewer
    {
        /// <summary>
        /// The filter dialog: brightness and contrast sliders; OK applies them to the image.
        /// </summary>
        public bool ShowFilterDialog()
        {
            using (Form form = new Form { Text = "Filter", FormBorderStyle = FormBorderStyle.FixedDialog, ClientSize = new Size(300, 150), StartPosition = FormStartPosition.CenterParent })
            {
                TrackBar brightness = new TrackBar { Minimum = -100, Maximum = 100, TickFrequency = 20, Bounds = new Rectangle(80, 10, 210, 40) };
                TrackBar contrast = new TrackBar { Minimum = -100, Maximum = 100, TickFrequency = 20, Bounds = new Rectangle(80, 60, 210, 40) };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(130, 115, 75, 25) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(215, 115, 75, 25) };
                form.Controls.AddRange(new Control[] { new Label { Text = "Brightness", Bounds = new Rectangle(5, 15, 75, 20) }, brightness, new Label { Text = "Contrast", Bounds = new Rectangle(5, 65, 75, 20) }, contrast, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (Image.Bitmap == null || form.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
                Image.BrightnessContrast(brightness.Value, contrast.Value);
                return true;
            }
        }
    }
}
