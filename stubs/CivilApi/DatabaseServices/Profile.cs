// Stand-in for the civil layer: a vertical profile along an alignment, straight grades between its vertices.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Profile : Entity
    {
        /// <summary>Station (X) and elevation (Y) of each vertex, in station order.</summary>
        [DrawingField]
        private List<Point2d> vertices = new List<Point2d>();

        public Profile() { }

        public void AddVertex(double station, double elevation)
        {
            int i = 0;
            while (i < vertices.Count && vertices[i].X < station)
                i++;
            vertices.Insert(i, new Point2d(station, elevation));
        }

        public double ElevationAt(double station)
        {
            int i = SegmentAt(station);
            Point2d a = vertices[i], b = vertices[i + 1];
            return a.Y + (b.Y - a.Y) * (station - a.X) / (b.X - a.X);
        }

        /// <summary>Rise over run of the grade at the station (the one ahead at a vertex).</summary>
        public double GradeAt(double station)
        {
            int i = SegmentAt(station);
            Point2d a = vertices[i], b = vertices[i + 1];
            return (b.Y - a.Y) / (b.X - a.X);
        }

        private int SegmentAt(double station)
        {
            for (int i = 0; i + 1 < vertices.Count; i++)
            {
                if (station >= vertices[i].X - 1e-9 && (station < vertices[i + 1].X || (i + 2 == vertices.Count && station <= vertices[i + 1].X + 1e-9)))
                    return i;
            }
            throw new PointNotOnEntityException("The station is outside the profile.");
        }
    }
}
