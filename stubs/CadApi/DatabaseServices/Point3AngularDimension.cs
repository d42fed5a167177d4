// Stand-in for the host CAD program's API: an angular dimension given by its vertex and two points.
using System;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Point3AngularDimension : Entity
    {
        public Point3AngularDimension() { }

        public Point3AngularDimension(Point3d centerPoint, Point3d xLine1Point, Point3d xLine2Point, Point3d arcPoint, string dimText, ObjectId dimStyle)
        {
            CenterPoint = centerPoint;
            XLine1Point = xLine1Point;
            XLine2Point = xLine2Point;
            ArcPoint = arcPoint;
            DimensionText = dimText;
            DimensionStyle = dimStyle;
        }

        public Point3d CenterPoint { get; set; }
        public Point3d XLine1Point { get; set; }
        public Point3d XLine2Point { get; set; }
        public Point3d ArcPoint { get; set; }
        public string DimensionText { get; set; } = string.Empty;
        public ObjectId DimensionStyle { get; set; }
        public double Dimscale { get; set; } = 1.0;
        public double Dimtxt { get; set; } = 0.18;
        public int Dimaunit { get; set; }
        public int Dimadec { get; set; }
        public bool Dimse1 { get; set; }
        public bool Dimse2 { get; set; }

        /// <summary>The angle at the center point between the two extension lines, 0 to π.</summary>
        public double Measurement => (XLine1Point - CenterPoint).GetAngleTo(XLine2Point - CenterPoint);
    }
}
