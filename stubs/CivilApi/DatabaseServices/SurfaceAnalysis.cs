// Stand-in for the civil layer: the analyses of a surface (water drop paths).
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Entity = Autodesk.AutoCAD.DatabaseServices.Entity;

namespace Autodesk.Civil.DatabaseServices
{
    public class SurfaceAnalysis
    {
        private readonly Surface surface;

        internal SurfaceAnalysis(Surface surface) { this.surface = surface; }

        /// <summary>Draws the path water takes downhill from the point, step by step along the steepest slope, until it leaves the surface or stops falling.</summary>
        public ObjectIdCollection CreateWaterdrop(Point2d location, WaterdropObjectType objectType)
        {
            var path = new Point3dCollection();
            double x = location.X, y = location.Y;
            // The drop moves in fixed plan steps of a five-hundredth of the surface extent (at
            // least 0.001) against the local gradient, for at most 10000 steps, so the path only
            // approximates the steepest descent. Civil 3D traces the path across the triangle
            // faces.
            double step = Math.Max(surface.ExtentSize() / 500.0, 1e-3);
            for (int i = 0; i < 10000; i++)
            {
                double z;
                try { z = surface.FindElevationAtXY(x, y); }
                catch (PointNotOnEntityException) { break; }
                if (path.Count > 0 && z >= path[path.Count - 1].Z - 1e-9)
                    break;
                path.Add(new Point3d(x, y, z));
                Vector2d down = surface.Gradient(x, y).Negate();
                if (down.Length < 1e-12)
                    break;
                down = down.GetNormal() * step;
                x += down.X;
                y += down.Y;
            }
            var ids = new ObjectIdCollection();
            if (path.Count < 2)
                return ids;
            if (objectType == WaterdropObjectType.Polyline3D)
            {
                var polyline3d = new Polyline3d();
                var id = Surface.AddDrawn(surface.Database, polyline3d);
                using (var tr = surface.Database.TransactionManager.StartTransaction())
                {
                    var opened = (Polyline3d)tr.GetObject(id, OpenMode.ForWrite);
                    foreach (Point3d point in path)
                        opened.AppendVertex(new PolylineVertex3d(point));
                    tr.Commit();
                }
                ids.Add(id);
            }
            else
            {
                var polyline = new Polyline();
                for (int i = 0; i < path.Count; i++)
                    polyline.AddVertexAt(i, new Point2d(path[i].X, path[i].Y), 0, 0, 0);
                ids.Add(Surface.AddDrawn(surface.Database, polyline));
            }
            return ids;
        }
    }
}
