/*
 * Shows a measurement result as a balloon control on an image viewer, anchored at the midpoint of
 * the longest segment of the measured polyline or ruler. The constructor stores the viewer and
 * object, then creates the control, adds it to the viewer, wires the mouse handlers and finds the
 * longest segment. The base Redraw then sets the text and position. DrawOnImage builds a second,
 * temporary balloon scaled to image pixels and paints it into a Graphics, using the same
 * positioning code in image coordinates. A left-button drag moves the control and shifts the
 * measured object by whole image pixels, and on release the position is recomputed from the
 * segment.
 */
using RenviTra.IEvolution;
using System.Drawing;
using Calsaria.Quantify.Framework;
using Quantify.IEvolutionImplementation.Controls;
using System;
using System.Windows.Forms;
using System.Linq;

namespace Quantify.IEvolutionImplementation.MeasurmentResultBox
{
    class BalloonResultBox : ResultBox
    {
          /// <summary>
          /// Default on-screen balloon size in pixels; DrawOnImage keeps this 2:1 width-to-height
          /// ratio when it scales the box.
          /// </summary>
          private const int Height = 60, Width = 120;
          private const string FontFamily = "Tahoma";
          private const float FontSize = 8.5f;

        BalloonResultBoxControl m_resultBoxControl;
        
        /// <summary>
        /// Indices into the object's point array of the longest segment's endpoints, set by
        /// FindLongestLine; both stay 0 when no segment exists.
        /// </summary>
        int m_firstPointIndex;
        int m_secondPointIndex;

        /// <summary>
        /// Drag state: m_X and m_Y hold the mouse position inside the control at the left-button
        /// press, and the deposition fields carry the fractional image-pixel shift not yet applied
        /// to the object.
        /// </summary>
        bool m_drag;
        int m_X;
        int m_Y;
        float m_PolyLineXDeposition;
        float m_PolyLineYDeposition;

        public BalloonResultBox(IEViewer viewer, IEObject ieObject)
        {
            m_ieViewer = viewer;
            m_ieObject = ieObject;

           // The viewer and object must be assigned first, because Initialize adds the control to
           // the viewer and reads the object's points.
           Initialize();     
        }

        public override bool Visible
        {
            get { return m_resultBoxControl.Visible; }
            set { m_resultBoxControl.Visible = value; }
        }

        protected override void SetText(Unit unit, double scale)
        {
            m_resultBoxControl.Title = this.Title;
            m_resultBoxControl.Font = new System.Drawing.Font(FontFamily, FontSize, FontStyle.Bold);
            // Title prefix plus the result with four decimals, for example "Length: 12.3457"; the
            // ruler unit is appended only when the object is a ruler.
            m_resultBoxControl.Text = this.GetTitle() + this.GetMeasureResult(unit, scale).ToString("F04") + (this.Ruler != null ? (" " + this.RulerUnit) : "");
            m_resultBoxControl.Invalidate();
        }


        protected override void SetPosition()
        {
            SetPosition(m_resultBoxControl, false);
        }

        public override void DrawOnImage(Graphics image)
        {
            BalloonResultBoxControl resultBox = new BalloonResultBoxControl();

            Rectangle viewerRect = m_ieViewer.ClientRectangle;
            int ieWidth = m_ieViewer.Image.Width;
            int ieHeight = m_ieViewer.Image.Height;

            // When the viewer is relatively wider than the image, the box height is scaled by
            // image height over viewer height and the width follows the ratio. Otherwise the width
            // is scaled the same way. Example: viewer 800x600 and image 1600x800 gives 1.33 < 2,
            // so width = 120*1600/800 = 240 and height = 120.
            if ((double)viewerRect.Width / m_ieViewer.ClientRectangle.Height > (double)ieWidth / ieHeight)
            {
                resultBox.Height = (int)((double)m_resultBoxControl.Height * m_ieViewer.Image.Height / m_ieViewer.Height);
                resultBox.Width = (int)((double)resultBox.Height * m_resultBoxControl.Width / m_resultBoxControl.Height);
            }
            else
            {
                resultBox.Width = (int)((double)m_resultBoxControl.Width * m_ieViewer.Image.Width / m_ieViewer.Width);
                resultBox.Height = (int)((double)resultBox.Width * m_resultBoxControl.Height / m_resultBoxControl.Width);
            }

            // A box under 4 pixels on either side is not drawn at all.
            if (resultBox.Height < 4 || resultBox.Width < 4)
                return;

            // Font size is a quarter of the box height, so a 120-pixel box gets size 30.
            resultBox.Font = new System.Drawing.Font(FontFamily, (float)Math.Round((double)resultBox.Height / 4), FontStyle.Bold);
            resultBox.Title = m_resultBoxControl.Title;
            resultBox.Text = m_resultBoxControl.Text;

            // With onImage set to true the midpoint stays in image coordinates instead of being
            // converted to viewer coordinates.
            SetPosition(resultBox, true);

            resultBox.Draw(image, resultBox.Location);
        }

        /// <summary>
        /// Detaches the control from the viewer before disposing it; the box cannot be shown again
        /// afterwards.
        /// </summary>
        public override void Dispose()
        {
            m_ieViewer.Controls.Remove(m_resultBoxControl);
            m_resultBoxControl.Dispose();
        }

        private void SetPosition(BalloonResultBoxControl resultBox, bool onImage)
        {
            Point[] points = new Point[0];
            if (this.PolyLine != null)
                points = this.PolyLine.GetPoints();
            else
                points = Ruler.GetPoints();

            // Stored indices can be out of range if the point count shrank, so the longest segment
            // is searched again.
            if (points.Length <= Math.Max(m_firstPointIndex, m_secondPointIndex))
                FindLongestLine();

            // With fewer than two points there is no segment, and the location is left unchanged.
            if (points.Length < 2)
                return;

            Point p1 = points[m_firstPointIndex];
            Point p2 = points[m_secondPointIndex];

            int x = (p1.X + p2.X) / 2;
            int y = (p1.Y + p2.Y) / 2;
            Point p = onImage ? new Point(x, y) : m_ieViewer.GetViewerPoint(x, y);

            // When both coordinates change in the same direction (a segment slanting down-right on
            // screen), the tail is on the left and the box extends right from the midpoint.
            // Otherwise the box is shifted left by its width. In both cases the box sits directly
            // above the midpoint.
            resultBox.ShowLeftTail = (p1.Y < p2.Y && p1.X < p2.X) || (p1.Y > p2.Y && p1.X > p2.X);
            p.Y -= resultBox.Height;
            if (!resultBox.ShowLeftTail)
                p.X -= resultBox.Width;

            resultBox.Location = p;
        }

        private void Initialize()
        {
            m_resultBoxControl = new BalloonResultBoxControl();
            m_resultBoxControl.Width = Width;
            m_resultBoxControl.Height = Height;
            m_resultBoxControl.Font = new System.Drawing.Font(FontFamily, FontSize, FontStyle.Bold);

            m_ieViewer.Controls.Add(m_resultBoxControl);

             m_resultBoxControl.MouseDown += new MouseEventHandler(resultBoxControl_MouseDown);
            m_resultBoxControl.MouseUp += new MouseEventHandler(resultBoxControl_MouseUp);
            m_resultBoxControl.MouseMove += new MouseEventHandler(resultBoxControl_MouseMove);

            FindLongestLine();
        }

        private void FindLongestLine()
        {
            // Resetting both indices here means an empty or single-point object leaves them at 0.
            m_firstPointIndex = m_secondPointIndex = 0;

            double l, maxl = 0;
            Point[] points = new Point[0];
            int max;

            if (this.PolyLine != null)
            {
                points = PolyLine.GetPoints();
                // A closed polyline also tests the closing edge through the modulo: with 4 points
                // the edges are 0-1, 1-2, 2-3 and 3-0.
                max = (PolyLine.Closed) ? points.Length : points.Length - 1;
            }
            else
            {
                points = Ruler.GetPoints();
                max = points.Length - 1;
            }

           

            for (int i = 0; i < max; i++)
            {
                Point p1 = points[i];
                Point p2 = points[(i + 1) % points.Length];

                // The squared length is enough for comparison; the strict > keeps the first of
                // several equal-length segments.
                l = (p1.X - p2.X) * (p1.X - p2.X) + (p1.Y - p2.Y) * (p1.Y - p2.Y);

                if (l > maxl)
                {
                    maxl = l;
                    m_firstPointIndex = i;
                    m_secondPointIndex = (i + 1) % points.Length;
                }
            }
        }

        void resultBoxControl_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                m_drag = true;
                m_X = e.X;
                m_Y = e.Y;

                // The leftover fraction is cleared at each press, so a new drag starts without
                // carry-over.
                m_PolyLineXDeposition = 0;
                m_PolyLineYDeposition = 0;
            }
        }

        void resultBoxControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                m_drag = false;
                // On release the box returns to the computed segment position rather than where it
                // was dropped.
                SetPosition();
                m_resultBoxControl.Invalidate();
            }
        }

        void resultBoxControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_drag)
            {
                Point oldPoint = m_resultBoxControl.Location;

                //Արդյունքի վահանակը պետք է լինի պատկերի մեջ
                Point newPoint = m_ieViewer.GetImagePoint(m_resultBoxControl.Location.X + e.X, m_resultBoxControl.Location.Y + e.Y);
                // The cursor position is converted to image coordinates, and a move that would
                // reach or leave the image edge is ignored.
                if (newPoint.X <= 0 || newPoint.X >= m_ieViewer.Image.Width || newPoint.Y <= 0 || newPoint.Y >= m_ieViewer.Image.Height)
                    return;
                // Because the control moves with the mouse, e.X - m_X is the offset from the
                // original grab point.
                m_resultBoxControl.Location = new Point(oldPoint.X + e.X - m_X, oldPoint.Y + e.Y - m_Y);

                        //Տեղահանումը պատկերին փոխանցելու համար հաշվարկները կատարում ենք տոկոսային արժեքներով 
                m_PolyLineXDeposition += (float)((e.X - m_X) * 100.0 / m_ieViewer.ZoomX);
                // Viewer pixels are converted to image pixels with the zoom treated as a
                // percentage: at ZoomX 200, a 3-pixel move adds 1.5.
                m_PolyLineYDeposition += (float)((e.Y - m_Y) * 100.0 / m_ieViewer.ZoomY);
                if (Math.Abs(m_PolyLineXDeposition) >= 1 || Math.Abs(m_PolyLineYDeposition) >= 1)
                {
                    // The whole part is applied with its sign and the fraction is kept: 1.5 moves
                    // the object by 1 and leaves 0.5.
                    int xShift = (int)Math.Abs(m_PolyLineXDeposition);
                    int yShift = (int)Math.Abs(m_PolyLineYDeposition);

                    if (m_PolyLineXDeposition < 0)
                        xShift *= -1;
                    if (m_PolyLineYDeposition < 0)
                        yShift *= -1;

                    m_PolyLineXDeposition -= xShift;
                    m_PolyLineYDeposition -= yShift;

                    m_ieObject.Left += xShift;
                    m_ieObject.Top += yShift;
                }
            }
        }
    }
}
