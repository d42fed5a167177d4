// Stand-in for the civil layer: a surface's areas and slopes, and its elevations along a drawn curve.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Surface : ITerrainSurface
    {
        /// <summary>Plan and sloped areas, elevations and slopes (rise over run) of the triangles.</summary>
        public TerrainSurfaceProperties GetTerrainProperties()
        {
            var p = new TerrainSurfaceProperties();
            var slopes = new List<double>();
            for (int i = 0; i + 2 < corners.Count; i += 3)
            {
                Point3d a = corners[i], b = corners[i + 1], c = corners[i + 2];
                Vector3d normal = (b - a).CrossProduct(c - a);
                p.SurfaceArea2D += Math.Abs(normal.Z) / 2;
                p.SurfaceArea3D += normal.Length / 2;
                if (Math.Abs(normal.Z) > 1e-12)
                    slopes.Add(Math.Sqrt(normal.X * normal.X + normal.Y * normal.Y) / Math.Abs(normal.Z));
            }
            var points = corners.Distinct().ToList();
            p.NumberOfPoints = points.Count;
            if (points.Count > 0)
            {
                p.MinimumElevation = points.Min(c => c.Z);
                p.MaximumElevation = points.Max(c => c.Z);
                p.MeanElevation = points.Average(c => c.Z);
            }
            if (slopes.Count > 0)
            {
                p.MinimumGradeOrSlope = slopes.Min();
                p.MaximumGradeOrSlope = slopes.Max();
                p.MeanGradeOrSlope = slopes.Average();
            }
            return p;
        }

        /// <summary>The surface's elevations along a drawn curve: at its vertices and where it crosses triangle edges.</summary>
        public Point3dCollection SampleElevations(ObjectId curveId)
        {
            var curve = (Curve)curveId.GetObject(OpenMode.ForRead);
            var result = new Point3dCollection();
            // Lines and polylines are cut into one chord per parameter unit, and every other curve
            // into 64 chords. Each chord's plan ends go to the two-point overload, so arc segments
            // are followed as straight chords. Civil 3D samples along the curve itself. A point
            // equal to the previous one is not added twice.
            int steps = Math.Max(1, (int)Math.Ceiling(curve.EndParam - curve.StartParam));
            if (!(curve is Polyline) && !(curve is Polyline3d) && !(curve is Line))
                steps = 64;
            Point3d previous = curve.GetPointAtParameter(curve.StartParam);
            for (int k = 1; k <= steps; k++)
            {
                Point3d next = curve.GetPointAtParameter(curve.StartParam + (curve.EndParam - curve.StartParam) * k / steps);
                foreach (Point3d p in SampleElevations(new Point3d(previous.X, previous.Y, 0), new Point3d(next.X, next.Y, 0)))
                    if (result.Count == 0 || !result[result.Count - 1].IsEqualTo(p))
                        result.Add(p);
                previous = next;
            }
            return result;
        }
    }
}
