using System;
using Autodesk.AutoCAD.Geometry;

namespace Report
{
    /// <summary>Angle conversions and point construction for the geometry listings.</summary>
    internal static class Geometry
    {
        /// <summary>
        /// An angle in decimal degrees from 0 up to 360. Mode 0 takes radians, mode 1 degrees.
        /// </summary>
        public static double AngleToDecimalDegrees(double angle, int mode)
        {
            double degrees = mode == 1 ? angle : angle * 180.0 / Math.PI;
            degrees %= 360.0;
            if (degrees < 0)
                degrees += 360.0;
            return degrees;
        }

        /// <summary>An angle in radians. Mode 1 takes degrees, mode 0 radians.</summary>
        public static double AngleToRadians(double angle, int mode)
        {
            return mode == 1 ? angle * Math.PI / 180.0 : angle;
        }

        /// <summary>
        /// The point at the distance from pt, in the direction from basePt to pt turned by angle
        /// (radians, counter-clockwise; mode 1 gives the angle in degrees).
        /// </summary>
        public static Point2d Point_Angle_Distance(Point2d pt, Point2d basePt, double angle, double distance, int mode)
        {
            double direction = Math.Atan2(pt.Y - basePt.Y, pt.X - basePt.X) + AngleToRadians(angle, mode);
            return new Point2d(pt.X + distance * Math.Cos(direction), pt.Y + distance * Math.Sin(direction));
        }
    }
}
