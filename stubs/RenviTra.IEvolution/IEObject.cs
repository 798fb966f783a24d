// Stands in for RenviTra.IEvolution's vector objects (IEObject, IEObjectRuler, IEObjectPolyLine, IEObjectAngle); geometry in image pixels.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace RenviTra.IEvolution
{
    public partial class IEObject
    {
        private List<Point> m_Points = new List<Point>();

        public IEObject()
        {
            LineColor = Color.Red;
            LineWidth = 2;
        }

        /// <summary>
        /// The object's vertices in image pixels.
        /// </summary>
        public List<Point> Points
        {
            get { return m_Points; }
        }

        public Color LineColor { get; set; }

        public int LineWidth { get; set; }

        public bool Selected { get; set; }

        /// <summary>
        /// The bounding rectangle of the vertices.
        /// </summary>
        public Rectangle Rect
        {
            get
            {
                if (m_Points.Count == 0)
                {
                    return Rectangle.Empty;
                }
                return Rectangle.FromLTRB(m_Points.Min(p => p.X), m_Points.Min(p => p.Y), m_Points.Max(p => p.X), m_Points.Max(p => p.Y));
            }
        }

        /// <summary>
        /// The left edge; setting it moves the whole object.
        /// </summary>
        public int Left
        {
            get { return Rect.Left; }
            set { Offset(value - Rect.Left, 0); }
        }

        /// <summary>
        /// The top edge; setting it moves the whole object.
        /// </summary>
        public int Top
        {
            get { return Rect.Top; }
            set { Offset(0, value - Rect.Top); }
        }

        public void Offset(int dx, int dy)
        {
            for (int i = 0; i < m_Points.Count; i++)
            {
                m_Points[i] = new Point(m_Points[i].X + dx, m_Points[i].Y + dy);
            }
        }

        /// <summary>
        /// True when obj is the same kind of object with the same geometry.
        /// </summary>
        public virtual bool IsEquals(IEObject obj)
        {
            return obj != null && obj.GetType() == GetType() && obj.m_Points.SequenceEqual(m_Points);
        }

        public virtual IEObject Clone()
        {
            IEObject copy = (IEObject)MemberwiseClone();
            copy.m_Points = new List<Point>(m_Points);
            return copy;
        }

        internal void Draw(Graphics g, IEViewer viewer)
        {
            if (m_Points.Count == 0)
            {
                return;
            }
            PointF[] points = m_Points.Select(p => viewer.ImageToViewer(p)).ToArray();
            using (Pen pen = new Pen(LineColor, LineWidth))
            {
                DrawShape(g, pen, points);
            }
            if (Selected)
            {
                foreach (PointF p in points)
                {
                    g.FillRectangle(Brushes.White, p.X - 3, p.Y - 3, 6, 6);
                    g.DrawRectangle(Pens.Black, p.X - 3, p.Y - 3, 6, 6);
                }
            }
        }

        protected virtual void DrawShape(Graphics g, Pen pen, PointF[] points)
        {
            if (points.Length > 1)
            {
                g.DrawLines(pen, points);
            }
        }
    }

    /// <summary>
    /// A ruler between two points, drawn with end marks.
    /// </summary>
    public partial class IEObjectRuler : IEObject
    {
        public IEObjectRuler()
        {
        }

        public IEObjectRuler(Point start, Point end)
        {
            Points.Add(start);
            Points.Add(end);
        }

        protected override void DrawShape(Graphics g, Pen pen, PointF[] points)
        {
            base.DrawShape(g, pen, points);
            if (points.Length < 2)
            {
                return;
            }
            double dx = points[1].X - points[0].X, dy = points[1].Y - points[0].Y;
            double length = Math.Sqrt(dx * dx + dy * dy);
            if (length == 0)
            {
                return;
            }
            float nx = (float)(-dy / length * 6), ny = (float)(dx / length * 6);
            foreach (PointF p in new[] { points[0], points[1] })
            {
                g.DrawLine(pen, p.X - nx, p.Y - ny, p.X + nx, p.Y + ny);
            }
        }
    }

    /// <summary>
    /// A polyline; closed, it is a polygon.
    /// </summary>
    public partial class IEObjectPolyLine : IEObject
    {
        public IEObjectPolyLine()
        {
        }

        public IEObjectPolyLine(bool closed, params Point[] points)
        {
            Closed = closed;
            Points.AddRange(points);
        }

        public bool Closed { get; set; }

        public override bool IsEquals(IEObject obj)
        {
            return base.IsEquals(obj) && ((IEObjectPolyLine)obj).Closed == Closed;
        }

        protected override void DrawShape(Graphics g, Pen pen, PointF[] points)
        {
            if (Closed && points.Length > 2)
            {
                g.DrawPolygon(pen, points);
            }
            else
            {
                base.DrawShape(g, pen, points);
            }
        }
    }

    /// <summary>
    /// An angle: point 0 is the vertex, points 1 and 2 the ends of its arms.
    /// </summary>
    public partial class IEObjectAngle : IEObject
    {
        public IEObjectAngle()
        {
        }

        public IEObjectAngle(Point vertex, Point arm1, Point arm2)
        {
            Points.Add(vertex);
            Points.Add(arm1);
            Points.Add(arm2);
        }

        /// <summary>
        /// The angle between the arms in degrees (0 to 180).
        /// </summary>
        public double Angle
        {
            get
            {
                if (Points.Count < 3)
                {
                    return 0;
                }
                double a1 = Math.Atan2(Points[1].Y - Points[0].Y, Points[1].X - Points[0].X);
                double a2 = Math.Atan2(Points[2].Y - Points[0].Y, Points[2].X - Points[0].X);
                double degrees = Math.Abs(a1 - a2) * 180 / Math.PI;
                return degrees > 180 ? 360 - degrees : degrees;
            }
        }

        protected override void DrawShape(Graphics g, Pen pen, PointF[] points)
        {
            if (points.Length > 1)
            {
                g.DrawLine(pen, points[0], points[1]);
            }
            if (points.Length > 2)
            {
                g.DrawLine(pen, points[0], points[2]);
            }
        }
    }
}
