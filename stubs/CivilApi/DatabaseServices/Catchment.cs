// Stand-in for the civil layer: a catchment area draining to a discharge point.
using System.Linq;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Catchment : Entity
    {
        [DrawingField]
        private List<Point3d> boundary = new List<Point3d>();

        [DrawingField]
        private List<FlowSegment> flowSegments = new List<FlowSegment>();

        public Catchment() { }

        public override Extents3d GeometricExtents
        {
            get
            {
                if (boundary.Count == 0)
                    return base.GeometricExtents;
                var extents = new Extents3d(boundary[0], boundary[0]);
                foreach (var p in boundary)
                    extents.AddPoint(p);
                return extents;
            }
        }

        public override string Name { get; set; } = string.Empty;

        /// <summary>The structure (or other object) the catchment discharges to.</summary>
        public ObjectId ReferenceDischargeObjectId { get; set; }

        /// <summary>Sets the closed boundary of the catchment (the first point is not repeated).</summary>
        public void SetBoundary(IEnumerable<Point3d> points)
        {
            boundary = new List<Point3d>(points);
        }

        public Point3dCollection BoundaryPolyline3d
        {
            get => new Point3dCollection(boundary);
            set => boundary = new List<Point3d>(value.Cast<Point3d>());
        }

        /// <summary>A closed 3D polyline along the boundary, with this catchment's properties.</summary>
        public override void Explode(DBObjectCollection entitySet)
        {
            var polyline = new Polyline3d(Poly3dType.SimplePoly, BoundaryPolyline3d, true);
            polyline.SetPropertiesFrom(this);
            entitySet.Add(polyline);
        }

        /// <summary>Plan area inside the boundary, in square drawing units.</summary>
        public double Area2d
        {
            get
            {
                double twice = 0;
                for (int i = 0; i < boundary.Count; i++)
                {
                    Point3d a = boundary[i], b = boundary[(i + 1) % boundary.Count];
                    twice += a.X * b.Y - b.X * a.Y;
                }
                return System.Math.Abs(twice) / 2.0;
            }
        }

        /// <summary>The time-of-concentration flow path and its segments.</summary>
        public FlowPath FlowPath => new FlowPath(this, flowSegments);

        /// <summary>Adds a segment at the end of the flow path.</summary>
        public void AddFlowSegment(FlowSegment segment)
        {
            segment.Index = flowSegments.Count + 1;
            flowSegments.Add(segment);
        }

        public RunoffMethod RunoffMethod { get; set; } = RunoffMethod.RationalFormula;
        public double RunoffCoefficient { get; set; }
        /// <summary>Time of concentration in minutes.</summary>
        public double TimeOfConcentration { get; set; }
        public TimeOfConcentrationCalculationMethod TimeOfConcentrationCalculationMethod { get; set; } = TimeOfConcentrationCalculationMethod.UserDefined;
        public double DurationOfPeak { get; set; }
        public int CompositeCurveNumber { get; set; }
        public HydrographShapeType ShapeType { get; set; } = HydrographShapeType.Curvilinear;
        public int ShapeFactor { get; set; }
        public InitialAbstractionType InitialAbstractionType { get; set; } = InitialAbstractionType.Ratio;
        public double InitialAbstractionDepth { get; set; }
        public double InitialAbstractionFraction { get; set; } = 0.2;
        public double CurveNumberDryingTime { get; set; }

        /// <summary>Surface runoff (SWMM) parameters; percentages 0-100, lengths and depths in drawing units.</summary>
        public double AverageSlope { get; set; }
        public double EquivalentWidth { get; set; }
        public double ImperviousArea { get; set; }
        public double ImperviousNoDepression { get; set; }
        public double ImperviousManningsN { get; set; }
        public double PerviousManningsN { get; set; }
        public double ImperviousDepressionStorageDepth { get; set; }
        public double PerviousDepressionStorageDepth { get; set; }
        public InternalRouting InternalRouting { get; set; } = InternalRouting.Inlets;
        public double RoutingPercentage { get; set; } = 100;

        /// <summary>Infiltration parameters; rates in drawing rate units, times in days or hours.</summary>
        public InfiltrationMethod InfiltrationMethod { get; set; } = InfiltrationMethod.Horton;
        public double MaxInfiltrationRate { get; set; }
        public double MinInfiltrationRate { get; set; }
        public double DecayConstant { get; set; }
        public double HortonDryingTime { get; set; }
        public double MaxInfiltrationVolume { get; set; }
        public double SuctionHead { get; set; }
        public double Conductivity { get; set; }
        public double InitialDeficit { get; set; }
        public double RecessionMultiplier { get; set; }
    }
}
