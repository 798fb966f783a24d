/*
 * Shows a measurement result as a balloon-shaped WinForms control placed over an IEvolution
 * viewer. The constructor calls Initialize, which builds the control, its Color/Font context menu
 * and its mouse handlers, and adds it to the viewer. SetText fills the balloon with the formatted
 * measurement and unit. SetPosition anchors it to the midpoint of the measured object's longest
 * segment, or to a stored Location. Dragging the balloon also moves the measured object, and
 * DrawOnImage renders a scaled copy onto an exported image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RenviTra.IEvolution;
using static RenviTra.IEvolution.IEObjectPolyLine;
using Calsaria.Quantify.Framework;
using Quantify.IEvolutionImplementation.Controls;
using Quantify.IEvolutionImplementation.Properties;


namespace Quantify.IEvolutionImplementation.MeasurementResultBox
{
    public class BalloonResultBox : ResultBox
    {
        /// <summary>
        /// Balloon sizes in pixels: closed polylines get Height3Lines because their text has an
        /// extra perimeter line.
        /// </summary>
        private int Height2Lines = 40;
        private int Height3Lines = 60;
        private int Width = 160;
        private string FontFamily = "Arial";
        private float FontSize = 9f;

        #region fields

        private BalloonResultBoxControl m_resultBoxControl;

        /// <summary>
        /// Indices into the object's point array for the ends of the longest segment, found by
        /// FindLongestLine and used by SetPosition as the anchor.
        /// </summary>
        private int m_firstPointIndex;
        private int m_secondPointIndex;
        /// <summary>
        /// Drag state: m_X/m_Y hold the mouse position inside the control at mouse-down, so each
        /// move is measured as an offset from that grab point.
        /// </summary>
        private bool m_drag;
        private int m_X;
        private int m_Y;

        /// <summary>
        /// Fractional object movement in image pixels not yet applied to the measured object; only
        /// whole pixels are moved and the remainder is carried forward.
        /// </summary>
        private float m_PolyLineXDeposition;
        private float m_PolyLineYDeposition;

        #endregion

        #region Theme Events

        public event EventHandler BackColorChanged;
        public event EventHandler FontChanged;

        #endregion

        public BalloonResultBox(IEViewer viewer, IEObject ieObject, string title, Color backColor, Color fontColor, float fontSize, string fontName)
        {
            m_ieViewer = viewer;
            m_ieObject = ieObject;
            m_title = title;

            // Initialize must run first because it creates m_resultBoxControl, which the colour
            // and font assignments below write to.
            Initialize();

            if (backColor.IsEmpty)
            {
                // An empty backColor falls back to this default blue.
                m_resultBoxControl.BackColor = Color.FromArgb(0, 149, 210);
            }
            else
            {
                m_resultBoxControl.BackColor = backColor;
            }

            if (fontColor.IsEmpty)
            {
                m_resultBoxControl.ForeColor = Color.Black;
            }
            else
            {
                m_resultBoxControl.ForeColor = fontColor;
            }

            // With a null name or a zero size the control keeps its own default font.
            if (fontName != null && fontSize != 0)
            {
                m_resultBoxControl.Font = new Font(fontName, fontSize);
            }
        }

        public override bool Visible
        {
            get { return m_resultBoxControl.Visible; }
            set
            {
                m_resultBoxControl.Visible = value;
            }
        }

        /// <summary>
        /// text al internos del globo
        /// </summary>
        protected override void SetText(Unit unit, double scale, int decimals)
        {

            // Builds a fixed-point format from the precision, so decimals 2 gives "F02", which
            // prints two decimal places.
            string strFormatString = "F0" + decimals.ToString();
            m_resultBoxControl.Title = Title;

            // Closed polylines get a second line with the perimeter, which is why Initialize gives
            // them the three-line height.
            if (m_ieObject is IEObjectPolyLine && ((IEObjectPolyLine)m_ieObject).Closed)
            {
                m_resultBoxControl.Text = GetTitle() + GetMeasureResult(unit, scale).ToString(strFormatString) + " " + GetBallonUnit(unit) + Environment.NewLine + Strings.Perimeter + ": " + GetCircumference(unit, scale).ToString(strFormatString) + " " + GetCircumferenceUnit(unit);
            }
            else
            {
                m_resultBoxControl.Text = GetTitle() + GetMeasureResult(unit, scale).ToString(strFormatString) + " " + GetBallonUnit(unit);
            }

            m_resultBoxControl.Invalidate();
        }

        /// <summary>
        /// devuelve la unidad a mostrar en el globo
        /// </summary>
        public string GetBallonUnit(Unit unit)
        {
            // Unit enum values not matched below keep the "cm" default.
            string strUnit = "cm";
            if (unit == Unit.Centimeters) strUnit = "cm";
            if (unit == Unit.Feet) strUnit = "ft";
            if (unit == Unit.Inches) strUnit = "in";
            if (unit == Unit.Kilometers) strUnit = "km";
            if (unit == Unit.Meters) strUnit = "m";
            if (unit == Unit.Microns) strUnit = "µm";
            if (unit == Unit.Miles) strUnit = "mi";
            if (unit == Unit.Millimeters) strUnit = "mm";
            if (unit == Unit.Nanometers) strUnit = "nm";
            if (unit == Unit.Pixels) strUnit = "px";
            if (unit == Unit.Yards) strUnit = "yd";

            // Rulers and open polylines show a linear unit, closed polylines an area unit, angles
            // degrees, and any other object type no unit at all.
            if (m_ieObject is IEObjectRuler)
            {
                return strUnit;
            }
            else if (m_ieObject is IEObjectPolyLine && ((IEObjectPolyLine)m_ieObject).Closed == false)
            {
                return strUnit;
            }
            else if (m_ieObject is IEObjectPolyLine && ((IEObjectPolyLine)m_ieObject).Closed == true)
            {
                return strUnit + "²";
            }
            else if (m_ieObject is IEObjectAngle)
            {
                return "°";
            }
            else
                return "";

        }

        /// <summary>
        /// devuelve la unidad a mostrar en el globo para perimetro
        /// </summary>
        public string GetCircumferenceUnit(Unit unit)
        {
            // Perimeter is always a length, so unlike GetBallonUnit this never squares the unit or
            // depends on the object type.
            string strUnit = "cm";
            if (unit == Unit.Centimeters) strUnit = "cm";
            if (unit == Unit.Feet) strUnit = "ft";
            if (unit == Unit.Inches) strUnit = "in";
            if (unit == Unit.Kilometers) strUnit = "km";
            if (unit == Unit.Meters) strUnit = "m";
            if (unit == Unit.Microns) strUnit = "µm";
            if (unit == Unit.Miles) strUnit = "mi";
            if (unit == Unit.Millimeters) strUnit = "mm";
            if (unit == Unit.Nanometers) strUnit = "nm";
            if (unit == Unit.Pixels) strUnit = "px";
            if (unit == Unit.Yards) strUnit = "yd";

            return strUnit;

        }

        /// <summary>
        /// posiciona el globo
        /// </summary>
        protected override void SetPosition()
        {
            // A stored Location overrides the automatic anchor on the longest segment.
            if (Location != null)
            {
                SetPosition((Point)Location);
            }
            else
            {
                SetPosition(m_resultBoxControl, false);
            }
        }

        #region overload

        public override void DrawOnImage(Graphics image, double zoom, int width, int height)
        {
            var imageControl = new BalloonResultBoxControl(this);

            // Either branch divides the on-screen balloon size by zoom and keeps its aspect ratio:
            // a 160×40 balloon at zoom 2 becomes 80×20.
            if ((double)width / height >
                (double)width / height)
            {
                imageControl.Height = (int)(m_resultBoxControl.Height / zoom * height / height);
                imageControl.Width = (int)(imageControl.Height * (m_resultBoxControl.Width / zoom) / (m_resultBoxControl.Height / zoom));
            }
            else
            {
                imageControl.Width = (int)(m_resultBoxControl.Width / zoom * width / width);
                imageControl.Height = (int)(imageControl.Width * (m_resultBoxControl.Height / zoom) / (m_resultBoxControl.Width / zoom));
            }
            
         
            // Balloons shrunk below 4 pixels in either dimension are skipped, and the temporary
            // control is disposed.
            if (imageControl.Height < 4 || imageControl.Width < 4)
            {
                imageControl.Dispose();
                return;
            }

            imageControl.Title = m_resultBoxControl.Title;
            imageControl.Text = m_resultBoxControl.Text;

            if (Location != null)
            {
                SetPosition(imageControl, (Point)Location);
            }
            else
            {
                // onImage true keeps the anchor in image coordinates, since the target is the
                // image rather than the viewer.
                SetPosition(imageControl, true);
            }

            // The temporary control only exists to paint once; it is never added to the viewer.
            imageControl.Draw(image, imageControl.Location);
            imageControl.Dispose();
        }
        #endregion

        public override void Dispose()
        {
            // The context menu is disposed explicitly along with the control it is attached to.
            m_ieViewer.Controls.Remove(m_resultBoxControl);
            m_resultBoxControl.ContextMenuStrip.Dispose();
            m_resultBoxControl.Dispose();
        }

        /// <summary>
        /// posiciona el globo
        /// </summary>
        private void SetPosition(Point p)
        {
            // Converts the image point to viewer coordinates, then shifts the box so its
            // bottom-right corner sits on that point.
            Point resultP = IEvolutionExtension.GetViewerPoint(m_ieViewer, p.X, p.Y);

            resultP.X -= m_resultBoxControl.Width;
            resultP.Y -= m_resultBoxControl.Height;

            m_resultBoxControl.Location = resultP;
        }

        private void SetPosition(BalloonResultBoxControl resultBox, Point p)
        {
            // Same bottom-right anchoring, but the point is used as given, without viewer
            // conversion.
            Point resultP = p;

            resultP.X -= resultBox.Width;
            resultP.Y -= resultBox.Height;

            resultBox.Location = resultP;
        }

        private void SetPosition(BalloonResultBoxControl resultBox, bool onImage)
        {
            Point[] points = new Point[0];
            // The point source is whichever of PolyLine, Ruler or Angle is non-null, checked in
            // that order.
            if (PolyLine != null) points = IEvolutionExtension.GetPoints(PolyLine);
            else if (Ruler != null) points = IEvolutionExtension.GetPoints(Ruler);
            else if (Angle != null) points = IEvolutionExtension.GetPoints(Angle);

            // Stored indices can be out of range when the object has lost points, so the longest
            // segment is recomputed before indexing.
            if (points.Length <= Math.Max(m_firstPointIndex, m_secondPointIndex))
            {
                FindLongestLine();
            }

            int x = 0; int y = 0;

            // A single point anchors the balloon directly, and no points leaves the position
            // unchanged.
            if (points.Length < 2)
            {
                if (points.Length < 1) return;
                x = points[0].X;
                y = points[0].Y;
                resultBox.ShowLeftTail = true;
            }
            else
            {
                Point p1 = points[m_firstPointIndex];
                Point p2 = points[m_secondPointIndex];
                x = (p1.X + p2.X) / 2;
                y = (p1.Y + p2.Y) / 2;
                // The left tail is used when both coordinates rise together or fall together.
                // Example: p1 (0,0), p2 (100,50) gives midpoint (50,25) and ShowLeftTail true.
                resultBox.ShowLeftTail = ((p1.Y < p2.Y && p1.X < p2.X) || (p1.Y > p2.Y && p1.X > p2.X));
            }

            Point resultP = onImage ? new Point(x, y) : IEvolutionExtension.GetViewerPoint(m_ieViewer, x, y);

            resultP.Y -= resultBox.Height;
            // The bottom edge always sits on the anchor. With a left tail the box extends
            // rightward from it; otherwise its right edge is on the anchor.
            if (!resultBox.ShowLeftTail) resultP.X -= resultBox.Width;

            resultBox.Location = resultP;
        }

        #region Theme events

        protected virtual void OnBackColorChanged(EventArgs e)
        {
            EventHandler handler = BackColorChanged;
            if (handler != null)
            {
                handler(m_resultBoxControl, e);
            }
        }

        protected virtual void OnFontChanged(EventArgs e)
        {
            EventHandler handler = FontChanged;
            if (handler != null)
            {
                handler(m_resultBoxControl, e);
            }
        }

        #endregion

        #region event handlers

        private void backColorChange_Click(object sender, EventArgs e)
        {
            var colorDiag = new ColorDialog();
            if (colorDiag.ShowDialog() == DialogResult.OK)
            {
                m_resultBoxControl.BackColor = colorDiag.Color;
            }
            colorDiag.Dispose();

            m_resultBoxControl.Invalidate();

            // The event fires even when the dialog is cancelled, passing null EventArgs and the
            // control as sender.
            OnBackColorChanged(null);
        }

        private void fontChange_Click(object sender, EventArgs e)
        {
            var fd = new FontDialog();

            fd.ShowApply = false;
            fd.ShowEffects = true;
            fd.ShowHelp = false;
            fd.AllowScriptChange = false;
            fd.AllowSimulations = false;
            fd.AllowVectorFonts = false;
            fd.AllowVerticalFonts = false;
            fd.ShowColor = true;
            // The dialog limits sizes to 7–9 points, matching the fixed balloon dimensions.
            fd.MaxSize = 9;
            fd.MinSize = 7;
            fd.Font = m_resultBoxControl.Font;
            fd.Color = m_resultBoxControl.ForeColor;

            if (fd.ShowDialog() == DialogResult.OK)
            {
                // Only the chosen name and size are copied into the new Font.
                m_resultBoxControl.Font = new Font(fd.Font.Name, fd.Font.Size);
                m_resultBoxControl.ForeColor = fd.Color;
            }
            fd.Dispose();

            m_resultBoxControl.Invalidate();
            OnFontChanged(null);
        }

        #endregion

        private void Initialize()
        {
            m_resultBoxControl = new BalloonResultBoxControl(this);

            //context menu clores y fuentes
           var cm = new ContextMenuStrip();

           var backColorChange = new ToolStripMenuItem("&Color");
            backColorChange.Click += backColorChange_Click;

           var fontChange = new ToolStripMenuItem("&Font");
            fontChange.Click += fontChange_Click;

            // Menu icons come from the control's image list at indices 0 and 1, so that list needs
            // at least two images.
            backColorChange.Image = m_resultBoxControl.imageListResultBox.Images[0];
            fontChange.Image = m_resultBoxControl.imageListResultBox.Images[1];

           cm.Items.Add(backColorChange);
           cm.Items.Add(fontChange);

          m_resultBoxControl.ContextMenuStrip = cm;

          //dimensiones
          m_resultBoxControl.Width = Width;

          //dimensiones (perimetro del poligono)
          if (m_ieObject is IEObjectPolyLine && ((IEObjectPolyLine)m_ieObject).Closed == true)
          {
              m_resultBoxControl.Height = Height3Lines;
          }
          else
          {
              this.m_resultBoxControl.Height = Height2Lines;
          }

         // Once added to the viewer's controls the balloon draws over the image; Dispose removes
         // it again.
         m_ieViewer.Controls.Add(m_resultBoxControl);

         //eventos
         m_resultBoxControl.MouseDown += resultBoxControl_MouseDown;
         m_resultBoxControl.MouseUp += resultBoxControl_MouseUp;
         m_resultBoxControl.MouseMove += resultBoxControl_MouseMove;

         // Requires m_ieObject, which the constructor assigns before calling Initialize, so the
         // first SetPosition has an anchor segment.
         FindLongestLine();
    }

        private void FindLongestLine()
        {
            // Both indices start at 0 and stay there when no segment is examined. Angles leave len
            // at 0, so they anchor on their first point.
            m_firstPointIndex = m_secondPointIndex = 0;
            double maxSquaredDistance = 0;
            Point[] points = new Point[0];
            int len = 0;

            if (PolyLine != null)
            {
                points = IEvolutionExtension.GetPoints(PolyLine);
                // A closed polyline also checks the closing segment from the last point back to
                // the first, reached through the modulo below.
                len = PolyLine.Closed ? points.Length : points.Length - 1;
            }
            else if (Ruler != null)
            {
                points = IEvolutionExtension.GetPoints(Ruler);
                len = points.Length - 1;
            }
            else if(Angle!=null)
            {                
                points = IEvolutionExtension.GetPoints(Angle);
            }

            for (int i = 0; i < len; i++)
            {
                Point p1 = points[i];
                Point p2 = points[(i + 1) % points.Length];

                // Squared lengths are compared, avoiding a square root. Example: a closed triangle
                // (0,0),(30,0),(0,40) gives 900, 2500 and 1600, so indices become 1 and 2.
                double squaredDistance = (p1.X - p2.X) * (p1.X - p2.X) +
                       (p1.Y - p2.Y) * (p1.Y - p2.Y);

                // Strict comparison keeps the first of equally long segments.
                if (squaredDistance > maxSquaredDistance)
                {
                    maxSquaredDistance = squaredDistance;
                    m_firstPointIndex = i;
                    m_secondPointIndex = (i + 1) % points.Length;
                }
            }
        }

        #region control event handlers

        private void resultBoxControl_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_drag = true;
                m_X = e.X;
                m_Y = e.Y;
                m_PolyLineXDeposition = 0;
                m_PolyLineYDeposition = 0;
            }
        }

        private void resultBoxControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_drag = false;
                // On release the balloon snaps back to its anchor, which has moved along with the
                // object during the drag.
                SetPosition();
                m_resultBoxControl.Invalidate();
            }
        }

        private void resultBoxControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_drag)
            {
                Point p = m_resultBoxControl.Location;

                Point resultP = IEvolutionExtension.GetImagePoint(m_ieViewer, m_resultBoxControl.Location.X + e.X, m_resultBoxControl.Location.Y + e.Y);

                // Moves whose pointer would fall on or outside the image edges in image
                // coordinates are ignored.
                if (resultP.X <= 0 || resultP.X >= m_ieViewer.Image.Width || resultP.Y <= 0 || resultP.Y >= m_ieViewer.Image.Height) return;

                // m_X/m_Y are not updated, so the control follows the pointer keeping the original
                // grab offset.
                m_resultBoxControl.Location = new Point(p.X + e.X - m_X, p.Y + e.Y - m_Y);

                //poligonio hay que ver el movimiento
                m_PolyLineXDeposition += (float)(((e.X - m_X) * 100) / m_ieViewer.ZoomX);
                // Screen movement is converted to image pixels using the zoom: with ZoomX 50 a
                // 1-pixel move adds 2.
                m_PolyLineYDeposition += (float)(((e.Y - m_Y) * 100) / m_ieViewer.ZoomY);

                int xShift = 0;
                int yShift = 0;
                // Once either accumulator reaches a whole pixel, the truncated whole part, with
                // its sign, shifts the measured object and only the fraction is kept.
                if (Math.Abs(m_PolyLineXDeposition) >= 1 || Math.Abs(m_PolyLineYDeposition) >= 1)
                {
                    xShift = (int)Math.Abs(m_PolyLineXDeposition);
                    yShift = (int)Math.Abs(m_PolyLineYDeposition);

                    if (m_PolyLineXDeposition < 0) xShift = xShift * -1;
                    if (m_PolyLineYDeposition < 0) yShift = yShift * -1;

                    m_PolyLineXDeposition = m_PolyLineXDeposition - xShift;
                    m_PolyLineYDeposition = m_PolyLineYDeposition - yShift;

                    m_ieObject.Left = m_ieObject.Left + xShift;
                    m_ieObject.Top = m_ieObject.Top + yShift;
                }
            }
        }

        #endregion
    }
}
