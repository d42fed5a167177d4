using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;

namespace AeccSetFeatureElevCorridor.Interface
{
	/// <summary>
	/// A point picked for a feature-line elevation change, with the feature line it was picked on
	/// and the corridor it is to follow.
	/// </summary>
	public class PointCorridorRelation
	{
		public PointCorridorRelation(Point3d pointForCalculate, Point3d pointOnBaseFeatureLine, FeatureLine featureLine, Corridor corridor)
		{
			this.PointForCalculate = pointForCalculate;
			this.PointOnBaseFeatureLine = pointOnBaseFeatureLine;
			this.FeatureLine = featureLine;
			this.Corridor = corridor;
		}

		/// <summary>The picked point the nearest vertices and corridor points are measured from.</summary>
		public Point3d PointForCalculate { get; set; }

		/// <summary>The pick projected onto the feature line (where a point would be inserted).</summary>
		public Point3d PointOnBaseFeatureLine { get; set; }

		public FeatureLine FeatureLine { get; set; }

		public Corridor Corridor { get; set; }

		/// <summary>The index of the point nearest p3d in plan; -1 for no points.</summary>
		public static int GetNearestTo(Point3d[] points, Point3d p3d)
		{
			int nearest = -1;
			double best = double.MaxValue;
			for (int i = 0; i < points.Length; i++)
			{
				double d = Autodesk.CS.AutoCAD.Geometry.AcGeom.Distance2D(points[i], p3d);
				if (d < best)
				{
					best = d;
					nearest = i;
				}
			}
			return nearest;
		}

		/// <summary>True when the corridor's plan extents hold the point.</summary>
		public bool IsCorridorIncluded(ObjectId corridorId)
		{
			if (corridorId.IsNull || !(corridorId.GetObject(OpenMode.ForRead) is Corridor corridor))
			{
				return false;
			}
			Extents3d ext = corridor.GeometricExtents;
			Point3d p = this.PointForCalculate;
			return p.X >= ext.MinPoint.X && p.X <= ext.MaxPoint.X && p.Y >= ext.MinPoint.Y && p.Y <= ext.MaxPoint.Y;
		}
	}
}
