using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.Cogo.Traverse
{
    public class CogoAdjustmentCompass : CogoAdjustmentRuleBase
    {
        /// <summary>
        /// The name of the adjustment in the adjustment dialog box.
        /// </summary>
        public override string Name
        {
            get { return Properties.Resources.AdjustmentCompass; }
        }
        /// <summary>
        ///  Adjust the points and return the result.
        /// </summary>
        /// <param name="pob">The point, observe.</param>
        /// <param name="poc">The adjusted closure point.</param>
        /// <param name="points">adjust points.</param>
        /// <returns>The result points, which will be added into edit database.</returns>
        public override List<Point2d> Adjust(Point2d pob, Point2d poc, List<Point2d> points)
        {
            if (points == null || points.Count == 0)
            {
                return null;
            }
            // Total traverse length; each leg later takes the closure in proportion to its length
            // over this.
            double dD = 0;
            for (int i = 0; i < points.Count - 1; i++)
            {
                dD += points[i].GetDistanceTo(points[i + 1]);
            }
            // Zero total length, for example a single point or all points coincident, would divide
            // by zero below.
            if (CogoAdjustmentRuleBase.DoubleEqualsZero(dD))
            {
                return null;
            }
            double dLX, dLY;
            // Closure error is the target closure point minus the last observed point.
            dLX = poc.X - points[points.Count - 1].X;
            dLY = poc.Y - points[points.Count - 1].Y;

            dLX /= dD;
            dLY /= dD;

            List<Point2d> lstOut = new List<Point2d>();
            // Output starts at pob, not points[0], so the whole traverse is shifted onto pob.
            lstOut.Add(pob);
            for (int i = 0; i < points.Count - 1; i++)
            {
                double dl = points[i].GetDistanceTo(points[i + 1]);
                Vector2d vd = new Vector2d(dl * dLX, dl * dLY);
                // Chained from the previous adjusted point, so the corrections accumulate; the
                // last point moves by exactly dLX*dD, dLY*dD. With legs 30 and 70 and X error 1,
                // the first point moves 0.3 and the last 1.0.
                Point2d pTemp = lstOut[i] + (points[i + 1] - points[i]) + vd;
                lstOut.Add(pTemp);
            }
            return lstOut;
        }
        /// <summary>
        /// The scale this adjustment rule is using.
        /// </summary>
        public override double ScaleFactor
        {
            get { return 1; }
        }
        /// <summary>
        /// The delta rotation in CCW direction of the adjustment.
        /// </summary>
        public override double DeltaRotation
        {
            get { return 0; }
        }
    }
}
