// Stand-in for the civil layer: a pressure pipe's plan directions, bulge and vertical stretches.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class PressurePipe
    {
        /// <summary>The plan direction (radians from the x axis) the pipe leaves its start in and arrives at its end in.</summary>
        public double StartDir => IsCurve ? Tangent(CurveGeometry.GetArc2d().StartAngle) : Bearing;

        public double EndDir => IsCurve ? Tangent(CurveGeometry.GetArc2d().EndAngle) : Bearing;

        private double Tangent(double radialAngle)
        {
            var arc = CurveGeometry.GetArc2d();
            return radialAngle + (arc.IsClockWise ? -Math.PI / 2 : Math.PI / 2);
        }

        /// <summary>The bulge of a curved pipe (tangent of a quarter of its central angle, negative clockwise); 0 for a straight one.</summary>
        public double Bulge
        {
            get
            {
                if (!IsCurve)
                    return 0.0;
                var arc = CurveGeometry.GetArc2d();
                double sweep = Math.Abs(arc.EndAngle - arc.StartAngle);
                return Math.Tan(sweep / 4) * (arc.IsClockWise ? -1 : 1);
            }
        }

        /// <summary>The stretches between vertical bends; a pipe without bends is one stretch, end to end.</summary>
        [DrawingField]
        private List<PipeVerticalSegment> verticalSegments = new List<PipeVerticalSegment>();

        public void SetVerticalSegments(IEnumerable<PipeVerticalSegment> segments)
        {
            verticalSegments = new List<PipeVerticalSegment>(segments);
            HasVerticalSegments = verticalSegments.Count > 0;
        }

        public PipeVerticalSegment[] GetVerticalSegments()
        {
            if (verticalSegments.Count > 0)
                return verticalSegments.ToArray();
            return new[] { new PipeVerticalSegment { StartParameter = 0, EndParameter = 1, StartElevation = StartPoint.Z, EndElevation = EndPoint.Z } };
        }
    }
}
