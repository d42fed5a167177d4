// Stand-in for the civil layer: a pressure pipe between two ends, straight or curved in plan.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class PressurePipe : PressurePart
    {
        public PressurePipe() { }

        public override PressurePartType PartType => PressurePartType.Pipe;

        public new Point3d StartPoint { get; set; }

        public new Point3d EndPoint { get; set; }

        public ObjectId StartPartId { get; set; }

        public ObjectId EndPartId { get; set; }

        /// <summary>The parts connected at the ends (structures or other parts).</summary>
        public ObjectId StartConnectedId => StartPartId;

        public ObjectId EndConnectedId => EndPartId;

        /// <summary>The plan arc of a curved pipe; null for a straight one.</summary>
        public PressurePipeCurveGeometry CurveGeometry { get; set; }

        public bool IsCurve => CurveGeometry != null;

        public double InnerDiameter { get; set; }

        public double NominalDiameter { get; set; }

        public double WallThickness { get; set; }

        public double OuterDiameter => InnerDiameter + 2 * WallThickness;

        public double StartElevation => StartPoint.Z;

        public double EndElevation => EndPoint.Z;

        public double ChordLength => new Point2d(StartPoint.X, StartPoint.Y).GetDistanceTo(new Point2d(EndPoint.X, EndPoint.Y));

        public double Bearing => Math.Atan2(EndPoint.Y - StartPoint.Y, EndPoint.X - StartPoint.X);

        public double Length2DCenterToCenter => IsCurve ? CurveGeometry.GetArc2d().Radius * Math.Abs(CurveGeometry.GetArc2d().EndAngle - CurveGeometry.GetArc2d().StartAngle) : ChordLength;

        public double Length3DCenterToCenter => Math.Sqrt(Length2DCenterToCenter * Length2DCenterToCenter + (EndPoint.Z - StartPoint.Z) * (EndPoint.Z - StartPoint.Z));

        public double Slope => ChordLength == 0 ? 0 : (EndPoint.Z - StartPoint.Z) / ChordLength;

        public Point3d CenterPointLocation
        {
            get
            {
                var c = CurveGeometry.GetArc2d().Center;
                return new Point3d(c.X, c.Y, (StartPoint.Z + EndPoint.Z) / 2);
            }
        }

        public double HorizontalRadius => IsCurve ? CurveGeometry.GetArc2d().Radius : 0.0;

        public bool HasVerticalSegments { get; set; }

        public bool IsVerticalCurve { get; set; }

        public bool IsVerticalSag { get; set; }

        public double VerticalRadius { get; set; }

        public double StartStation => StationOffsetOf(StartPoint).station;

        public double EndStation => StationOffsetOf(EndPoint).station;

        public double StartOffset => StationOffsetOf(StartPoint).offset;

        public double EndOffset => StationOffsetOf(EndPoint).offset;

        /// <summary>Cover (ground above the pipe's top) sampled along the pipe, from the reference surface.</summary>
        private IEnumerable<double> Covers()
        {
            if (ReferenceSurfaceId.IsNull)
                yield break;
            var surface = (Surface)ReferenceSurfaceId.GetObject(OpenMode.ForRead);
            for (int i = 0; i <= 10; i++)
            {
                double t = i / 10.0;
                double x = StartPoint.X + (EndPoint.X - StartPoint.X) * t, y = StartPoint.Y + (EndPoint.Y - StartPoint.Y) * t;
                double z = StartPoint.Z + (EndPoint.Z - StartPoint.Z) * t;
                double ground;
                try { ground = surface.FindElevationAtXY(x, y); }
                catch (PointNotOnEntityException) { continue; }
                yield return ground - (z + OuterDiameter / 2);
            }
        }

        public double MinimumCover => Covers().DefaultIfEmpty(0).Min();

        public double MaximumCover => Covers().DefaultIfEmpty(0).Max();
    }
}
