/*
 * Custom-drawn WinForms control that shows a title and a value inside a rounded balloon with a
 * border. The border and content regions are rebuilt whenever the size or ShowLeftTail changes.
 * OnPaint draws through Draw and then clips the control to the border shape. Draw shrinks Font
 * until the two-line text fits. Selected and Text repaint only when their value actually changes.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using Quantify.IEvolutionImplementation.MeasurementResultBox;

namespace Quantify.IEvolutionImplementation.Controls
{
    public partial class BalloonResultBoxControl : Control
    {
        private const int BorderWidth = 1;
        private const int RoundRadius = 10;

        /// <summary>
        /// Outer rounded shape in control coordinates. m_Content is the same shape inset by
        /// BorderWidth, and the border colour shows in the gap between them.
        /// </summary>
        private Region m_Border;
        private Region m_Content;
        private bool m_ShowLeftTail;
        /// <summary>
        /// Guards Dispose so the regions are disposed only once.
        /// </summary>
        private bool m_IsDisposed;
        private bool m_Selected;
        private BalloonResultBox m_Parent;

        public BalloonResultBoxControl(BalloonResultBox parent)
        {
            m_Parent = parent;
            InitializeComponent();
            m_Content = new Region();
            m_Border = new Region();
        }

        /// <summary>
        /// Hides Control.Parent and returns the owning BalloonResultBox passed to the constructor,
        /// not the containing control.
        /// </summary>
        public BalloonResultBox Parent
        {
            get { return m_Parent; }
        }

        public bool Selected
        {
            get { return m_Selected; }
            set
            {
                if (m_Selected != value)
                {
                    m_Selected = value;
                    Invalidate();
                }
            }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                if (base.Text != value)
                {
                    base.Text = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Unlike Text, setting Title does not invalidate, so a new title appears only at the next
        /// paint.
        /// </summary>
        public string Title { get; set; }

        public bool ShowLeftTail
        {
            get { return m_ShowLeftTail; }
            set
            {
                if (m_ShowLeftTail != value)
                {
                    m_ShowLeftTail = value;

                    CreateRegions();
                }
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Both regions depend on Width and Height, so they must be rebuilt on every resize.
            CreateRegions();
        }

        /// <summary>
        /// Left empty so the background is not erased; Draw fills the whole shape itself.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            Cursor = Cursors.SizeAll;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

            Draw(pe.Graphics, new Point(0, 0));
            // The control's Region is set to a clone of the border, so the area outside the
            // rounded shape is neither painted nor clickable. Because it is a clone, Dispose can
            // release m_Border separately.
            Region = m_Border.Clone();
        }

        /// <summary>
        /// Hides Component.Dispose, so the regions are released only when Dispose is called through
        /// this type.
        /// </summary>
        public new void Dispose()
        {
            if (!m_IsDisposed)
            {
                base.Dispose();

                m_Border.Dispose();
                m_Content.Dispose();

                m_IsDisposed = true;
            }
        }

        public void Move(Point p)
        {
            // Only traces the current and requested location; Location itself is not changed.
            Trace.TraceInformation(Location.X + " " + Location.Y + " /  " + p.X + " " + p.Y);
        }

        /// <summary>
        /// Paints the border, then the content inset by BorderWidth, then the centred title and
        /// value text. Drawing is offset by startPoint, which lets the balloon be painted onto
        /// another surface as well as onto itself; the regions are moved back afterwards.
        /// </summary>
        public void Draw(Graphics graphics, Point startPoint)
        {
            // The regions are shifted to startPoint for filling and shifted back afterwards, so
            // they stay in control coordinates.
            m_Content.Translate(startPoint.X, startPoint.Y);
            m_Border.Translate(startPoint.X, startPoint.Y);
            graphics.SmoothingMode = SmoothingMode.HighQuality;
            var b1 = new SolidBrush(Selected ? Color.Black : Color.FromArgb(0, 149, 210));
            graphics.FillRegion(b1, m_Border);
            b1.Dispose();
            // When Selected is true, the content is black as well, so the whole balloon is one
            // colour.
            var b2 = new SolidBrush(Selected ? Color.Black : BackColor);

            graphics.FillRegion(b2, m_Content);
            b2.Dispose();
            m_Content.Translate(-startPoint.X, -startPoint.Y);
            m_Border.Translate(-startPoint.X, -startPoint.Y);
            var stringSize = new SizeF();


            // we need to check not only for width, but also for height 
            string textToDraw = Title + Environment.NewLine + Text;

            // Measures the title and value together against both the width and the height of the
            // control, replacing Font with one 0.1 point smaller until the text fits or the size
            // is down to 0.1.
            while (true)
            {
                stringSize = graphics.MeasureString(textToDraw, Font);
                // For example, a 9-point font that is too wide is retried at 8.9, then 8.8, and so
                // on. The ternary clamps the next size to 0.1, which ends the loop. The shrunk
                // Font is kept, so later paints start from it.
                if (stringSize.Width <= Width && stringSize.Height <= Height || Font.Size == 0.1f)
                {
                    break;
                }
                Font = new Font(Font.FontFamily.Name,
                                (float)(Font.Size - 0.1 > 0.1 ? Font.Size - 0.1 : 0.1),
                                Font.Style);
            }
            // If even the smallest size did not fit, the font is reset to 8 points and the text is
            // drawn at that size.
            if (Font.Size == 0.1f)
            {
                Font = new Font(Font.FontFamily.Name, 8, Font.Style);
            }

            var p = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

            // The text is centred both ways in the full width and GetRectHeight, the same area as
            // the border.
            var r = new RectangleF(startPoint, new SizeF(Width, GetRectHeight()));

            var b = new SolidBrush(ForeColor);
            graphics.DrawString(textToDraw, Font, b, r, p);
            b.Dispose();
            p.Dispose();
        }

        /// <summary>
        /// Traces a closed outline clockwise with quarter arcs of diameter 2*radius; GraphicsPath
        /// joins the segments. For example, with radius 10 and width 100, the top edge runs from
        /// x+10 to x+80, and the top-right arc fills x+80 to x+100.
        /// </summary>
        private void DrawRoundRect(GraphicsPath gp, float x, float y, float width, float height, float radius)
        {
            gp.AddLine(x + radius, y, x + width - (radius * 2), y);
            gp.AddArc(x + width - (radius * 2), y, radius * 2, radius * 2, 270, 90);
            gp.AddLine(x + width, y + radius, x + width, y + height - (radius * 2));
            gp.AddArc(x + width - (radius * 2), y + height - (radius * 2), radius * 2, radius * 2, 0,
                      90);
            gp.AddLine(x + width - (radius * 2), y + height, x + radius, y + height);
            gp.AddArc(x, y + height - (radius * 2), radius * 2, radius * 2, 90, 90);
            gp.AddLine(x, y + height - (radius * 2), x, y + radius);
            gp.AddArc(x, y, radius * 2, radius * 2, 180, 90);
            gp.CloseFigure();
        }

        private void CreateRegions()
        {
            // Emptying first means the Union calls below set each region to its path instead of
            // adding to the old shape.
            m_Border.MakeEmpty();
            m_Content.MakeEmpty();

            var gp = new GraphicsPath();

            //border
            DrawRoundRect(gp, 0, 0, Width, GetRectHeight(), RoundRadius);
            m_Border.Union(gp);
            gp.Reset();

            //content

            DrawRoundRect(gp, BorderWidth,
                          BorderWidth, Width - (BorderWidth * 2),
                          GetRectHeight() - (BorderWidth * 2), RoundRadius);
            m_Content.Union(gp);
            gp.Dispose();
        }

        private int GetRectHeight()
        {
            // Uses 99% of Height, truncated; for example, Height 50 gives 49.
            return (int)(Height * 0.99);
        }
    }
}
