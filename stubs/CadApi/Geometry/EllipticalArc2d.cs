// Stand-in for the host CAD program's API: a 2D ellipse or elliptical arc.
using System;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>
    /// The parameter t gives Center + MajorAxis * MajorRadius * cos t + MinorAxis * MinorRadius * sin t;
    /// it runs from StartAngle to EndAngle.
    /// </summary>
    public class EllipticalArc2d : Curve2d
    {
        public EllipticalArc2d(Point2d center, Vector2d majorAxis, Vector2d minorAxis, double majorRadius, double minorRadius)
            : this(center, majorAxis, minorAxis, majorRadius, minorRadius, 0, 2 * Math.PI)
        {
        }

        public EllipticalArc2d(Point2d center, Vector2d majorAxis, Vector2d minorAxis, double majorRadius, double minorRadius, double startAngle, double endAngle)
        {
            Center = center;
            MajorAxis = majorAxis.GetNormal();
            MinorAxis = minorAxis.GetNormal();
            MajorRadius = majorRadius;
            MinorRadius = minorRadius;
            StartAngle = startAngle;
            EndAngle = endAngle;
        }

        public Point2d Center { get; }
        public Vector2d MajorAxis { get; }
        public Vector2d MinorAxis { get; }
        public double MajorRadius { get; }
        public double MinorRadius { get; }
        public double StartAngle { get; }
        public double EndAngle { get; }
        public bool IsClockWise { get { return MajorAxis.X * MinorAxis.Y - MajorAxis.Y * MinorAxis.X < 0; } }

        public override double StartParameter { get { return StartAngle; } }
        public override double EndParameter { get { return EndAngle; } }

        public override Point2d EvaluatePoint(double parameter)
        {
            return Center + MajorAxis * (MajorRadius * Math.Cos(parameter)) + MinorAxis * (MinorRadius * Math.Sin(parameter));
        }
    }
}
