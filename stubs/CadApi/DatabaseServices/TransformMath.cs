// Stand-in for the host CAD program's API: helpers for moving planar entities by a transform.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    internal static class TransformMath
    {
        /// <summary>Whether the transform mirrors (its 3×3 part has a negative determinant), which turns arcs the other way.</summary>
        internal static bool Mirrors(Matrix3d m)
        {
            double det = m[0, 0] * (m[1, 1] * m[2, 2] - m[1, 2] * m[2, 1])
                       - m[0, 1] * (m[1, 0] * m[2, 2] - m[1, 2] * m[2, 0])
                       + m[0, 2] * (m[1, 0] * m[2, 1] - m[1, 1] * m[2, 0]);
            return det < 0;
        }
    }
}
