// Stand-in for DevExpress's print preview window (DevExpress.XtraPrinting), shared by the report and grid stand-ins and ZenvoDex's own prints (Mono's PrintPreviewDialog prints nothing).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
    /// <summary>
    /// Letter pages (850 x 1100 hundredths of an inch) drawn on bitmaps, shown one under another with a Print button that
    /// prints those bitmaps (libgdiplus leaves text drawn straight on a printer's page blank).
    /// </summary>
    public static class PrintPreview
    {
        /// <summary>The pages in a scrolling window, with a Print button.</summary>
        public static Form CreateForm(string text, IEnumerable<Bitmap> pages, Action print)
        {
            var form = new Form { Text = text, Width = 900, Height = 800 };
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = Color.Gray };
            foreach (Bitmap bitmap in pages)
                panel.Controls.Add(new PictureBox { Image = bitmap, Size = bitmap.Size, Margin = new Padding(10) });
            var tools = new ToolStrip { Dock = DockStyle.Top };
            tools.Items.Add("Print", null, (s, e) => print());
            form.Controls.Add(panel);
            form.Controls.Add(tools);
            return form;
        }

        /// <summary>Prints count pages, page i being the bitmap page(i) (disposed once printed); without a printer it says so.</summary>
        public static void Print(string name, int count, Func<int, Bitmap> page)
        {
            var document = new PrintDocument { DocumentName = name };
            int index = 0;
            document.PrintPage += (s, e) =>
            {
                using (Bitmap bitmap = page(index++))
                    e.Graphics.DrawImage(bitmap, 0, 0, 850, 1100);
                e.HasMorePages = index < count;
            };
            try
            {
                document.Print();
            }
            catch (InvalidPrinterException e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>Shows the pages printPage draws (within margins of an inch, at 200 dpi) in a modal preview whose Print button prints them.</summary>
        public static void ShowDialog(PrintPageEventHandler printPage, IWin32Window owner)
        {
            var pages = new List<Bitmap>();
            PrintPageEventArgs args;
            do
            {
                var page = new Bitmap(1700, 2200);
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    g.ScaleTransform(2F, 2F);
                    args = new PrintPageEventArgs(g, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), new PageSettings());
                    printPage(null, args);
                }
                pages.Add(page);
            } while (args.HasMorePages);
            using (Form form = CreateForm("Print preview", pages.Select(p => new Bitmap(p, 816, 1056)), () => Print("Print preview", pages.Count, i => new Bitmap(pages[i]))))
                form.ShowDialog(owner);
            pages.ForEach(p => p.Dispose());
        }

        /// <summary>Shows an image on a page, as large as the margins hold it.</summary>
        public static void ShowDialog(Image image, IWin32Window owner)
        {
            ShowDialog((s, e) =>
            {
                Rectangle m = e.MarginBounds;
                float k = Math.Min((float)m.Width / image.Width, (float)m.Height / image.Height);
                e.Graphics.DrawImage(image, m.Left, m.Top, image.Width * k, image.Height * k);
            }, owner);
        }
    }
}
