/*
 * Computes the geometry of an arc row: its center, end point, PI points, and chord bearing and
 * length. It starts from the end point of the previous non-side-shot item. DoCalculation copies
 * valid palette values into the item's fields through IsDataValid, derives a missing delta angle,
 * places the center from radius and radial angle, and rotates the start point about it.
 * GetArcPILines and GetBulge read those results, so they belong after DoCalculation. An arc needs
 * a previous item; without one the calculation throws.
 */
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.Cogo;
using System;
using System.Collections.Generic;

namespace Autodesk.Civil.UiCogo.TrvxFile
{
    public class CogoTrvxItemArc : CogoTrvxItemBase
    {
        private Point3d centerPoint;
        public double arcAngle = double.NaN;
        public double arcRadius = double.NaN;
        public double arcDeltaAngle = double.NaN;
        public double arcLength = double.NaN;

        public double lineAngle = double.NaN;
        public double lineDistance = double.NaN;

        public Point2d piPoint = new Point2d();
        public Point2d middlePoint = new Point2d();
        public Point2d piPoint2 = new Point2d();

        /// <summary>
        /// Set when the sweep is within 1e-4 of π or beyond, either way. The arc is then split at
        /// its middle so each half gets its own PI point.
        /// </summary>
        bool isDeltaAngleBigThanPi = false;
        /// <summary>
        /// Set when line angle, distance and radius are all valid. The end point then comes from
        /// the chord instead of rotating the start point.
        /// </summary>
        bool isFromLineChord = false;

        public CogoTrvxItemArc(CogoTrvxItemBase previousTrvxItem, CogoPaletteData cogoPaletteData)
            : base(previousTrvxItem, cogoPaletteData)
        {
        }

        public override bool DoCalculation()
        {

            if (!IsDataValid())
                return false;

            if (_cogoPaletteData.LineAngle.IsValid() &&
                    _cogoPaletteData.LineDistance.IsValid() &&
                    _cogoPaletteData.ArcRadius.IsValid())
            {
                isFromLineChord = true;
                DoLineCalculation();
            }
            else
            {
                isFromLineChord = false;
            }
            // Without a delta angle, derive it from the arc length and radius.
            if (double.IsNaN(arcDeltaAngle) && !double.IsNaN(arcLength) && !double.IsNaN(arcRadius))
            {
                // For example, length 50 and radius 100 give 0.5 rad.
                arcDeltaAngle = arcLength / arcRadius;
            }
            // The start is rotated by minus the delta, so a positive delta sweeps clockwise and a
            // negative one counterclockwise.
            double arcRotateAngle = -arcDeltaAngle;

            // For example, start (0,0), radius 100 and radial angle π/2 give center (0,100). A
            // delta of π/2 then puts the end point at (-100,100).
            Vector3d v1 = new Vector3d(arcRadius, 0, 0);
            v1 = v1.RotateBy(arcAngle, new Vector3d(0, 0, 1));
            Point3d previousEndPoint = GetPreviousItemEndPoint();
            centerPoint = previousEndPoint + v1;

            // Near a half turn the end tangents become almost parallel, and the divisor in
            // GetPiPoint nears zero.
            isDeltaAngleBigThanPi = (arcDeltaAngle >= Math.PI - 1E-04 || arcDeltaAngle <= -(Math.PI - 1E-04));

            if (!isFromLineChord)
            {
                // calculate the end Point
                v1 = centerPoint.GetVectorTo(previousEndPoint);
                v1 = v1.RotateBy(arcRotateAngle, new Vector3d(0, 0, 1));
                Point3d endPoint3d = centerPoint + v1;

                _calculatedPoint = new Point2d(endPoint3d.X, endPoint3d.Y);
            }


            Point2d centerPoint2d = new Point2d(centerPoint.X, centerPoint.Y);
            if (isDeltaAngleBigThanPi)
            {
                v1 = centerPoint.GetVectorTo(previousEndPoint);
                v1 = v1.RotateBy(arcRotateAngle / 2, new Vector3d(0, 0, 1));
                Point3d middlePoint3d = centerPoint + v1;
                middlePoint = new Point2d(middlePoint3d.X, middlePoint3d.Y);

                piPoint = GetPiPoint(_previousTrvxItem._calculatedPoint, middlePoint, centerPoint2d, arcRotateAngle / 2);
                piPoint2 = GetPiPoint(middlePoint, _calculatedPoint, centerPoint2d, arcRotateAngle / 2);
            }
            else
            {
                piPoint = GetPiPoint(_previousTrvxItem._calculatedPoint, _calculatedPoint, centerPoint2d, arcRotateAngle);
            }

            // Bearing and LineDistance are replaced by the chord from start to end, so the
            // Distance shown for an arc is its chord length.
            Vector2d v2d = _previousTrvxItem._calculatedPoint.GetVectorTo(_calculatedPoint);
            _bearingDisplayed = DoubleExtensionClass.ToACADBearing(v2d.Angle);

            _cogoPaletteData.LineDistance = v2d.Length;

            return true;
        }

        /// <summary>
        /// Finds where the tangents at both ends meet. With h as half the absolute rotation, the
        /// chord midpoint lies R·cos(h) from the center and the PI lies R/cos(h) away, so the
        /// center-to-midpoint vector is scaled by 1/cos²(h). For example, R 100 and rotation π/2
        /// give midpoint distance about 70.7 and PI distance about 141.4.
        /// </summary>
        public static Point2d GetPiPoint(Point2d startPoint, Point2d endPoint, Point2d centerPoint2d, double rotateAngle)
        {
            Vector2d v = startPoint.GetVectorTo(endPoint);
            Point2d middlePoint = startPoint + (v / 2);

            Vector2d pv = centerPoint2d.GetVectorTo(middlePoint);
            double halfRotateAngle = Math.Abs(rotateAngle / 2);
            double piVectorTimes = Math.Cos(halfRotateAngle);

            Point2d piPoint = centerPoint2d + (pv / piVectorTimes) / piVectorTimes;
            return piPoint;
        }

        /// <summary>
        /// Replaces the arc with two or three tangent lines through the PI points. Each line is
        /// chained to the one before it, flagged IsFromArc, and typed Arc1, Arc2 or Arc3 in order.
        /// </summary>
        public List<CogoTrvxItemLine> GetArcPILines()
        {
            List<CogoTrvxItemLine> trvxLineList = new List<CogoTrvxItemLine>();

            if (isDeltaAngleBigThanPi)
            {
                CogoTrvxItemLine trvxItemLine1 = CogoTrvxItemLine.CreateTrvxItemLineByEndpointAndDoCal(_previousTrvxItem, piPoint);
                CogoTrvxItemLine trvxItemLine2 = CogoTrvxItemLine.CreateTrvxItemLineByEndpointAndDoCal(trvxItemLine1, piPoint2);
                CogoTrvxItemLine trvxItemLine3 = CogoTrvxItemLine.CreateTrvxItemLineByEndpointAndDoCal(trvxItemLine2, _calculatedPoint);

                trvxLineList.Add(trvxItemLine1);
                trvxLineList.Add(trvxItemLine2);
                trvxLineList.Add(trvxItemLine3);

                trvxItemLine1.IsFromArc = true;
                trvxItemLine2.IsFromArc = true;
                trvxItemLine3.IsFromArc = true;

                trvxItemLine1._type = TraverseFileImporterBase.TRVX_ARC + "1";
                trvxItemLine2._type = TraverseFileImporterBase.TRVX_ARC + "2";
                trvxItemLine3._type = TraverseFileImporterBase.TRVX_ARC + "3";
            }
            else
            {
                CogoTrvxItemLine trvxItemLine1 = CogoTrvxItemLine.CreateTrvxItemLineByEndpointAndDoCal(_previousTrvxItem, piPoint);
                CogoTrvxItemLine trvxItemLine2 = CogoTrvxItemLine.CreateTrvxItemLineByEndpointAndDoCal(trvxItemLine1, _calculatedPoint);

                trvxLineList.Add(trvxItemLine1);
                trvxLineList.Add(trvxItemLine2);

                trvxItemLine1.IsFromArc = true;
                trvxItemLine2.IsFromArc = true;

                trvxItemLine1._type = TraverseFileImporterBase.TRVX_ARC + "1";
                trvxItemLine2._type = TraverseFileImporterBase.TRVX_ARC + "2";
            }

            return trvxLineList;

        }

        private Point3d GetPreviousItemEndPoint()
        {
            if (_previousTrvxItem != null)
            {
                return new Point3d(_previousTrvxItem._calculatedPoint.X,
                    _previousTrvxItem._calculatedPoint.Y, 0);
            }
            else
            {
                throw new InvalidOperationException("An arc needs a previous traverse item.");
            }
        }

        /// <summary>
        /// Copies each valid palette value into the matching field, leaves the rest unchanged, and
        /// always returns true.
        /// </summary>
        public override bool IsDataValid()
        {
            if (DoubleExtensionClass.IsValid(_cogoPaletteData.ArcRadius))
            {
                arcRadius = _cogoPaletteData.ArcRadius;
            }
            if (DoubleExtensionClass.IsValid(_cogoPaletteData.ArcAngle))
            {
                arcAngle = _cogoPaletteData.ArcAngle;
            }
            if (DoubleExtensionClass.IsValid(_cogoPaletteData.LineAngle))
            {
                lineAngle = _cogoPaletteData.LineAngle;
            }
            if (DoubleExtensionClass.IsValid(_cogoPaletteData.LineDistance))
            {
                lineDistance = _cogoPaletteData.LineDistance;
            }
            if (DoubleExtensionClass.IsValid(_cogoPaletteData.ArcDeltaAngle))
            {
                arcDeltaAngle = _cogoPaletteData.ArcDeltaAngle;
            }
            if (DoubleExtensionClass.IsValid(_cogoPaletteData.ArcLength))
            {
                arcLength = _cogoPaletteData.ArcLength;
            }
            if (DoubleExtensionClass.IsValid(_cogoPaletteData.ArcRadius))
            {
                arcRadius = _cogoPaletteData.ArcRadius;
            }

            return true;
        }

        /// <summary>
        /// Passes the center-to-start distance as the radius and the sign of the delta as the
        /// direction.
        /// </summary>
        internal double GetBulge()
        {
            Point2d startPoint = _previousTrvxItem._calculatedPoint;
            Point2d endPoint = _calculatedPoint;
            Point2d centerPoint2d = centerPoint.ToPoint2d();
            double bulge = AeccCogoOpUtils.CalculateBulge(startPoint, endPoint, centerPoint2d.GetDistanceTo(startPoint), centerPoint2d, arcDeltaAngle>=0);

            return bulge;
        }
    }
}
