using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.Cogo.Traverse
{
    /// <summary>
    /// Base for the traverse adjustment rules; each Adjust returns null rather than throwing when
    /// it cannot distribute the closure.
    /// </summary>
    public abstract class CogoAdjustmentRuleBase
    {
        /// <summary>
        /// Tolerance is absolute at 1e-6, so a traverse whose total length is about that size
        /// counts as zero.
        /// </summary>
        public static bool DoubleEqualsZero(double dValue)
        {
            return Math.Abs(dValue) < 1e-6;
        }

        /// <summary>
        /// The name of the adjustment in the adjustment dialog box.
        /// </summary>
        public abstract string Name { get; }
        /// <summary>
        ///  Adjust the points and return the result.
        /// </summary>
        /// <param name="pob">The point, observe.</param>
        /// <param name="poc">The adjusted closure point.</param>
        /// <param name="points">adjust points.</param>
        /// <returns>The result points, which will be added into edit database.</returns>
        public abstract List<Point2d> Adjust(Point2d pob, Point2d poc, List<Point2d> points);
        /// <summary>
        /// The scale this adjustment rule is using.
        /// </summary>
        public abstract double ScaleFactor { get; }
        /// <summary>
        /// The delta rotation in CCW direction of the adjustment.
        /// </summary>
        public abstract double DeltaRotation { get; }
    }
}
