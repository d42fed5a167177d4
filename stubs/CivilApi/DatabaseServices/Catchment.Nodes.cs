// Stand-in for the civil layer: a catchment's group, plan boundary, flow path length and travel times, and references.
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Catchment
    {
        public ObjectId ContainingGroupId { get; set; }

        public ObjectId ReferencePipeNetworkId { get; set; }

        public ObjectId ReferencePipeNetworkStructureId { get; set; }

        public ObjectId ReferenceSurfaceId { get; set; }

        public bool Exclusionary { get; set; }

        /// <summary>The points of the flow path, from the most distant point to the discharge point.</summary>
        public List<Point3d> PathPoints { get; set; } = new List<Point3d>();

        public Point3d DischargePoint => PathPoints.Count == 0 ? Point3d.Origin : PathPoints[PathPoints.Count - 1];

        public Point3d HydrologicallyMostDistantPoint => PathPoints.Count == 0 ? Point3d.Origin : PathPoints[0];

        public double FlowPathLength
        {
            get
            {
                double length = 0;
                for (int i = 0; i + 1 < PathPoints.Count; i++)
                    length += PathPoints[i].DistanceTo(PathPoints[i + 1]);
                return length;
            }
        }

        public Point2dCollection BoundaryPolyline2d => new Point2dCollection(BoundaryPolyline3d.Cast<Point3d>().Select(p => new Point2d(p.X, p.Y)).ToArray());

        public double Perimeter2d
        {
            get
            {
                var points = BoundaryPolyline3d.Cast<Point3d>().ToList();
                double length = 0;
                for (int i = 0; i < points.Count; i++)
                {
                    Point3d a = points[i], b = points[(i + 1) % points.Count];
                    length += new Point2d(a.X, a.Y).GetDistanceTo(new Point2d(b.X, b.Y));
                }
                return length;
            }
        }

        private IEnumerable<FlowSegment> SegmentsOf(TR55FlowSegmentType type)
        {
            for (int i = 0; i < FlowPath.FlowSegmentCount; i++)
                if (FlowPath.GetFlowSegmentAt(i).FlowType == type)
                    yield return FlowPath.GetFlowSegmentAt(i);
        }

        public int SheetFlowSegments => SegmentsOf(TR55FlowSegmentType.Sheet).Count();

        public double SheetFlowTravelTime => SegmentsOf(TR55FlowSegmentType.Sheet).Sum(s => s.TravelTime);

        public int ShallowFlowSegments => SegmentsOf(TR55FlowSegmentType.ShallowConcentrated).Count();

        public double ShallowFlowTravelTime => SegmentsOf(TR55FlowSegmentType.ShallowConcentrated).Sum(s => s.TravelTime);

        public int ChannelFlowSegments => SegmentsOf(TR55FlowSegmentType.Channel).Count();

        public double ChannelFlowTravelTime => SegmentsOf(TR55FlowSegmentType.Channel).Sum(s => s.TravelTime);

        /// <summary>Creates a catchment with the boundary in the group, in the model space of the group's drawing.</summary>
        public static ObjectId Create(string name, ObjectId styleId, ObjectId catchmentGroupId, ObjectId surfaceId, Point3dCollection boundary)
        {
            var catchment = new Catchment { Name = name, StyleId = styleId, ContainingGroupId = catchmentGroupId, ReferenceSurfaceId = surfaceId };
            catchment.SetBoundary(boundary.Cast<Point3d>());
            return DrawingObjects.AddToModelSpace(catchmentGroupId.Database, catchment);
        }
    }
}
