// Stand-in for the visual-programming host's geometry library: a general curve given by its point function.
using System;

namespace Autodesk.DesignScript.Geometry
{
    /// <summary>A curve that is neither a line, arc nor other named kind, such as the result of a transform or offset.</summary>
    internal sealed class SampledCurve : Curve
    {
        private readonly Func<double, Point> at;

        internal SampledCurve(Func<double, Point> at)
        {
            this.at = at;
        }

        internal override Point Evaluate(double t) => at(t);
    }
}
