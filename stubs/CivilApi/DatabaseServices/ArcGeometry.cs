// Stand-in for the civil layer: circular-arc math shared by alignment arcs.
using System;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    internal static class ArcGeometry
    {
        /// <summary>The swept angle from start to end around the centre, in the arc's sense, 0..2π.</summary>
        public static double Delta(Point2d center, Point2d start, Point2d end, bool clockwise)
        {
            double a0 = Math.Atan2(start.Y - center.Y, start.X - center.X);
            double a1 = Math.Atan2(end.Y - center.Y, end.X - center.X);
            double sweep = clockwise ? a0 - a1 : a1 - a0;
            while (sweep < 0)
                sweep += 2 * Math.PI;
            while (sweep >= 2 * Math.PI)
                sweep -= 2 * Math.PI;
            return sweep;
        }
    }
}
