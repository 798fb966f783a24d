using System;
using System.Drawing;
using Calsaria.Quantify.Framework;
using Quantify.Framework.CalculateHelpers;
using RenviTra.IEvolution;

namespace Quantify.IEvolutionImplementation
{
    /// <summary>
    /// Helpers over the imaging component: mapping between viewer and image points, an object's
    /// vertices, and its pixel measures converted to a unit.
    /// </summary>
    public static class IEvolutionExtension
    {
        /// <summary>
        /// Maps an image pixel to a client point of the viewer (zoom and scrolling applied).
        /// </summary>
        public static Point GetViewerPoint(this IEViewer viewer, int x, int y)
        {
            return Point.Round(viewer.ImageToViewer(new PointF(x, y)));
        }

        /// <summary>
        /// Maps a client point of the viewer to the image pixel under it.
        /// </summary>
        public static Point GetImagePoint(this IEViewer viewer, int x, int y)
        {
            PointF p = viewer.ViewerToImage(new PointF(x, y));
            return new Point((int)Math.Floor(p.X), (int)Math.Floor(p.Y));
        }

        /// <summary>
        /// The object's vertices in image pixels.
        /// </summary>
        public static Point[] GetPoints(this IEObject ieObject)
        {
            return ieObject.Points.ToArray();
        }

        /// <summary>
        /// The length in unit: the perimeter of a closed polyline, otherwise the sum of the segments.
        /// </summary>
        public static double ConvertLengthToMeasureUnit(this IEObject ieObject, Unit unit, float dpi)
        {
            Point[] points = GetPoints(ieObject);
            var polyLine = ieObject as IEObjectPolyLine;
            double pixels = polyLine != null && polyLine.Closed ? Calculator.GetPerimeter(points) : Calculator.GetLenght(points);
            return Converter.ConvertLengthToMeasureUnit(unit, dpi, pixels);
        }

        /// <summary>
        /// The enclosed area in unit squared.
        /// </summary>
        public static double ConvertAreaToMeasureUnit(this IEObjectPolyLine polyLine, Unit unit, float dpi)
        {
            return Converter.ConvertAreaToMeasureUnit(unit, dpi, Calculator.GetArea(GetPoints(polyLine)));
        }
    }
}
