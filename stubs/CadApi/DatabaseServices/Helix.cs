// Stand-in for the host CAD program's API: a helix entity about an axis (parameter: turns from 0 to Turns).
using System;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Helix : Curve
    {
        public Helix() { }

        public Point3d AxisPoint { get; set; }
        public Vector3d AxisVector { get; set; } = Vector3d.ZAxis;
        public Point3d HelixStartPoint { get; set; } = new Point3d(1, 0, 0);
        public double Turns { get; set; } = 1;
        public double TurnHeight { get; set; } = 1;
        public bool Twist { get; set; } = true;

        public double BaseRadius => Radial().Length;

        public double Height => Turns * TurnHeight;

        public Point3d GetAxisPoint() => AxisPoint;

        private Vector3d Radial()
        {
            var v = HelixStartPoint - AxisPoint;
            var axis = AxisVector.GetNormal();
            return v - axis * v.DotProduct(axis);
        }

        public override double EndParam => Turns;

        public override Point3d GetPointAtParameter(double value)
        {
            var axis = AxisVector.GetNormal();
            var radial = Radial();
            var side = axis.CrossProduct(radial) * (Twist ? 1 : -1);
            double a = 2 * Math.PI * value;
            var along = axis * (HelixStartPoint - AxisPoint).DotProduct(axis);
            return AxisPoint + along + radial * Math.Cos(a) + side * Math.Sin(a) + axis * (TurnHeight * value);
        }

        /// <summary>
        /// Moves only the points and the axis: TurnHeight stays, so scaling changes the radius but
        /// not the height, unlike AutoCAD, which scales the whole helix.
        /// </summary>
        public override void TransformBy(Matrix3d transform)
        {
            AxisPoint = AxisPoint.TransformBy(transform);
            HelixStartPoint = HelixStartPoint.TransformBy(transform);
            AxisVector = transform * AxisVector;
        }
    }
}
