// Stand-in for the civil layer: a pipe's connections, resizing, slope holds, stations along its alignment and plan curve.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Pipe
    {
        /// <summary>The geometry of a curved pipe (null for a straight one).</summary>
        public PipeCurveGeometry CurveGeometry
        {
            get => curveGeometry;
            set
            {
                curveGeometry = value;
                if (value == null)
                    return;
                SubEntityType = PipeSubEntityType.Curved;
                StartPoint = value.StartPoint;
                EndPoint = value.EndPoint;
                Radius = value.Radius;
            }
        }

        private PipeCurveGeometry curveGeometry;

        public double KnownFlow { get; set; }

        public double JunctionLoss { get; set; }

        public double Length2D => Length2DCenterToCenter;

        public double Length3D => Length3DCenterToCenter;

        /// <summary>Cover (ground above the pipe's top) at each end, from the reference surface.</summary>
        public double CoverOfStartPoint => CoverAt(StartPoint);

        public double CoverOfEndpoint => CoverAt(EndPoint);

        private double CoverAt(Point3d p)
        {
            var surface = (Surface)RefSurfaceId.GetObject(OpenMode.ForRead);
            return surface.FindElevationAtXY(p.X, p.Y) - (p.Z + OuterHeight / 2);
        }

        public double StartStation => StationOffsetOf(StartPoint).station;

        public double EndStation => StationOffsetOf(EndPoint).station;

        public double StartOffset => StationOffsetOf(StartPoint).offset;

        public double EndOffset => StationOffsetOf(EndPoint).offset;

        private (double station, double offset) StationOffsetOf(Point3d p)
        {
            var alignment = (Alignment)RefAlignmentId.GetObject(OpenMode.ForRead);
            double station = 0, offset = 0;
            alignment.StationOffset(p.X, p.Y, ref station, ref offset);
            return (station, offset);
        }

        /// <summary>The pipe in plan as an arc (a curved pipe) or a line.</summary>
        public CircularArc2d Curve2d
        {
            get
            {
                var start = new Point2d(StartPoint.X, StartPoint.Y);
                var end = new Point2d(EndPoint.X, EndPoint.Y);
                if (curveGeometry == null || Radius == 0)
                    return new CircularArc2d(start, new Point2d((start.X + end.X) / 2, (start.Y + end.Y) / 2), end);
                double half = start.GetDistanceTo(end) / 2;
                double h = Math.Sqrt(Math.Max(Radius * Radius - half * half, 0));
                Vector2d chord = (end - start).GetNormal();
                Vector2d left = new Vector2d(-chord.Y, chord.X);
                double side = (curveGeometry.Clockwise ? -1 : 1) * (curveGeometry.LargeArc ? -1 : 1);
                Point2d centre = new Point2d((start.X + end.X) / 2, (start.Y + end.Y) / 2) + left * (side * h);
                Vector2d toMid = (new Point2d((start.X + end.X) / 2, (start.Y + end.Y) / 2) - centre);
                if (toMid.Length < 1e-12)
                    toMid = left * side;
                Point2d mid = centre + toMid.GetNormal() * Radius * (curveGeometry.LargeArc ? -1 : 1);
                return new CircularArc2d(start, mid, end);
            }
        }

        /// <summary>Connects the end of the pipe to the structure.</summary>
        public void ConnectToStructure(ConnectorPositionType end, ObjectId structureId, bool moveEnd)
        {
            if (end == ConnectorPositionType.StartConnector)
                StartStructureId = structureId;
            else
                EndStructureId = structureId;
            if (!moveEnd)
                return;
            var structure = (Structure)structureId.GetObject(OpenMode.ForRead);
            Point3d at = structure.Position;
            if (end == ConnectorPositionType.StartConnector)
                StartPoint = new Point3d(at.X, at.Y, StartPoint.Z);
            else
                EndPoint = new Point3d(at.X, at.Y, EndPoint.Z);
        }

        public void Disconnect(ConnectorPositionType end)
        {
            if (end == ConnectorPositionType.StartConnector)
                StartStructureId = ObjectId.Null;
            else
                EndStructureId = ObjectId.Null;
        }

        /// <summary>Sets the inner diameter (or width), keeping the inverts.</summary>
        public void ResizeByInnerDiameterOrWidth(double innerDiameterOrWidth, bool useClosestSize)
        {
            // useClosestSize is ignored here; in Civil 3D, true takes the nearest size in the
            // parts list instead of the exact value.
            double startInvert = StartPoint.Z - InnerHeight / 2, endInvert = EndPoint.Z - InnerHeight / 2;
            InnerDiameterOrWidth = innerDiameterOrWidth;
            if (CrossSectionalShape == SweptShapeType.Circular)
                InnerHeight = innerDiameterOrWidth;
            StartPoint = new Point3d(StartPoint.X, StartPoint.Y, startInvert + InnerHeight / 2);
            EndPoint = new Point3d(EndPoint.X, EndPoint.Y, endInvert + InnerHeight / 2);
        }

        /// <summary>Sets the slope keeping the start (end) elevation: the other end moves.</summary>
        public void SetSlopeHoldStart(double slope)
            => EndPoint = new Point3d(EndPoint.X, EndPoint.Y, StartPoint.Z + slope * Length2DCenterToCenter);

        public void SetSlopeHoldEnd(double slope)
            => StartPoint = new Point3d(StartPoint.X, StartPoint.Y, EndPoint.Z - slope * Length2DCenterToCenter);
    }
}
