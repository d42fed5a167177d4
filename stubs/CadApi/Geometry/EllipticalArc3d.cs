// Stand-in for the host CAD program's API: a 3D ellipse or elliptical arc.
using System;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>
    /// The parameter t gives Center + MajorAxis * MajorRadius * cos t + MinorAxis * MinorRadius * sin t;
    /// it runs from StartAngle to EndAngle, counterclockwise about the normal.
    /// </summary>
    public class EllipticalArc3d : Curve3d
    {
        public EllipticalArc3d(Point3d center, Vector3d majorAxis, Vector3d minorAxis, double majorRadius, double minorRadius)
            : this(center, majorAxis, minorAxis, majorRadius, minorRadius, 0, 2 * Math.PI)
        {
        }

        public EllipticalArc3d(Point3d center, Vector3d majorAxis, Vector3d minorAxis, double majorRadius, double minorRadius, double startAngle, double endAngle)
        {
            Center = center;
            MajorAxis = majorAxis.GetNormal();
            MinorAxis = minorAxis.GetNormal();
            MajorRadius = majorRadius;
            MinorRadius = minorRadius;
            StartAngle = startAngle;
            EndAngle = endAngle;
        }

        public Point3d Center { get; }
        public Vector3d MajorAxis { get; }
        public Vector3d MinorAxis { get; }
        public Vector3d Normal { get { return MajorAxis.CrossProduct(MinorAxis).GetNormal(); } }
        public double MajorRadius { get; }
        public double MinorRadius { get; }
        public double StartAngle { get; }
        public double EndAngle { get; }

        public override double StartParameter { get { return StartAngle; } }
        public override double EndParameter { get { return EndAngle; } }

        public override Point3d EvaluatePoint(double parameter)
        {
            return Center + MajorAxis * (MajorRadius * Math.Cos(parameter)) + MinorAxis * (MinorRadius * Math.Sin(parameter));
        }
    }
}
