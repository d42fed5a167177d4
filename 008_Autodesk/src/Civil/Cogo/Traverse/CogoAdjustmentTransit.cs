using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.Cogo.Traverse
{
    public class CogoAdjustmentTransit : CogoAdjustmentRuleBase
    {
        /// <summary>
        /// The name of the adjustment in the adjustment dialog box.
        /// </summary>
        public override string Name
        {
            get { return Properties.Resources.AdjustmentTransit; }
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
            double dLX, dLY;//the distance of the movement
            dLX = poc.X - points[points.Count - 1].X;
            dLY = poc.Y - points[points.Count - 1].Y;
            double dX, dY;//the distance of the total movements
            dX = 0;
            dY = 0;
            // Sums of absolute leg departures and latitudes; the X and Y errors are spread
            // separately in proportion to each leg's component.
            for (int i = 0; i < points.Count - 1; i++)
            {
                dX += Math.Abs((points[i + 1] - points[i]).X);
                dY += Math.Abs((points[i + 1] - points[i]).Y);
            }
            // Returns null when all legs are parallel to one axis, even if the other component
            // could still be distributed.
            if (CogoAdjustmentRuleBase.DoubleEqualsZero(dX) ||
                CogoAdjustmentRuleBase.DoubleEqualsZero(dY))
            {
                return null;
            }

            List<Point2d> lstOut = new List<Point2d>();
            lstOut.Add(pob);
            for (int i = 0; i < points.Count - 1; i++)
            {
                Vector2d vd = points[i + 1] - points[i];
                Vector2d vTemp = new Vector2d(Math.Abs(vd.X) * dLX / dX,
                                              Math.Abs(vd.Y) * dLY / dY);
                // Since each component is weighted by its absolute share, the accumulated
                // correction at the last point equals the full dLX and dLY.
                Point2d pTemp = lstOut[i] + vd + vTemp;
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
