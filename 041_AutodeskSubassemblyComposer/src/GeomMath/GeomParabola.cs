using System;
using System.Collections.Generic;

namespace Autodesk.SubassemblyComposer.GeomMath
{
    /// <summary>
    /// A parabola over the chord from the first to the second point, bulging by the mid-ordinate
    /// to the left of the chord direction (upward for a chord running toward +X).
    /// </summary>
    public class GeomParabola
    {
        private readonly GeomPoint _start;
        private readonly GeomPoint _end;
        private readonly double _midOrdinate;

        public GeomParabola(GeomPoint start, GeomPoint end, double midOrdinate)
        {
            _start = start;
            _end = end;
            _midOrdinate = midOrdinate;
        }

        /// <summary>
        /// tessellation segments give tessellation + 1 points, both ends included; fewer than one
        /// segment is taken as one.
        /// </summary>
        public List<GeomPoint> GetPoints(int tessellation)
        {
            if (tessellation < 1)
                tessellation = 1;
            double dx = _end.X - _start.X;
            double dy = _end.Y - _start.Y;
            double length = Math.Sqrt(dx * dx + dy * dy);
            double nx = -dy / length;
            double ny = dx / length;
            var points = new List<GeomPoint>();
            for (int i = 0; i <= tessellation; i++)
            {
                double t = (double)i / tessellation;
                double ordinate = 4 * _midOrdinate * t * (1 - t);
                points.Add(new GeomPoint(_start.X + t * dx + nx * ordinate, _start.Y + t * dy + ny * ordinate));
            }
            return points;
        }
    }
}
