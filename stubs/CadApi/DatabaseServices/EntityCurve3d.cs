// Stand-in for the host CAD program's API: the geometry of a curve entity that has no geometry kind of its own.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    internal sealed class EntityCurve3d : Curve3d
    {
        private readonly Curve curve;

        internal EntityCurve3d(Curve curve)
        {
            this.curve = curve;
        }

        public override double StartParameter => curve.StartParam;

        public override double EndParameter => curve.EndParam;

        public override Point3d EvaluatePoint(double parameter) => curve.GetPointAtParameter(parameter);
    }
}
