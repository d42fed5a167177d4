using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.Cogo.Traverse
{
    /// <summary>
    /// Closure figures of one traverse: the linear misclosure between its last point and the
    /// closure point, the precision ratio 1 : N, the angular misclosure, the traverse length and,
    /// for a closed traverse, the enclosed area.
    /// </summary>
    public class CogoClosureSummary
    {
        /// <summary>
        /// N of the precision ratio 1 : N, the traverse length over the error distance; infinity
        /// when the traverse closes exactly.
        /// </summary>
        public double Precision { get; private set; }
        /// <summary>
        /// Length of the misclosure, the square root of the summed latitude and departure errors squared.
        /// </summary>
        public double ErrorDistance { get; private set; }
        /// <summary>
        /// Direction angle (radians, counterclockwise from the X axis) of the misclosure, from the
        /// closure point to the last traverse point.
        /// </summary>
        public double ErrorDirection { get; private set; }
        /// <summary>
        /// Area enclosed by a closed traverse; NaN for an open one.
        /// </summary>
        public double Area { get; private set; }
        /// <summary>
        /// Angular misclosure in radians, as the angular balance rule computes it.
        /// </summary>
        public double AngularMisclosure { get; private set; }
        /// <summary>
        /// Sum of the leg lengths.
        /// </summary>
        public double Perimeter { get; private set; }

        /// <summary>
        /// Summary of a closed traverse whose last point should meet the closure point.
        /// </summary>
        public static CogoClosureSummary CalculateClosedClosureSummary(List<Point2d> points, Point2d poc)
        {
            CogoClosureSummary summary = CalculateLinearClosure(points, poc);
            summary.Area = Math.Abs(ShoelaceArea(points));
            summary.AngularMisclosure = CogoAdjustmentRuleManager.AngularRule.CalculateClosedAngularMisclosure(points);
            return summary;
        }

        /// <summary>
        /// Summary of an open traverse ending at the closure point, with the observed and the
        /// known closing directions.
        /// </summary>
        public static CogoClosureSummary CalculateOpenClosureSummary(List<Point2d> points, Point2d poc, double observeDirection, double closureDirection)
        {
            CogoClosureSummary summary = CalculateLinearClosure(points, poc);
            summary.Area = double.NaN;
            summary.AngularMisclosure = CogoAdjustmentRuleManager.AngularRule.CalculateOpenAngularMisclosure(observeDirection, closureDirection);
            return summary;
        }

        private static CogoClosureSummary CalculateLinearClosure(List<Point2d> points, Point2d poc)
        {
            CogoClosureSummary summary = new CogoClosureSummary();
            double perimeter = 0;
            for (int i = 0; i < points.Count - 1; i++)
            {
                perimeter += points[i].GetDistanceTo(points[i + 1]);
            }
            summary.Perimeter = perimeter;

            // Misclosure in departure (X) and latitude (Y): where the traverse ends minus where it should end.
            Point2d last = points[points.Count - 1];
            double departureError = last.X - poc.X;
            double latitudeError = last.Y - poc.Y;
            double error = Math.Sqrt(departureError * departureError + latitudeError * latitudeError);
            if (CogoAdjustmentRuleBase.DoubleEqualsZero(error))
            {
                summary.ErrorDistance = 0;
                summary.ErrorDirection = 0;
                summary.Precision = double.PositiveInfinity;
            }
            else
            {
                summary.ErrorDistance = error;
                summary.ErrorDirection = new Vector2d(departureError, latitudeError).Angle;
                summary.Precision = perimeter / error;
            }
            return summary;
        }

        /// <summary>
        /// Shoelace area of the points taken as a polygon (the last point joins the first);
        /// positive when they run counterclockwise.
        /// </summary>
        private static double ShoelaceArea(List<Point2d> points)
        {
            double sum = 0;
            for (int i = 0; i < points.Count; i++)
            {
                Point2d p = points[i];
                Point2d q = points[(i + 1) % points.Count];
                sum += p.X * q.Y - q.X * p.Y;
            }
            return sum / 2;
        }
    }
}
