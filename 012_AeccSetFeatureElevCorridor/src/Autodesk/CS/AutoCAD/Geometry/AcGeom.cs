using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.CS.AutoCAD.Geometry
{
	/// <summary>Plan geometry helpers: distances, outline polylines.</summary>
	public static class AcGeom
	{
		/// <summary>Distance between two points in plan (Z ignored).</summary>
		public static double Distance2D(Point3d p1, Point3d p2)
		{
			return new Point2d(p1.X, p1.Y).GetDistanceTo(new Point2d(p2.X, p2.Y));
		}

		/// <summary>A lightweight polyline through the points in plan, at the first point's elevation.</summary>
		public static Polyline CreatePolyline(Point3dCollection pts, bool closed)
		{
			var pline = new Polyline();
			for (int i = 0; i < pts.Count; i++)
			{
				pline.AddVertexAt(i, new Point2d(pts[i].X, pts[i].Y), 0, 0, 0);
			}
			if (pts.Count > 0)
			{
				pline.Elevation = pts[0].Z;
			}
			pline.Closed = closed;
			return pline;
		}

		/// <summary>The closed rectangle of the entity's extents in plan.</summary>
		public static Entity GetBoundingPolyline(Entity e)
		{
			Extents3d ext = e.GeometricExtents;
			var pts = new Point3dCollection();
			pts.Add(new Point3d(ext.MinPoint.X, ext.MinPoint.Y, ext.MinPoint.Z));
			pts.Add(new Point3d(ext.MaxPoint.X, ext.MinPoint.Y, ext.MinPoint.Z));
			pts.Add(new Point3d(ext.MaxPoint.X, ext.MaxPoint.Y, ext.MinPoint.Z));
			pts.Add(new Point3d(ext.MinPoint.X, ext.MaxPoint.Y, ext.MinPoint.Z));
			return CreatePolyline(pts, true);
		}
	}
}
