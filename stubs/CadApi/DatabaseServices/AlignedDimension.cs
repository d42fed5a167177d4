// Stand-in for the host CAD program's API: a dimension measured along the line between two points.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class AlignedDimension : Entity
    {
        public AlignedDimension() { }

        public AlignedDimension(Point3d xLine1Point, Point3d xLine2Point, Point3d dimLinePoint, string dimensionText, ObjectId dimensionStyle)
        {
            XLine1Point = xLine1Point;
            XLine2Point = xLine2Point;
            DimLinePoint = dimLinePoint;
            DimensionText = dimensionText ?? string.Empty;
            DimensionStyle = dimensionStyle;
        }

        public Point3d XLine1Point { get; set; }
        public Point3d XLine2Point { get; set; }
        public Point3d DimLinePoint { get; set; }
        public string DimensionText { get; set; } = string.Empty;
        public ObjectId DimensionStyle { get; set; }
        public double Dimtxt { get; set; } = 0.18;
        public string TextStyleName { get; set; } = "Standard";
        public string Dimblk1 { get; set; } = string.Empty;
        public string Dimblk2 { get; set; } = string.Empty;

        /// <summary>The distance between the two extension-line points.</summary>
        public double Measurement => XLine1Point.DistanceTo(XLine2Point);

        public override void TransformBy(Matrix3d transform)
        {
            XLine1Point = XLine1Point.TransformBy(transform);
            XLine2Point = XLine2Point.TransformBy(transform);
            DimLinePoint = DimLinePoint.TransformBy(transform);
        }
    }
}
