/*
 * Extension methods on double that convert between radians and degrees and wrap an angle into a
 * half-open range by adding or subtracting whole turns. Normalize does the wrapping, and
 * NormalizePi and Normalize2Pi only choose its bounds.
 */
using System;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;

namespace Autodesk.Civil.UiCogo
{
    public static class AngleExtensionClas
    {
        public static double ToDegree(this double radian)
        {
            return radian*(180/Math.PI);
        }

        public static double ToRadian(this double degree)
        {
            return degree*(Math.PI/180);
        }

        private static double Normalize(this double angle, double min, double max)
        {
            Func<double, bool> InRange = (val) =>
            {
                return (val >= min && val < max);
            };
            if(InRange(angle))
                return angle;
            // Angles at or above max step down by 2π, and angles below min step up; for example
            // 7.0 with bounds [0, 2π) becomes 7.0 − 6.283 ≈ 0.717 after one pass.
            double sign = (angle >= max ? -1 : 1);
            do
            {
                angle += sign*(Math.PI*2);
            }while(!(InRange(angle)));
            return angle;
        }


        ///
        /// [-PI, PI)
        ///
        public static double NormalizePi(this double angle)
        {
            return angle.Normalize(-Math.PI, Math.PI);
        }

        /// 
        /// [0, 2*PI)
        /// 
        public static double Normalize2Pi(this double angle)
        {
            return angle.Normalize(0, Math.PI * 2);
        }
    }
}
