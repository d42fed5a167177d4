// Stand-in for the civil layer: the design cross section of a channel.
using System;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public abstract class ChannelDesignCrossSection
    {
        public abstract CrossSectionType CrossSectionType { get; }

        /// <summary>The section's outline, left to right, as (offset, height above the invert).</summary>
        public Point2dCollection Points => GetSectionPoints();

        /// <summary>The area of the section below the line joining its two top points.</summary>
        public double Area
        {
            get
            {
                var points = Points;
                if (points == null)
                    return 0;
                double sum = 0;
                for (int i = 0; i < points.Count; i++)
                {
                    Point2d a = points[i], b = points[(i + 1) % points.Count];
                    sum += a.X * b.Y - b.X * a.Y;
                }
                return Math.Abs(sum) / 2;
            }
        }

        protected abstract Point2dCollection GetSectionPoints();

        protected static Point2dCollection Outline(params double[] xy)
        {
            var points = new Point2dCollection();
            for (int i = 0; i + 1 < xy.Length; i += 2)
                points.Add(new Point2d(xy[i], xy[i + 1]));
            return points;
        }
    }
}
