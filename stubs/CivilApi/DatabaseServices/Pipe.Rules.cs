// Stand-in for the civil layer: a pipe's size, grade, cover and end placement, as the part rules use them.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>StartPoint and EndPoint are the ends of the pipe's centreline.</summary>
    public partial class Pipe
    {
        private const int CoverSamples = 10;

        /// <summary>The surface the pipe's cover is measured from.</summary>
        public override ObjectId RefSurfaceId { get; set; }

        /// <summary>Outside height of the pipe.</summary>
        public double OuterHeight { get; set; }

        /// <summary>Rise over plan run from start to end: negative where the end is lower.</summary>
        public double Slope
        {
            get
            {
                double run = new Point2d(StartPoint.X, StartPoint.Y).GetDistanceTo(new Point2d(EndPoint.X, EndPoint.Y));
                return run == 0 ? 0 : (EndPoint.Z - StartPoint.Z) / run;
            }
        }

        /// <summary>3D length between the structure centres, along the pipe's grade.</summary>
        public double Length3DCenterToCenter
        {
            get
            {
                double plan = Length2DCenterToCenter, rise = EndPoint.Z - StartPoint.Z;
                return Math.Sqrt(plan * plan + rise * rise);
            }
        }

        /// <summary>The least depth of surface over the pipe's outside top; 0 without a surface.</summary>
        public double MinimumCover => CoverRange(out double min, out _) ? min : 0;

        /// <summary>The greatest depth of surface over the pipe's outside top; 0 without a surface.</summary>
        public double MaximumCover => CoverRange(out _, out double max) ? max : 0;

        public bool IsMinCoverViolated(double minCover, ref Point3d[] points, ref double[] parameters, ref double[] values)
            => Violations(c => c < minCover, ref points, ref parameters, ref values);

        public bool IsMaxCoverViolated(double maxCover, ref Point3d[] points, ref double[] parameters, ref double[] values)
            => Violations(c => c > maxCover, ref points, ref parameters, ref values);

        /// <summary>
        /// Moves one end along the pipe's line to the structure's centre, inside or outside edge
        /// plus a distance measured along the grade; the end keeps to the pipe's grade line.
        /// </summary>
        public void AdjustEndpoint(ConnectorPositionType connector, PipeEndLocation location, double distance)
        {
            bool start = connector == ConnectorPositionType.StartConnector;
            ObjectId structureId = start ? StartStructureId : EndStructureId;
            if (structureId.IsNull || !(structureId.GetObject(OpenMode.ForRead) is Structure structure))
                return;
            Point3d end = start ? StartPoint : EndPoint, other = start ? EndPoint : StartPoint;
            var centre = new Point2d(structure.Position.X, structure.Position.Y);
            var toOther = new Point2d(other.X, other.Y) - centre;
            if (toOther.Length == 0)
                return;
            double radius = (structure.InnerDiameterOrWidth ?? 0) / 2;
            double edge = location == PipeEndLocation.StructureCenter ? 0 : location == PipeEndLocation.StructureInsideEdge ? radius : radius + structure.WallThickness;
            double slope = Slope;
            Point2d plan = centre + toOther.GetNormal() * (edge + distance / Math.Sqrt(1 + slope * slope));
            double fullRun = new Point2d(end.X, end.Y).GetDistanceTo(new Point2d(other.X, other.Y));
            double run = plan.GetDistanceTo(new Point2d(other.X, other.Y));
            double z = fullRun == 0 ? end.Z : other.Z + (end.Z - other.Z) * run / fullRun;
            var moved = new Point3d(plan.X, plan.Y, z);
            if (start)
                StartPoint = moved;
            else
                EndPoint = moved;
        }

        private IEnumerable<(Point3d point, double param, double cover)> CoverSamplesAlong()
        {
            if (RefSurfaceId.IsNull || !(RefSurfaceId.GetObject(OpenMode.ForRead) is Surface surface))
                yield break;
            for (int i = 0; i <= CoverSamples; i++)
            {
                double t = (double)i / CoverSamples;
                Point3d p = GetPointAtParam(t);
                double ground;
                try { ground = surface.FindElevationAtXY(p.X, p.Y); }
                catch (PointNotOnEntityException) { continue; }
                yield return (p, t, ground - (p.Z + OuterHeight / 2));
            }
        }

        private bool CoverRange(out double min, out double max)
        {
            min = double.MaxValue;
            max = double.MinValue;
            bool any = false;
            foreach (var s in CoverSamplesAlong())
            {
                min = Math.Min(min, s.cover);
                max = Math.Max(max, s.cover);
                any = true;
            }
            return any;
        }

        private bool Violations(Func<double, bool> broken, ref Point3d[] points, ref double[] parameters, ref double[] values)
        {
            var p = new List<Point3d>();
            var t = new List<double>();
            var v = new List<double>();
            foreach (var s in CoverSamplesAlong())
            {
                if (!broken(s.cover))
                    continue;
                p.Add(s.point);
                t.Add(s.param);
                v.Add(s.cover);
            }
            points = p.ToArray();
            parameters = t.ToArray();
            values = v.ToArray();
            return p.Count > 0;
        }
    }
}
