// Stand-in for the civil layer: a pipe of a pipe network, running from a start to an end structure.
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Pipe : Part
    {
        public Pipe() { PartType = PartType.Junction; }

        public override Extents3d GeometricExtents
        {
            get
            {
                var extents = new Extents3d(StartPoint, StartPoint);
                extents.AddPoint(EndPoint);
                return extents;
            }
        }

        /// <summary>A line from the start to the end point, with this pipe's properties.</summary>
        public override void Explode(DBObjectCollection entitySet)
        {
            var line = new Line(StartPoint, EndPoint);
            line.SetPropertiesFrom(this);
            entitySet.Add(line);
        }

        public Point3d StartPoint { get; set; }
        public Point3d EndPoint { get; set; }
        public ObjectId StartStructureId { get; set; }
        public ObjectId EndStructureId { get; set; }

        /// <summary>The object at the start of the pipe (its start structure).</summary>
        public ObjectId StartObjectId => StartStructureId;

        /// <summary>The object at the end of the pipe (its end structure).</summary>
        public ObjectId EndObjectId => EndStructureId;

        /// <summary>Invert elevations at the two ends, in drawing units.</summary>
        public double StartInvertElevation { get; set; }
        public double EndInvertElevation { get; set; }

        public SweptShapeType CrossSectionalShape { get; set; } = SweptShapeType.Circular;
        public PipeSubEntityType SubEntityType { get; set; } = PipeSubEntityType.Straight;
        public FlowDirectionType FlowDirection { get; set; } = FlowDirectionType.StartToEnd;

        /// <summary>Inner diameter (circular) or width, and inner height, in drawing units.</summary>
        public double InnerDiameterOrWidth { get; set; }
        public double InnerHeight { get; set; }

        public bool HasManningCoefficient => ManningCoefficient > 0;
        public double ManningCoefficient { get; set; }
        public double EntryLoss { get; set; }
        public double ExitLoss { get; set; }
        public double AverageLoss { get; set; }

        /// <summary>Results of a drainage analysis, in drawing units.</summary>
        public double HydraulicGradeLineUp { get; set; }
        public double HydraulicGradeLineDown { get; set; }
        public double EnergyGradeLineUp { get; set; }
        public double EnergyGradeLineDown { get; set; }
        public double FlowRate { get; set; }
        public int ReturnPeriod { get; set; }

        /// <summary>Plan length between the centres of the start and end structures.</summary>
        public double Length2DCenterToCenter
        {
            get
            {
                Point3d a = CentreOf(StartStructureId, StartPoint), b = CentreOf(EndStructureId, EndPoint);
                return new Point2d(a.X, a.Y).GetDistanceTo(new Point2d(b.X, b.Y));
            }
        }

        /// <summary>The point at a parameter from 0 (start) to 1 (end) along the straight pipe.</summary>
        public Point3d GetPointAtParam(double param)
        {
            return new Point3d(
                StartPoint.X + (EndPoint.X - StartPoint.X) * param,
                StartPoint.Y + (EndPoint.Y - StartPoint.Y) * param,
                StartPoint.Z + (EndPoint.Z - StartPoint.Z) * param);
        }

        private static Point3d CentreOf(ObjectId structureId, Point3d fallback)
        {
            if (structureId.IsNull || !structureId.IsValid)
                return fallback;
            return structureId.GetObject(OpenMode.ForRead) is Structure s ? s.Position : fallback;
        }
    }
}
