// Stand-in for the civil layer: the flow path of a catchment, the line water takes to the discharge point, cut into segments.
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public class FlowPath
    {
        private readonly Catchment catchment;

        private readonly List<FlowSegment> segments;

        internal FlowPath(Catchment catchment, List<FlowSegment> segments)
        {
            this.catchment = catchment;
            this.segments = segments;
        }

        public int FlowSegmentCount => segments.Count;

        public FlowSegment GetFlowSegmentAt(int index) => segments[index];

        public Point3dCollection GetPath() => new Point3dCollection(catchment.PathPoints.ToArray());

        /// <summary>Sets the path's points: one segment along all of it, of the first segment's type.</summary>
        public void SetPath(Point3dCollection points)
        {
            catchment.PathPoints = points.Cast<Point3d>().ToList();
            var type = segments.Count > 0 ? segments[0].FlowType : TR55FlowSegmentType.Sheet;
            segments.Clear();
            segments.Add(new FlowSegment { Index = 1, FlowType = type, Length = catchment.FlowPathLength });
        }

        /// <summary>Cuts the segment at the index at the length from its start: the first piece keeps the segment, the rest follows it with the segment's type.</summary>
        public void AddSegment(int index, double length)
        {
            var segment = segments[index];
            var rest = new FlowSegment { FlowType = segment.FlowType, SurfaceType = segment.SurfaceType, Length = segment.Length - length };
            segment.Length = length;
            segments.Insert(index + 1, rest);
            for (int i = 0; i < segments.Count; i++)
                segments[i].Index = i + 1;
        }
    }
}
