// Stand-in for DevExpress.XtraPrinting (paddings, alignments, and the laid-out document: pages, bricks, bookmarks), written from the reports in ZenvoDex.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.XtraPrinting
{
    public enum TextAlignment { TopLeft, TopCenter, TopRight, MiddleLeft, MiddleRight }
    public enum PageInfo { NumberOfTotal, DateTime }
    [Flags] public enum BorderSide { None = 0, All = 15 }
    public enum ImageSizeMode { Normal, AutoSize }

    /// <summary>Inner space of a control, in report units (hundredths of an inch at dpi 100).</summary>
    public struct PaddingInfo
    {
        public PaddingInfo(int left, int right, int top, int bottom, float dpi)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
            Dpi = dpi;
        }

        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public float Dpi { get; set; }
    }

    /// <summary>One drawn item of a laid-out page, at Rect in hundredths of an inch.</summary>
    public abstract class Brick
    {
        public RectangleF Rect { get; set; }

        internal abstract void Draw(Graphics g);
    }

    public class TextBrick : Brick
    {
        public string Text { get; set; } = "";
        public Font Font { get; set; }
        public Color BackColor { get; set; } = Color.Empty;
        public TextAlignment TextAlignment { get; set; }
        public PaddingInfo Padding { get; set; }

        internal override void Draw(Graphics g)
        {
            if (!BackColor.IsEmpty && BackColor.A > 0)
                using (var brush = new SolidBrush(BackColor))
                    g.FillRectangle(brush, Rect);
            var inner = new RectangleF(Rect.X + Padding.Left, Rect.Y + Padding.Top, Rect.Width - Padding.Left - Padding.Right, Rect.Height - Padding.Top - Padding.Bottom);
            using (var format = CreateFormat(TextAlignment))
                g.DrawString(Text, Font, Brushes.Black, inner, format);
        }

        internal static StringFormat CreateFormat(TextAlignment alignment)
        {
            string name = alignment.ToString();
            return new StringFormat
            {
                Alignment = name.EndsWith("Left") ? StringAlignment.Near : name.EndsWith("Center") ? StringAlignment.Center : StringAlignment.Far,
                LineAlignment = name.StartsWith("Top") ? StringAlignment.Near : StringAlignment.Center
            };
        }
    }

    public class ImageBrick : Brick
    {
        public Image Image { get; set; }

        internal override void Draw(Graphics g)
        {
            if (Image != null)
                g.DrawImage(Image, Rect);
        }
    }

    public class LineBrick : Brick
    {
        public DashStyle LineStyle { get; set; }

        internal override void Draw(Graphics g)
        {
            using (var pen = new Pen(Color.Black) { DashStyle = LineStyle })
            {
                if (Rect.Width >= Rect.Height)
                    g.DrawLine(pen, Rect.Left, Rect.Top + Rect.Height / 2, Rect.Right, Rect.Top + Rect.Height / 2);
                else
                    g.DrawLine(pen, Rect.Left + Rect.Width / 2, Rect.Top, Rect.Left + Rect.Width / 2, Rect.Bottom);
            }
        }
    }

    /// <summary>A laid-out page (Letter, 850 x 1100 hundredths of an inch).</summary>
    public class Page
    {
        internal Page(int index)
        {
            Index = index;
        }

        public int Index { get; }
        public float Width => 850F;
        public float Height => 1100F;
        public List<Brick> Bricks { get; } = new List<Brick>();

        internal void Draw(Graphics g)
        {
            foreach (Brick brick in Bricks)
                brick.Draw(g);
        }

        /// <summary>
        /// The page on a white bitmap of dpi pixels per inch, drawn in pixels scaled from hundredths of an inch (libgdiplus draws
        /// nothing on a bitmap in inch units, nor text on a printer's PostScript page, so preview and print both use this).
        /// </summary>
        internal Bitmap Render(float dpi)
        {
            var bitmap = new Bitmap((int)(Width * dpi / 100), (int)(Height * dpi / 100));
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                g.ScaleTransform(dpi / 100, dpi / 100);
                Draw(g);
            }
            return bitmap;
        }
    }

    /// <summary>An entry of the document map: the text of a bookmark and the page it is on.</summary>
    public class BookmarkNode
    {
        internal BookmarkNode(string text, int pageIndex)
        {
            Text = text;
            PageIndex = pageIndex;
        }

        public string Text { get; }
        public int PageIndex { get; }
        public List<BookmarkNode> Nodes { get; } = new List<BookmarkNode>();
    }

    public class Document
    {
        public List<Page> Pages { get; } = new List<Page>();
        public List<BookmarkNode> BookmarkNodes { get; } = new List<BookmarkNode>();
    }

    /// <summary>Holds the document a report created.</summary>
    public class PrintingSystem
    {
        public Document Document { get; internal set; } = new Document();
        public List<Page> Pages => Document.Pages;
    }
}
