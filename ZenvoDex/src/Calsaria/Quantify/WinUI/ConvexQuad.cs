/*
 * Holds the four corner points of a quadrilateral in public, mutable fields; the constructor takes
 * bottom-left before bottom-right, and nothing checks that the shape is convex.
 */
using System.Drawing;
namespace Calsaria.Quantify.WinUI
{
    public class ConvexQuad
    {
        public ConvexQuad(PointF top_left, PointF top_right, PointF bottom_left, PointF bottom_right)
        {
            TopLeft = top_left;
            TopRight = top_right;
            BottomRight = bottom_right;
            BottomLeft = bottom_left;
        }
        public PointF TopLeft;
        public PointF TopRight;
        public PointF BottomRight;
        public PointF BottomLeft;
    }
}
