// Stand-in for the civil layer: the design details of alignment elements and their parts (directions, tangents, spiral values).
using System;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>
    /// Details worked out from each element's geometry. Every element made here is a fixed one,
    /// in no curve group (group indexes -1). Directions are radians counter-clockwise from east.
    /// </summary>
    public static class AlignmentEntityDetails
    {
        private static double Heading(Point2d a, Point2d b) => Math.Atan2(b.Y - a.Y, b.X - a.X);

        private static Point2d Mid(Point2d a, Point2d b) => new Point2d((a.X + b.X) / 2, (a.Y + b.Y) / 2);

        /// <summary>The direction of travel at a point of a circular arc about the centre.</summary>
        private static double ArcTangent(Point2d center, Point2d p, bool clockwise)
            => Math.Atan2(p.Y - center.Y, p.X - center.X) + (clockwise ? -Math.PI / 2 : Math.PI / 2);

        private static Point2d ArcPoint(Point2d center, Point2d start, bool clockwise, double angle)
        {
            double radius = center.GetDistanceTo(start);
            double a = Math.Atan2(start.Y - center.Y, start.X - center.X) + (clockwise ? -angle : angle);
            return new Point2d(center.X + radius * Math.Cos(a), center.Y + radius * Math.Sin(a));
        }

        extension(AlignmentEntity entity)
        {
            // In this stub every entity reports Fixed at both ends and curve group indexes of -1,
            // whatever its kind, where Civil 3D reports the entity's own constraints and group.
            public AlignmentEntityConstraintType Constraint1 => AlignmentEntityConstraintType.Fixed;
            public AlignmentEntityConstraintType Constraint2 => AlignmentEntityConstraintType.Fixed;
            public int CurveGroupIndex => -1;
            public int CurveGroupSubEntityIndex => -1;
        }

        /// <summary>
        /// HighestDesignSpeed here is the alignment's single DesignSpeed, or 0 when the curve has
        /// no owner collection; Civil 3D takes the highest of the design speeds set by station
        /// along the entity.
        /// </summary>
        extension(AlignmentCurve curve)
        {
            /// <summary>The alignment's design speed, the one speed along all its elements.</summary>
            public double HighestDesignSpeed => curve.owner?.alignment?.DesignSpeed ?? 0.0;
        }

        extension(AlignmentLine line)
        {
            public Point2d MidPoint => Mid(line.StartPoint, line.EndPoint);
            public Point2d PassThroughPoint1 => line.StartPoint;
            public Point2d PassThroughPoint2 => line.EndPoint;
        }

        extension(AlignmentSubEntityLine line)
        {
            public Point2d MidPoint => Mid(line.StartPoint, line.EndPoint);
            public Point2d PassThroughPoint1 => line.StartPoint;
            public Point2d PassThroughPoint2 => line.EndPoint;
        }

        extension(AlignmentArc arc)
        {
            public double StartDirection => ArcTangent(arc.CenterPoint, arc.StartPoint, arc.Clockwise);
            public double EndDirection => ArcTangent(arc.CenterPoint, arc.EndPoint, arc.Clockwise);
            public bool GreaterThan180 => arc.Delta > Math.PI;
            public double MinimumRadius => arc.Radius;
            // Always false in this stub, even where the arc turns opposite to its neighbour, which
            // Civil 3D reports as a reverse curve.
            public bool ReverseCurve => false;
            public double PIStation => arc.StartStation + arc.ExternalTangent;
            public Point2d PassThroughPoint1 => arc.StartPoint;
            public Point2d PassThroughPoint2 => ArcPoint(arc.CenterPoint, arc.StartPoint, arc.Clockwise, arc.Delta / 2);
            public Point2d PassThroughPoint3 => arc.EndPoint;
            public double DirectionAtPoint1 => ArcTangent(arc.CenterPoint, arc.StartPoint, arc.Clockwise);
            public double DirectionAtPoint2 => ArcTangent(arc.CenterPoint, ArcPoint(arc.CenterPoint, arc.StartPoint, arc.Clockwise, arc.Delta / 2), arc.Clockwise);
        }

        extension(AlignmentSubEntityArc arc)
        {
            public double StartDirection => ArcTangent(arc.CenterPoint, arc.StartPoint, arc.Clockwise);
            public double EndDirection => ArcTangent(arc.CenterPoint, arc.EndPoint, arc.Clockwise);
            public double ChordLength => arc.StartPoint.GetDistanceTo(arc.EndPoint);
            public double ChordDirection => Heading(arc.StartPoint, arc.EndPoint);
            public double DeflectedAngle => arc.Delta / 2;
            public double ExternalTangent => arc.Radius * Math.Tan(arc.Delta / 2);
            public double ExternalSecant => arc.Radius * (1 / Math.Cos(arc.Delta / 2) - 1);
            public double MidOrdinate => arc.Radius * (1 - Math.Cos(arc.Delta / 2));
            public bool GreaterThan180 => arc.Delta > Math.PI;
            public double MinimumRadius => arc.Radius;
            public bool ReverseCurve => false;
            public Point2d PIPoint
            {
                get
                {
                    double t = arc.Radius * Math.Tan(arc.Delta / 2);
                    double d = ArcTangent(arc.CenterPoint, arc.StartPoint, arc.Clockwise);
                    return new Point2d(arc.StartPoint.X + t * Math.Cos(d), arc.StartPoint.Y + t * Math.Sin(d));
                }
            }
            public Point2d PassThroughPoint1 => arc.StartPoint;
            public Point2d PassThroughPoint2 => arc.EndPoint;
            public double DirectionAtPoint1 => ArcTangent(arc.CenterPoint, arc.StartPoint, arc.Clockwise);
            public double DirectionAtPoint2 => ArcTangent(arc.CenterPoint, arc.EndPoint, arc.Clockwise);
            public double PIStation => arc.StartStation + arc.Radius * Math.Tan(arc.Delta / 2);
            public Point2d PassThroughPoint3 => ArcPoint(arc.CenterPoint, arc.StartPoint, arc.Clockwise, arc.Delta / 2);
        }

        extension(AlignmentSubEntitySpiral spiral)
        {
            public double A => Math.Sqrt(spiral.SpiralLength * EndRadiusOf(spiral));
            public double K => EndRadiusOf(spiral) == 0 ? 0 : spiral.SpiralLength / (2 * EndRadiusOf(spiral));
            public double Delta => EndRadiusOf(spiral) == 0 ? 0 : spiral.SpiralLength / (2 * EndRadiusOf(spiral));
            public double P => EndRadiusOf(spiral) == 0 ? 0 : spiral.SpiralLength * spiral.SpiralLength / (24 * EndRadiusOf(spiral));
            // TotalX and TotalY keep only the first terms of the clothoid series, so they drift
            // from exact values as Delta grows.
            public double TotalX => spiral.SpiralLength * (1 - Math.Pow(spiral.Delta, 2) / 10);
            public double TotalY => spiral.SpiralLength * spiral.Delta / 3;
            public double LongTangent => spiral.TotalX - spiral.TotalY / Math.Tan(Math.Max(spiral.Delta, 1e-12));
            public double ShortTangent => spiral.TotalY / Math.Sin(Math.Max(spiral.Delta, 1e-12));
            public double StartDirection => Heading(spiral.StartPoint, spiral.SPIPoint);
            public double EndDirection => Heading(spiral.SPIPoint, spiral.EndPoint);
            public double SPIAngle => Math.PI - spiral.Delta;
            public double SPIStation => spiral.StartStation + spiral.LongTangent;
            public Point2d RadialPoint => spiral.EndPoint;
            public bool Compound => Finite(spiral.RadiusIn) > 0 && Finite(spiral.RadiusOut) > 0;
            public double MinimumTransitionLength => spiral.SpiralLength;
            public SpiralCurveType CurveType => Finite(spiral.RadiusIn) == 0 ? SpiralCurveType.InCurve : SpiralCurveType.OutCurve;
            public SpiralDirectionType Direction => Cross(spiral.StartPoint, spiral.SPIPoint, spiral.EndPoint) < 0 ? SpiralDirectionType.Right : SpiralDirectionType.Left;
            // Every spiral reads as a clothoid here; Civil 3D also supports other spiral
            // definitions.
            public SpiralType SpiralDefinition => SpiralType.Clothoid;
        }

        private static double Finite(double radius) => double.IsInfinity(radius) || double.IsNaN(radius) ? 0 : Math.Abs(radius);

        /// <summary>The larger of the two radii, the one the spiral reaches (the other is infinite).</summary>
        private static double EndRadiusOf(AlignmentSubEntitySpiral spiral) => Math.Max(Finite(spiral.RadiusIn), Finite(spiral.RadiusOut));

        private static double Cross(Point2d a, Point2d b, Point2d c) => (b.X - a.X) * (c.Y - b.Y) - (b.Y - a.Y) * (c.X - b.X);
    }
}
