// Stand-in for the civil layer: a feature line made from a polyline, its elevations, grades and curves, and its site.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class FeatureLine
    {
        /// <summary>Bulges of the legs (0 for a straight leg), by leg.</summary>
        private readonly Dictionary<int, double> bulges = new Dictionary<int, double>();

        private readonly HashSet<int> relativePoints = new HashSet<int>();

        private readonly Dictionary<int, double> relativeElevations = new Dictionary<int, double>();

        public Point3dCollection GetPoints() => GetPoints(FeatureLinePointType.AllPoints);

        /// <summary>The surface elevations are held relative to.</summary>
        public ObjectId RelativeSurfaceId { get; set; }

        /// <summary>Creates a siteless feature line from the points of a polyline (2D or 3D).</summary>
        public static ObjectId Create(string name, ObjectId polylineId) => Create(name, polylineId, ObjectId.Null);

        /// <summary>Creates a feature line in the site from the points of a polyline (2D or 3D).</summary>
        public static ObjectId Create(string name, ObjectId polylineId, ObjectId siteId)
        {
            var curve = (Curve)polylineId.GetObject(OpenMode.ForRead);
            var line = new FeatureLine { Name = name, SiteId = siteId };
            int last = (int)Math.Round(curve.EndParam);
            for (int i = 0; i <= last; i++)
                line.Vertices.Add(curve.GetPointAtParameter(i));
            return DrawingObjects.AddToModelSpace(curve.Database, line);
        }

        public static void MoveToNoneSite(ObjectId featureLineId) => ((FeatureLine)featureLineId.GetObject(OpenMode.ForWrite)).SiteId = ObjectId.Null;

        public static void MoveToSite(ObjectId featureLineId, ObjectId siteId) => ((FeatureLine)featureLineId.GetObject(OpenMode.ForWrite)).SiteId = siteId;

        /// <summary>Parameters run over the PI points, one a leg.</summary>
        public override double EndParam => Math.Max(Vertices.Count - 1, 0);

        public override Point3d GetPointAtParameter(double value)
        {
            int i = Math.Min((int)Math.Floor(value), Math.Max(Vertices.Count - 2, 0));
            double t = value - i;
            return Vertices[i] + (Vertices[i + 1] - Vertices[i]) * t;
        }

        /// <summary>The direction of the leg at the point.</summary>
        public Vector3d GetFirstDerivative(Point3d point)
        {
            int i = LegAt(point);
            return Vertices[i + 1] - Vertices[i];
        }

        private int LegAt(Point3d point)
        {
            int best = 0;
            double bestDistance = double.MaxValue;
            for (int i = 0; i + 1 < Vertices.Count; i++)
            {
                Vector2d leg = new Vector2d(Vertices[i + 1].X - Vertices[i].X, Vertices[i + 1].Y - Vertices[i].Y);
                Vector2d to = new Vector2d(point.X - Vertices[i].X, point.Y - Vertices[i].Y);
                double t = leg.Length == 0 ? 0 : Math.Max(0, Math.Min(1, to.DotProduct(leg) / (leg.Length * leg.Length)));
                double d = (to - leg * t).Length;
                if (d < bestDistance)
                {
                    bestDistance = d;
                    best = i;
                }
            }
            return best;
        }

        private int IndexOf(Point3d point)
        {
            for (int i = 0; i < Vertices.Count; i++)
                if (new Point2d(Vertices[i].X, Vertices[i].Y).GetDistanceTo(new Point2d(point.X, point.Y)) < 1e-6)
                    return i;
            throw new ArgumentException("The point is not a point of the feature line.");
        }

        /// <summary>Takes the elevations of the points from the surface.</summary>
        public void AssignElevationsFromSurface(ObjectId surfaceId, bool includeIntermediateGradeBreaks)
        {
            var surface = (Surface)surfaceId.GetObject(OpenMode.ForRead);
            for (int i = 0; i < Vertices.Count; i++)
                Vertices[i] = new Point3d(Vertices[i].X, Vertices[i].Y, surface.FindElevationAtXY(Vertices[i].X, Vertices[i].Y));
        }

        /// <summary>Holds the point at the elevation above (or below) the relative surface.</summary>
        public void SetPointRelativeElevation(Point3d point, bool relative, double elevation)
        {
            int i = IndexOf(point);
            if (!relative)
            {
                relativePoints.Remove(i);
                return;
            }
            relativePoints.Add(i);
            relativeElevations[i] = elevation;
            var surface = (Surface)RelativeSurfaceId.GetObject(OpenMode.ForRead);
            SetPointElevation(i, surface.FindElevationAtXY(point.X, point.Y) + elevation);
        }

        public bool IsElevationRelativeToSurface(Point3d point) => relativePoints.Contains(IndexOf(point));

        public double GetPointRelativeElevation(Point3d point) => relativeElevations.TryGetValue(IndexOf(point), out double e) ? e : 0.0;

        private double Grade(int leg)
        {
            Point3d a = Vertices[leg], b = Vertices[leg + 1];
            double run = new Point2d(a.X, a.Y).GetDistanceTo(new Point2d(b.X, b.Y));
            return run == 0 ? 0 : (b.Z - a.Z) / run;
        }

        /// <summary>The grade of the leg arriving at the point (leaving it).</summary>
        public double GetGradeInAtPoint(Point3d point)
        {
            int i = IndexOf(point);
            if (i == 0)
                throw new ArgumentException("No leg arrives at the first point.");
            return Grade(i - 1);
        }

        public double GetGradeOutAtPoint(Point3d point)
        {
            int i = IndexOf(point);
            if (i + 1 >= Vertices.Count)
                throw new ArgumentException("No leg leaves the last point.");
            return Grade(i);
        }

        /// <summary>The number of curved legs.</summary>
        public int CurvesCount => bulges.Count(b => b.Value != 0);

        public double GetBulge(int leg) => bulges.TryGetValue(leg, out double b) ? b : 0.0;

        /// <summary>The radius of a curved leg (0 for a straight one).</summary>
        public double GetCurveRadius(int leg)
        {
            double bulge = GetBulge(leg);
            if (bulge == 0)
                return 0.0;
            double chord = new Point2d(Vertices[leg].X, Vertices[leg].Y).GetDistanceTo(new Point2d(Vertices[leg + 1].X, Vertices[leg + 1].Y));
            double angle = 4 * Math.Atan(Math.Abs(bulge));
            return chord / (2 * Math.Sin(angle / 2));
        }

        /// <summary>Curves the leg to the radius (0 straightens it).</summary>
        public void SetCurveRadius(int leg, double radius)
        {
            if (radius == 0)
            {
                bulges.Remove(leg);
                return;
            }
            double chord = new Point2d(Vertices[leg].X, Vertices[leg].Y).GetDistanceTo(new Point2d(Vertices[leg + 1].X, Vertices[leg + 1].Y));
            if (chord > 2 * Math.Abs(radius))
                throw new ArgumentException("The radius is too small for the leg.");
            double angle = 2 * Math.Asin(chord / (2 * Math.Abs(radius)));
            bulges[leg] = Math.Sign(radius) * Math.Tan(angle / 4);
        }

        /// <summary>The feature line flattened to a polyline at elevation 0.</summary>
        public Polyline GetFlattenCurve()
        {
            var polyline = new Polyline();
            for (int i = 0; i < Vertices.Count; i++)
                polyline.AddVertexAt(i, new Point2d(Vertices[i].X, Vertices[i].Y), GetBulge(i), 0, 0);
            return polyline;
        }
    }
}
