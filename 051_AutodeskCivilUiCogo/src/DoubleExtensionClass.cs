/*
 * Extension helpers for COGO angles and distances. They convert surveyor bearings to and from
 * angles offset by the drawing's ANGBASE, compare angles one full turn apart as equal, format
 * distances, and compare doubles with a small margin. Bearing formatting reads the active Civil
 * document's direction precision, so it needs an open Civil drawing.
 */
using System;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using AeccCogoMgd=Autodesk.Civil.Cogo;
using AeccDbMgd=Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.ApplicationServices;


namespace Autodesk.Civil.UiCogo
{
    public static class DoubleExtensionClass
    {
        public const string STR_SYSVAR_NAME_ANGBASE = "ANGBASE";

        internal static double GetBaseAngle()
        {
            return Convert.ToDouble(Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable(STR_SYSVAR_NAME_ANGBASE));
        }

        public static bool ACADBearingToAngle(this string value, ref double dAngle)
        {
            try
            {
                // The result depends on the AutoCAD ANGBASE sysvar.

                dAngle = Autodesk.AutoCAD.Runtime.Converter.StringToAngle(value,
                   Autodesk.AutoCAD.Runtime.AngularUnitFormat.Surveyors) - GetBaseAngle();

                // Only one full turn is added or removed, which keeps a single ANGBASE offset
                // within [0, 2π]; for example, a parsed 0.1 with ANGBASE 0.5 gives −0.4 and then
                // 5.883.
                var tao = 2 * Math.PI;
                if (dAngle > tao)
                    dAngle = dAngle - tao;
                if (dAngle < 0)
                    dAngle = dAngle + tao;

                return true;
            }
            catch(System.Exception ex)
            {
                Utils.WriteDebugLog(ex);
                return false;
            }
        }

        public static string ToACADBearing(this double angle)
        {
            CivilDocument civilDoc = CivilApplication.ActiveDocument;

            int degreePrecision = civilDoc.Settings.DrawingSettings.AmbientSettings.Direction.Precision.Value;

            // ANGBASE is added back here, the reverse of the subtraction in ACADBearingToAngle, so
            // a round trip gives the same bearing up to the display precision.
            String bearingStr = Converter.AngleToString(angle+ GetBaseAngle(), AngularUnitFormat.Surveyors, degreePrecision);

            // AutoCAD's 'd' degree marker is swapped for the degree symbol for display.
            bearingStr = bearingStr.Replace("d", "°");

            return bearingStr;
        }

        public static bool AngleEquals(this double value, double toValue)
        {
            var ret = Math.Abs(value - toValue) < 0.0002;//The tol value was 1e-6 and it participated to much values in the final transient graph

            // These two extra checks treat angles one full turn apart as equal; for example,
            // 0.0001 and 6.2832 match.
            if(!ret)
                ret = Math.Abs(value + Math.PI * 2 - toValue) < 0.0002;

            if (!ret)
                ret = Math.Abs(value - Math.PI * 2 - toValue) < 0.0002;

            return ret;
        }

        public static string ToDistance(this double distance)
        {
            return Autodesk.Civil.Cogo.AeccCogoOpUtils.FormatDistance(distance);
        }

        public static bool IsValid(this double dbl)
        {
           return !double.IsNaN(dbl);
        }

        public static bool LessThan(this double value1, double value2)
        {
            // Both comparisons need a margin above 1e-10, so values that close together are
            // neither less nor more than each other.
            return (value2 - value1 > 1e-10);
        }

        public static bool MoreThan(this double value1, double value2)
        {
            return(value1 - value2 > 1e-10);
        }
    }
}
