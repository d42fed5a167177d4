using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.Cogo.Traverse
{
    public class CogoAdjustmentCrandall : CogoAdjustmentRuleBase
    {
        /// <summary>
        /// The name of the adjustment in the adjustment dialog box.
        /// </summary>
        public override string Name
        {
            get { return Properties.Resources.AdjustmentCrandall; }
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
            double dLX, dLY;
            dLX = poc.X - points[points.Count - 1].X;
            dLY = poc.Y - points[points.Count - 1].Y;

            // Sums over the legs of X*Y/L, X*X/L and Y*Y/L, the coefficients of a 2x2 system
            // solved for dRx and dRy.
            double dS0101, dS0201, dS0202;
            dS0101 = 0;
            dS0201 = 0;
            dS0202 = 0;
            for (int i = 0; i < points.Count - 1; i++)
            {
                Vector2d vd = points[i + 1] - points[i];
                double dLen = points[i].GetDistanceTo(points[i + 1]);
                // A zero-length leg would divide by zero here and in the second loop, so the whole
                // adjustment is abandoned.
                if (CogoAdjustmentRuleBase.DoubleEqualsZero(dLen))
                {
                    return null;
                }
                dS0101 += vd.X * vd.Y / dLen;
                dS0201 += vd.X * vd.X / dLen;
                dS0202 += vd.Y * vd.Y / dLen;
            }
            // Singular system: all legs share one bearing, for example a straight line, so the
            // determinant is zero.
            if (CogoAdjustmentRuleBase.DoubleEqualsZero(dS0201 * dS0202 - dS0101 * dS0101))
            {
                return null;
            }
            double dRx, dRy; // the adjustment of each component of the total displacement
            dRx = (dLX * dS0101 - dLY * dS0201) / (dS0201 * dS0202 - dS0101 * dS0101);
            dRy = (dLY * dS0101 - dLX * dS0202) / (dS0201 * dS0202 - dS0101 * dS0101);
            List<Point2d> lstOut = new List<Point2d>();
            lstOut.Add(pob);

            for (int i = 0; i < points.Count - 1; i++)
            {
                Vector2d vd = points[i + 1] - points[i];
                double dLen = points[i].GetDistanceTo(points[i + 1]);

                double dcx = dRx * vd.Y * vd.Y / dLen + dRy * vd.X * vd.Y / dLen;
                double dcy = dRx * vd.X * vd.Y / dLen + dRy * vd.X * vd.X / dLen;

                // dcy is taken from X and dcx from Y; the names are crossed relative to the
                // components they correct.
                Vector2d vDis = new Vector2d(vd.X - dcy, vd.Y - dcx);

                Point2d pTemp = lstOut[i] + vDis;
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
