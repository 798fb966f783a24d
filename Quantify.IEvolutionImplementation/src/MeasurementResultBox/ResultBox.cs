using System.Drawing;
using RenviTra.IEvolution;
using Calsaria.Quantify.Framework;
using Quantify.IEvolutionImplementation.Properties;

namespace Quantify.IEvolutionImplementation.MeasurementResultBox
{
    /// <summary>
    ///     Represents abstract ResultBox on the UI
    /// </summary>
    public abstract class ResultBox
    {
        #region Protected Fields (3) 

        /// <summary>
        ///     The image viewer
        /// </summary>
        protected IEViewer m_ieViewer;

        protected IEObject m_ieObject;
        protected string m_title;

        #endregion Protected Fields 

        #region Properties (1) 
        /// <summary>
        ///     Gets or sets whether control is visible or not
        /// </summary>
        /// <value>
        ///     True is control is visible, false otherwise
        /// </value>
        public abstract bool Visible { get; set; }

        #endregion Properties 

        #region Protected Methods (2) 

        /// <summary>
        ///     Sets the text of the control according to the existing parameters
        /// </summary>
        /// <param name="unit">The unit.</param>
        /// <param name="scale">The scale.</param>
        /// <param name="decimals">The decimals.</param>
        protected abstract void SetText(Unit unit, double scale, int decimals);

        /// <summary>
        ///     Sets the new control position according to the image that this result box displayed on.
        /// </summary>
        protected abstract void SetPosition();

        #endregion Protected Methods 

        #region Public Methods (4) 

        /// <summary>
        ///     Redraws the ResultBox
        /// </summary>
        /// <param name="unit">The unit.</param>
        /// <param name="scale">The scale.</param>
        /// <param name="decimals">The decimals.</param>
        public virtual void Redraw(Unit unit, double scale, int decimals)
        {
            // The text is set before the position.
            SetText(unit, scale, decimals);
            SetPosition();
        }

        /// <summary>
        ///     Draws the on image.
        /// </summary>
        /// <param name="image">The image.</param>
        /// <param name="zoom">The zoom.</param>
        /// <param name="width">The width of the image.</param>
        /// <param name="height">The height of the image.</param>
        public virtual void DrawOnImage(Graphics image, double zoom, int width, int height)
        {
        }

        /// <summary>
        ///     Gets the measure result.
        /// </summary>
        /// <param name="unit">The unit.</param>
        /// <param name="scale">The scale.</param>
        /// <returns>The measure result</returns>
        public double GetMeasureResult(Unit unit, double scale)
        {
            double result = 0;
            // For an angle, the value is returned as is, without applying the unit or the scale.
            if (m_ieObject is IEObjectAngle)
            {
                result = Angle.Angle;
                return result;
            }

            // For a closed polyline the value is an area, so it is divided by scale squared; for
            // an open polyline it is a length, divided by scale. For example, with a scale of 2,
            // an area of 8 becomes 2 and a length of 8 becomes 4.
            if (m_ieObject is IEObjectPolyLine)
            {
                if (PolyLine.Closed)
                {
                    // The conversion uses the horizontal DPI of the image's graphics.
                    result = PolyLine.ConvertAreaToMeasureUnit(unit, m_ieViewer.Image.GetGraphics().DpiX);
                    result = result / (scale * scale);
                }
                else
                {
                    result = m_ieObject.ConvertLengthToMeasureUnit(unit, m_ieViewer.Image.GetGraphics().DpiX);
                    result = result / scale;
                }
            }
            else
            {
                // Any object that is neither an angle nor a polyline falls back to the stored
                // RulerLength, with unit and scale not applied.
                result = RulerLength;
            }

            return result;
        }

        /// <summary>
        ///     Gets the circumference.
        /// </summary>
        /// <param name="unit">The unit.</param>
        /// <param name="scale">The scale.</param>
        /// <returns></returns>
        public double GetCircumference(Unit unit, double scale)
        {
            // The circumference is defined only for a closed polyline; every other object gives 0.
            double result = 0;
            if (m_ieObject is IEObjectPolyLine && PolyLine.Closed)
            {
                result = m_ieObject.ConvertLengthToMeasureUnit(unit, m_ieViewer.Image.GetGraphics().DpiX);
                result = result / scale;
            }
            else
            {
                result = 0;
            }

            return result;
        }

        #endregion Public Methods 

        /// <summary>
        /// Gets the parent
        /// </summary>
        public IEObject Parent
        {
            get { return m_ieObject; }
        }

        /// <summary>
        ///     Gets or sets the control location
        /// </summary>
        public Point? Location { get; set; }

        /// <summary>
        ///     Gets or sets the ruler's length
        /// </summary>
        /// <value>
        ///     The ruler's length
        /// </value>
        public double RulerLength { get; set; }

        /// <summary>
        ///     Gets or sets the measure unit.
        /// </summary>
        /// <value>
        ///     The measure unit.
        /// </value>
        public string RulerUnit { get; set; }

        /// <summary>
        ///     Gets the PolyLine.
        /// </summary>
        /// <value>
        ///     The PolyLine
        /// </value>
        protected IEObjectPolyLine PolyLine
        {
            get { return m_ieObject as IEObjectPolyLine; }
        }

        /// <summary>
        ///     Gets the ruler.
        /// </summary>
        /// <value>
        ///     The ruler.
        /// </value>
        protected IEObjectRuler Ruler
        {
            get { return m_ieObject as IEObjectRuler; }
        }

        /// <summary>
        /// Gets the angle
        /// </summary>
        protected IEObjectAngle Angle
        {
            get { return m_ieObject as IEObjectAngle; }
        }

        /// <summary>
        ///     Gets or sets the title.
        /// </summary>
        /// <value>The title.</value>
        public string Title { get { return m_title; } set { m_title = value; } }

        /// <summary>
        ///     Releases control resources
        /// </summary>
        public virtual void Dispose()
        {
        }

        /// <summary>
        ///     Gets the point that is the higher in vertical axis.
        /// </summary>
        /// <returns>
        ///     The Y axis value
        /// </returns>
        protected int GetTop()
        {
            // Min is used because the rectangle may be stored with Top below Bottom or Left right
            // of Right, depending on which way the object was drawn.
            return System.Math.Min(m_ieObject.Rect.Top, m_ieObject.Rect.Bottom);
        }

        /// <summary>
        ///     Gets the point that is the most left one on horizontal axis.
        /// </summary>
        /// <returns>
        ///     The X axis value
        /// </returns>
        protected int GetLeft()
        {
            return System.Math.Min(m_ieObject.Rect.Left, m_ieObject.Rect.Right);
        }

        /// <summary>
        ///     Gets the title.
        /// </summary>
        /// <returns>The title</returns>
        protected string GetTitle()
        {
            var lineTitle = Strings.Length + ": ";
            var closedPolylineTitle = Strings.Area + ": ";
            var angleTitle = Strings.Angle + ": ";

            // The angle is checked first. Anything that is neither an angle nor a closed polyline,
            // such as a ruler, gets the length title.
            if (Parent is RenviTra.IEvolution.IEObjectAngle)
            {
                return angleTitle;
            }

            if (PolyLine != null)
            {
                if (!PolyLine.Closed)
                {
                    return lineTitle;
                }
                return closedPolylineTitle;
            }
            return lineTitle;
        }
    }
}
