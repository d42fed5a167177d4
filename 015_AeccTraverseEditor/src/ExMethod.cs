/*
 * Extension helpers that compare two doubles within a fixed tolerance and turn an AngleType value
 * into its qualified enum text.
 */
using Autodesk.Civil.DatabaseServices;
using System;

namespace AeccTraverseEditor
{
    public static class ExMethod
    {
        public static bool EqualsTo(this double v1, double v2)
        {
            // The values count as equal when they differ by less than 1e-6: 2.0000005 equals 2.0,
            // but 2.000002 does not.
            return Math.Abs(v1 - v2)<0.000001;
        }

        /// <summary>
        /// AngleType convert to string
        /// </summary>
        public static string AngleTypeToString(this AngleType value)
        {
            // Any value outside the five listed members maps to the eUnknown text.
            switch (value)
            {
                case AngleType.eBearing:
                    return "AngleType.eBearing";
                case AngleType.eCourseAngleRight:
                    return "AngleType.eCourseAngleRight";
                case AngleType.eCourseAngleLeft:
                    return "AngleType.eCourseAngleLeft";
                case AngleType.eDeflectionAngleRight:
                    return "AngleType.eDeflectionAngleRight";
                case AngleType.eDeflectionAngleLeft:
                    return "AngleType.eDeflectionAngleLeft";
                default: return "AngleType.eUnknown";
            }
        }
    }
}
