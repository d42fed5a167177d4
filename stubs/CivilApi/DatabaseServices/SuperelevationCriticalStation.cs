// Stand-in for the civil layer: a superelevation critical station of an alignment, with its cross slopes by segment.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class SuperelevationCriticalStation
    {
        public double Station { get; set; }

        public SuperelevationCriticalStationType StationType { get; set; }

        public SuperelevationAttainmentRegionType TransitionRegionType { get; set; }

        public string TransitionDescription { get; set; } = string.Empty;

        public ObjectId ParentAlignmentId { get; set; }

        public string SuperelevationCurveName { get; set; } = string.Empty;

        private readonly Dictionary<SuperelevationCrossSegmentType, double> slopes = new Dictionary<SuperelevationCrossSegmentType, double>();

        private readonly Dictionary<SuperelevationCrossSegmentType, double> smoothing = new Dictionary<SuperelevationCrossSegmentType, double>();

        private readonly HashSet<SuperelevationCrossSegmentType> breaks = new HashSet<SuperelevationCrossSegmentType>();

        public double GetSlope(SuperelevationCrossSegmentType segment) => slopes.TryGetValue(segment, out var s) ? s : 0.0;

        public void SetSlope(SuperelevationCrossSegmentType segment, double slope) => slopes[segment] = slope;

        public double GetSmoothingLength(SuperelevationCrossSegmentType segment) => smoothing.TryGetValue(segment, out var s) ? s : 0.0;

        public void SetSmoothingLength(SuperelevationCrossSegmentType segment, double length) => smoothing[segment] = length;

        public bool IsGradeBreak(SuperelevationCrossSegmentType segment) => breaks.Contains(segment);

        public void BreakSegment(SuperelevationCrossSegmentType segment) => breaks.Add(segment);

        public void RemoveGradeBreak(SuperelevationCrossSegmentType segment) => breaks.Remove(segment);
    }
}
