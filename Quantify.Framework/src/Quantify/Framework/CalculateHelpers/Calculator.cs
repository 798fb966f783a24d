/*
 * Static geometry helpers work on System.Drawing points: polygon area, open-path length, closed
 * perimeter and straight-line distance, with both length sums built on GetDistance.
 * GetMapCalibration turns a map zoom level and latitude into a scale value, and none of the static
 * methods reads instance state.
 */
using System;
using Quantify.Framework.Domain;
using Calsaria.Quantify.Framework;
using System.Drawing;

namespace Quantify.Framework.CalculateHelpers
{ 
    public class Calculator
    {
        private double CalibrationBarLengthInPixels;

        public static double GetArea(Point[] points)
        {
            // Shoelace formula: each vertex is crossed with the next, the last wrapping to the
            // first, then the sum is halved and made positive so winding order does not matter.
            // Square (0,0),(2,0),(2,2),(0,2): 0+4+4+0=8, area 4.
            double area = 0.0f;
            for (int i = 0; i <= points.Length - 1; i++)
            {
                if (i == points.Length - 1)
                {
                    area += (points[i].X * points[0].Y - points[0].X * points[i].Y);
                }
                else
                {
                    area += (points[i].X * points[i + 1].Y - points[i + 1].X * points[i].Y);
                }
            }
            area /= 2;
            if (area < 0)
            {
                area *= -1;
            }
            return area;
        }

        public Point ExtreemePointUP()
        {
            return new Point();
        }

        public static double GetLenght(Point[] points)
        {
            double length = 0.0f;
            // Open path with no closing edge, so a single point or an empty array gives 0.
            for (int i = 0; i < points.Length - 1; i++)
            {
                length += GetDistance(points[i], points[i + 1]);
            }
            return length;
        }

        public static double GetPerimeter(Point[] points)
        {
            double perimeter = 0.0f;
            for (int i = 0; i < points.Length - 1; i++)
            {
                perimeter += GetDistance(points[i], points[i + 1]);
            }
            // Closing edge back to the first point, which needs at least one point.
            perimeter += GetDistance(points[points.Length - 1], points[0]);
            return perimeter;
        }

        public static double GetDistance(Point pointOne, Point pointTwo)
        {
            int diffX = Math.Abs(pointOne.X - pointTwo.X);
            int diffY = Math.Abs(pointOne.Y - pointTwo.Y);
            double Xsquared = Math.Pow(diffX, 2);
            double Ysquared = Math.Pow(diffY, 2);
            return Math.Sqrt(Xsquared + Ysquared);
        }

        public static double GetMapCalibration(int MapsZoomLevel, decimal MapsLatValue)
        {
            double earthCircMeters = 40075040;
            double mapLat = Convert.ToDouble(MapsLatValue);
            // Ground resolution for 2^(zoom+8) pixels around the equator, scaled by cos(latitude).
            // At zoom 10 and latitude 0: 40075040/262144 ≈ 152.874, and the next line inverts it
            // to ≈ 0.006541.
            double lengthOneImageMeters = earthCircMeters * Math.Cos(mapLat * (Math.PI / 180)) / Math.Pow(2, MapsZoomLevel + 8);
            double metersOnOnePixel = 1 / lengthOneImageMeters;
            double[] mampsScale = { 0, 0, 0, 0, 500000, 200000, 100000, 50000, 20000, 10000, 5000, 2000, 2000, 1000, 500, 200, 100, 50, 20, 10, 10 };
            // MapsZoomLevel must be 0..20 to index the table; zooms 0 to 3 yield 0, and zoom 10
            // gives ≈ 0.006541 × 5000 ≈ 32.71.
            return metersOnOnePixel * mampsScale[MapsZoomLevel];
        }

    }

}
