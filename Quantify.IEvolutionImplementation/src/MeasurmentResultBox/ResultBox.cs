/*
 * Base for boxes that display the measurement of a viewer object. Redraw calls the subclass's
 * SetText and then SetPosition, in that order. A closed polyline yields an area, an open polyline
 * yields a length, and any other object returns the RulerLength that callers stored. The title
 * prefix follows the same choice.
 */
using System;
using Calsaria.Quantify.Framework;
using RenviTra.IEvolution;
using System.Drawing;

namespace Quantify.IEvolutionImplementation.MeasurmentResultBox
{
    internal abstract class ResultBox
    {
        protected IEViewer m_ieViewer;
        protected IEObject m_ieObject;

        public abstract bool Visible { get; set; }

        protected abstract void SetText(Unit unit, double scale);
        protected abstract void SetPosition();

        public virtual void Redraw(Unit unit, double scale)
        {
            SetText(unit, scale);
            SetPosition();
        }

        public virtual void DrawOnImage(Graphics image)
        { }

        public double GetMeasureResult(Unit unit, double scale)
        {
            double l = 0;

            // Area is divided by scale squared because it grows quadratically: at scale 2, an area
            // of 100 becomes 25. An open polyline's length is divided by scale once. Both use the
            // DPI of the viewer image's graphics.
            if (m_ieObject is IEObjectPolyLine)
            {
                //ծածկույթ
                if (this.PolyLine.Closed)
                {
                    l = this.PolyLine.ConvertAreaToMeasureUnit(unit, m_ieViewer.Image.GetGraphics().DpiX);
                    l = l / (scale * scale);
                }
                //գծիկ
                else
                {
                    l = m_ieObject.ConvertLengthToMeasureUnit(unit, m_ieViewer.Image.GetGraphics().DpiX);
                    l = l / scale;
                }
            }
            else //Ruler
            {
                // The ruler value is not computed here; it is whatever was stored in RulerLength,
                // which defaults to 0.
                l = this.RulerLength;
            }

            return l;
        }

        public double RulerLength
        { get; set; }

        public string RulerUnit
        { get; set; }

        protected RenviTra.IEvolution.IEObjectPolyLine PolyLine
        { get { return m_ieObject as RenviTra.IEvolution.IEObjectPolyLine; } }

        protected RenviTra.IEvolution.IEObjectRuler Ruler
        { get { return m_ieObject as RenviTra.IEvolution.IEObjectRuler; } }

        protected string Title
        { get { return m_ieObject.Name; } }

        public virtual void Dispose()
        { }


        /// <summary>
        /// Min is used so a rectangle whose top and bottom (or left and right) are reversed still
        /// gives its upper-left edge.
        /// </summary>
        protected int GetTop()
        {
            return Math.Min(m_ieObject.Rect.Top, m_ieObject.Rect.Bottom);
        }
        protected int GetLeft()
        {
            return Math.Min(m_ieObject.Rect.Left, m_ieObject.Rect.Right);
        }

        protected string GetTitle()
        {
            string len = Quantify.IEvolutionImplementation.Properties.Strings.Length + ": ";
            string area = Quantify.IEvolutionImplementation.Properties.Strings.Area + ": ";

            // The area label is used only for closed polylines, matching the branch in
            // GetMeasureResult.
            if (this.PolyLine != null)
            {
                if (this.PolyLine.Closed)
                    return area;
                else
                    return len;
            }
            else
                return len;
        }
    }
}
