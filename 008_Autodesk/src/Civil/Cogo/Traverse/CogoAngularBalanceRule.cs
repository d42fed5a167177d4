using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.Cogo.Traverse
{
    /// <summary>
    /// Angular balance rules.
    /// </summary>
    public class CogoAngularBalanceRule
    {
        /// <summary>
        /// The name of the angular rule in the tranverse adjustment dialog box.
        /// </summary>
        public string Name
        {
            get { return Properties.Resources.AngularBalance; }
        }

        /// <summary>
        /// Check if the coordinates in the list is CCW or not.
        /// </summary>
        /// <param name="points"></param>
        /// <returns></returns>
        private bool CheckIsCCW(List<Point2d> points)
        {
            //Because for a CCW list and CW list, the point in the end is different if we try to find out the the start angle and end angle.
            //we need to try an efficient way to see if the list is CCW or not.
            PolylineCurve2d pl = new PolylineCurve2d(new Point2dCollection(points.ToArray()));
            // Starts very tight and widens tenfold each time GetArea throws, up to 1e10; if every
            // attempt fails the result defaults to CCW.
            double calculateTol = 0.0000000001;
            bool isCCW = true;
            while (true)
            {
                try
                {
                    // Signed area of the polyline: non-negative is taken as CCW, so a degenerate
                    // zero area also counts as CCW.
                    isCCW = pl.GetArea(pl.StartParameter, pl.EndParameter,
                        new Tolerance(calculateTol, calculateTol)) >= 0;
                    break;
                }
                catch { }
                calculateTol *= 10;
                if (calculateTol > 10000000000) break;
            }
            return isCCW;
        }
        /// <summary>
        /// Calculate the angular misclosure for closed traverses.
        /// </summary>
        /// <param name="points"></param>
        /// <returns>The angular misclosure (in radians). If it is positive,
        /// then all exterior angles are added to make the misclosure;
        /// if it is negative, subtract all the interior angles for misclosure.</returns>
        public double CalculateClosedAngularMisclosure(List<Point2d> points)
        {
            // Angle at the second-to-last point between the closing leg and the line back to the
            // first point; expects at least two points.
            Point2d p = points[points.Count - 2];
            Vector2d vec1 = points.Last() - p;
            Vector2d vec2 = points.First() - p;
            // Difference of direction angles, wrapped to (-π, π] so a closing leg running near
            // the 0/2π seam (due east) gives a small misclosure instead of nearly a full turn.
            double result = vec1.Angle - vec2.Angle;
            result += result <= -Math.PI ? 2 * Math.PI : 0;
            result -= result > Math.PI ? 2 * Math.PI : 0;
            //if is the points is CW instead of CCW, vec1 and vec2 will swap.
            return result * ((CheckIsCCW(points)) ? -1 : 1);
        }
        /// <summary>
        /// Adjust the coordinates in the list, assume it is a closed tranverse.
        /// </summary>
        /// <param name="points"></param>
        /// <returns></returns>
        public List<Point2d> AdjustClosedTraverse(List<Point2d> points)
        {
            double dClosure = CalculateClosedAngularMisclosure(points);
            // Spread evenly over Count - 1 stations. For 5 points and 0.004 rad misclosure, each
            // gets 0.001 rad.
            double dCorrection = dClosure / (points.Count - 1);
            List<Vector2d> precalAngles = new List<Vector2d>();
            for (int i = 1; i < points.Count; i++)
            {
                Point2d v1 = points[i - 1];
                Point2d v2 = points[i];
                precalAngles.Add(v2 - v1);
            }
            bool isCCW = CheckIsCCW(points);
            List<Vector2d> angles = new List<Vector2d>();
            // Last leg is skipped here; the closing leg is rebuilt below toward the start point.
            for (int i = 0; i < precalAngles.Count - 1; i++)
            {
                if (isCCW)
                {
                    // Corrections accumulate: leg i is rotated by (i+1) times the per-station
                    // correction, the sign chosen by orientation.
                    angles.Add(precalAngles[i].RotateBy((i + 1) * dCorrection));
                }
                else
                {
                    angles.Add(precalAngles[i].RotateBy((i + 1) * -dCorrection));
                }
            }
            List<Point2d> lstOut = new List<Point2d>() { points.First() };
            //add the adjusted point into the list.
            angles.ForEach(i => lstOut.Add(lstOut.Last() + i));

            //because by CCW angular rule, the 2 angles are the direction angle but not adjust the ending point.
            //set the ending point here temparily.
            var vEnding = lstOut.Last().GetVectorTo(lstOut.First());
            // Closing leg keeps its observed length but points back at the start, so the loop may
            // still not close exactly; that linear error is left to the adjustment rules.
            var vAdjust = vEnding.MultiplyBy(precalAngles.Last().Length / vEnding.Length);
            lstOut.Add(lstOut.Last() + vAdjust);
            return lstOut;
        }


        /// <summary>
        /// caculate the angle between the Observed and Closure in radians.
        /// </summary>
        /// <param name="observeDirection">the Observed closure, a direction angle </param>
        /// <param name="closureDirection">the closure of the open traverse, a direction angle.</param>
        /// <returns></returns>
        public double CalculateOpenAngularMisclosure(double observeDirection, double closureDirection)
        {
            Vector2d vObserve = Vector2d.XAxis.RotateBy(observeDirection);
            Vector2d vClosure = Vector2d.XAxis.RotateBy(closureDirection);
            // Result wrapped to (-π, π] so a direction near the 0/2π seam gives a small misclosure
            // instead of nearly a full turn.
            double result = -(vObserve.Angle - vClosure.Angle);
            result += result <= -Math.PI ? 2 * Math.PI : 0;
            result -= result > Math.PI ? 2 * Math.PI : 0;
            return result;
        }
        /// <summary>
        /// Adjust the  angles in the list, assume it is an open tranverse.
        /// </summary>
        /// <param name="points">the points in the list.</param>
        /// <param name="observeDirection">the observed direction, -xAxis.Angle -TraverseDirections.First()</param>
        /// <param name="closureDirection">closure of the open traverse.</param>
        public List<Point2d> AdjustOpenTraverse(List<Point2d> points, double observeDirection, double closureDirection)
        {
            double dClosure = CalculateOpenAngularMisclosure(observeDirection, closureDirection);
            // Divided by Count, not Count - 1, so the last leg is rotated by (Count-1)/Count of
            // the misclosure, not all of it. For 4 points and 0.004 rad, the legs turn 0.001,
            // 0.002 and 0.003.
            double dCorrection = dClosure / (points.Count);
            List<Vector2d> precalAngles = new List<Vector2d>();
            for (int i = 1; i < points.Count; i++)
            {
                Point2d v1 = points[i - 1];
                Point2d v2 = points[i];
                precalAngles.Add(v2 - v1);
            }
            for (int i = 0; i < precalAngles.Count; i++)
            {
                precalAngles[i] = precalAngles[i].RotateBy((i + 1) * dCorrection);

            }
            // Start point is kept fixed; only directions change, leg lengths are kept.
            List<Point2d> lstOut = new List<Point2d>() { points.First() };
            //add the adjusted point into the list.
            precalAngles.ForEach(i => lstOut.Add(lstOut.Last() + i));
            return lstOut;
        }

    }
}
