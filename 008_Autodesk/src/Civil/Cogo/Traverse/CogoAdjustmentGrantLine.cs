using System.Collections.Generic;
using System;
using System.Linq;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.Cogo.Traverse
{
    /// <summary>
    /// Perform Grant Line Method compass rule against 
    /// the whole traverse as Transit rule.
    /// </summary>
    public class CogoAdjustmentGrantLine : CogoAdjustmentRuleBase
    {
        /// <summary>
        /// Hold the scale and rotation of the last Adjust call; ScaleFactor and DeltaRotation
        /// report them, so read them after calling Adjust.
        /// </summary>
        private double _scale = 1.0;
        private double _delta = 0.0;
        /// <summary>
        /// The name of the adjustment in the adjustment dialog box.
        /// </summary>
        public override string Name
        {
            get { return Properties.Resources.AdjustmentGrantLine; }
        }

        private Vector3d ToVector3d(Vector2d vec)
        {
            return new Vector3d(vec.X, vec.Y, 0);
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
            //the start line and closure line
            Vector2d firstToLast = points.Last() - points.First();
            // Measured from points[0], not from pob, so poc is expected in the same frame as the
            // observed points.
            Vector2d pobTopoc = poc - points.First();
            if (firstToLast.IsZeroLength())
            {
                return null;
            }
            //CCW
            _delta = ToVector3d(firstToLast).GetAngleTo(ToVector3d(pobTopoc), Vector3d.ZAxis);
            // Zero span between the first and last point, as in a closed loop, returns null above.
            _scale = pobTopoc.Length / firstToLast.Length;
            //grant line adjustment
            List<Point2d> lstOut = new List<Point2d>();
            // Every leg is rotated by the same angle and scaled by the same factor, so leg shapes
            // are kept and the chain maps first-to-last onto the closure line.
            lstOut.Add(pob);//we don't want doundary change, so just use the first point as the start point
            //loop from the 1st, calculate the distance from the last point, and rotate the scale*distance back, then 
            for (int i = 1; i < points.Count(); i++)
            {
                Vector2d vLeg = points[i] - points[i - 1];
                //rotate
                vLeg = vLeg.RotateBy(_delta);
                //scale
                vLeg *= _scale;
                //set the new pos based on the ocp
                lstOut.Add(lstOut.Last() + vLeg);
            }
            return lstOut;
        }

        /// <summary>
        /// The scale this adjustment rule is using.
        /// </summary>
        public override double ScaleFactor
        {
            get { return _scale; }
        }
        /// <summary>
        /// The delta rotation in CCW direction of the adjustment.
        /// </summary>
        public override double DeltaRotation
        {
            // GetAngleTo with a reference axis returns 0 to 2π; angles above π are mapped to the
            // negative (clockwise) side.
            get
            {
                var result = _delta;
                if (result > Math.PI) result -= 2 * Math.PI;
                return result;
            }
        }
    }
}
