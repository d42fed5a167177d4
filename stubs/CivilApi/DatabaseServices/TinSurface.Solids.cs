// Stand-in for the civil layer: solids between a TIN surface and a depth, an elevation or another surface.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class TinSurface
    {
        /// <summary>One solid under each triangle, down by the depth.</summary>
        public ObjectIdCollection CreateSolidsAtDepth(double depth, string layerName, int colorIndex)
            => SolidsDownTo(p => p.Z - depth, layerName, colorIndex);

        /// <summary>One solid under (or over) each triangle, to the elevation.</summary>
        public ObjectIdCollection CreateSolidsAtFixedElevation(double elevation, string layerName, int colorIndex)
            => SolidsDownTo(p => elevation, layerName, colorIndex);

        /// <summary>One solid under each triangle, to the other surface (where it has no elevation, the triangle gets none).</summary>
        public ObjectIdCollection CreateSolidsAtSurface(ObjectId bottomSurfaceId, string layerName, int colorIndex)
        {
            var bottom = (Surface)bottomSurfaceId.GetObject(OpenMode.ForRead);
            return SolidsDownTo(p => bottom.FindElevationAtXY(p.X, p.Y), layerName, colorIndex);
        }

        private static readonly System.Reflection.MethodInfo SetBoundary =
            typeof(Solid3d).GetMethod("SetBoundary", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

        private ObjectIdCollection SolidsDownTo(Func<Point3d, double> bottomAt, string layerName, int colorIndex)
        {
            var ids = new ObjectIdCollection();
            var corners = TriangleCorners;
            for (int i = 0; i + 2 < corners.Count; i += 3)
            {
                var top = new[] { corners[i], corners[i + 1], corners[i + 2] };
                var points = new List<Point3d>(top);
                try
                {
                    foreach (var p in top)
                        points.Add(new Point3d(p.X, p.Y, bottomAt(p)));
                }
                catch (PointNotOnEntityException)
                {
                    continue;
                }
                var solid = new Solid3d();
                // The host keeps a solid as its boundary faces; the civil layer hands them over as the host does.
                SetBoundary.Invoke(solid, new object[] { points, new[]
                {
                    new[] { 0, 1, 2 }, new[] { 5, 4, 3 },
                    new[] { 0, 3, 4, 1 }, new[] { 1, 4, 5, 2 }, new[] { 2, 5, 3, 0 },
                } });
                solid.Layer = layerName;
                solid.ColorIndex = colorIndex;
                ids.Add(AddDrawn(Database, solid));
            }
            return ids;
        }
    }
}
