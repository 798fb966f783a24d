// Stands in for the TWAIN and WIA acquisition of RenviTra.IEvolution: a plain stand-in scanner device that scans a test page.
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace RenviTra.IEvolution
{
    public enum IEAcquireApi
    {
        Twain,
        Wia
    }

    public partial class IEViewer
    {
        private static readonly string[] m_ScanSources = { "Stand-in scanner" };
        private string m_ScanSource;

        /// <summary>
        /// The devices of an acquisition interface.
        /// </summary>
        public string[] GetAcquireSources(IEAcquireApi api)
        {
            return m_ScanSources;
        }

        /// <summary>
        /// Lets the user choose the device to acquire from; false when cancelled.
        /// </summary>
        public bool SelectAcquireSource(IEAcquireApi api)
        {
            using (Form form = new Form { Text = api + " source", FormBorderStyle = FormBorderStyle.FixedDialog, ClientSize = new Size(260, 150), StartPosition = FormStartPosition.CenterParent })
            {
                ListBox list = new ListBox { Bounds = new Rectangle(5, 5, 250, 105) };
                list.Items.AddRange(GetAcquireSources(api));
                list.SelectedIndex = 0;
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(95, 118, 75, 25) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(180, 118, 75, 25) };
                form.Controls.AddRange(new Control[] { list, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog(this) != DialogResult.OK || list.SelectedItem == null)
                {
                    return false;
                }
                m_ScanSource = (string)list.SelectedItem;
                return true;
            }
        }

        /// <summary>
        /// Scans a page from the chosen device (the first one when none was chosen) into the image:
        /// an A4 page at 100 dpi with a centimetre grid.
        /// </summary>
        public bool Acquire(IEAcquireApi api)
        {
            string source = m_ScanSource ?? GetAcquireSources(api)[0];
            Bitmap page = new Bitmap(827, 1169, PixelFormat.Format32bppArgb);
            page.SetResolution(100, 100);
            using (Graphics g = Graphics.FromImage(page))
            {
                g.Clear(Color.White);
                for (float x = 0; x < page.Width; x += 100 / 2.54f)
                {
                    g.DrawLine(Pens.LightGray, x, 0, x, page.Height);
                }
                for (float y = 0; y < page.Height; y += 100 / 2.54f)
                {
                    g.DrawLine(Pens.LightGray, 0, y, page.Width, y);
                }
                g.DrawString(source, Font, Brushes.Black, 40, 40);
            }
            Image.Bitmap = page;
            return true;
        }
    }
}
