// Stand-in for the civil layer: a structure's catchment values, surface adjustment, pipe depths and references.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Structure
    {
        public bool AutomaticRimSurfaceAdjustment { get; set; }

        public double SurfaceAdjustmentValue { get; set; }

        public double CatchmentsArea { get; set; }

        public double CatchmentsRunoffCoefficient { get; set; }

        public double CatchmentsTimeOfConcentration { get; set; }

        public double KnownCapacity { get; set; }

        public double HeadwallBaseThickness { get; set; }

        public double HeadwallBaseWidth { get; set; }

        public double VerticalPipeClearance { get; set; }

        /// <summary>Where the structure is inserted.</summary>
        public Point3d Location { get => Position; set => Position = value; }

        public double Station => StationOffset().station;

        public double Offset => StationOffset().offset;

        private (double station, double offset) StationOffset()
        {
            var alignment = (Alignment)RefAlignmentId.GetObject(OpenMode.ForRead);
            double station = 0, offset = 0;
            alignment.StationOffset(Position.X, Position.Y, ref station, ref offset);
            return (station, offset);
        }

        public double SurfaceElevationAtInsertionPoint => ((Surface)RefSurfaceId.GetObject(OpenMode.ForRead)).FindElevationAtXY(Position.X, Position.Y);

        /// <summary>Depths below the rim of the highest pipe top and the lowest pipe bottom.</summary>
        public double PipeUpperTopDepth => (RimElevation ?? Position.Z) - PipeEnds().Select(e => e.top).DefaultIfEmpty(RimElevation ?? Position.Z).Max();

        public double PipeLowestBottomDepth => (RimElevation ?? Position.Z) - PipeEnds().Select(e => e.bottom).DefaultIfEmpty(RimElevation ?? Position.Z).Min();

        private IEnumerable<(double top, double bottom)> PipeEnds()
        {
            for (int i = 0; i < ConnectedPipesCount; i++)
            {
                var pipe = (Pipe)get_ConnectedPipe(i).GetObject(OpenMode.ForRead);
                double centre = pipe.EndStructureId == ObjectId ? pipe.EndPoint.Z : pipe.StartPoint.Z;
                yield return (centre + pipe.OuterHeight / 2, centre - pipe.OuterHeight / 2);
            }
        }

        /// <summary>True where the point lies inside the structure's plan outline.</summary>
        public bool IsPointInsideStructureRegion(Point3d point)
        {
            double dx = point.X - Position.X, dy = point.Y - Position.Y;
            if (BoundingShape == BoundingShapeType.Box)
                return Math.Abs(dx) <= Length / 2 && Math.Abs(dy) <= DiameterOrWidth / 2;
            return Math.Sqrt(dx * dx + dy * dy) <= DiameterOrWidth / 2;
        }

        /// <summary>The pressure pipes connected to the structure.</summary>
        public ObjectIdCollection GetConnectedPressurePipeIds()
        {
            var ids = new ObjectIdCollection();
            foreach (var pipe in DrawingObjects.Where<PressurePipe>(Database, p => p.StartConnectedId == ObjectId || p.EndConnectedId == ObjectId))
                ids.Add(pipe.ObjectId);
            return ids;
        }
    }
}
