/*
 * Converts colors and transparency between AutoCAD and Dynamo. GetTransparency reads a
 * Transparency as a percentage or as the ByBlock or ByLayer keyword. SetTransparency accepts those
 * same keywords or a number, clamps the number to 0–90 and turns it back into an alpha byte.
 */
using System;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoNodes.Resources;
using Autodesk.DesignScript.Runtime;
using DynamoServices;

namespace Autodesk.AutoCAD.DynamoNodes
{
    [SupressImportIntoVM]
    public static class ColorExtensions
    {
        /// <summary>
        /// Only red, green and blue are copied; any alpha on the Dynamo color is dropped.
        /// </summary>
        internal static Color ToAc(this DSCore.Color color)
        {
            return Color.FromRgb(color.Red, color.Green, color.Blue);
        }

        /// <summary>
        /// Reads ARGB from the AutoCAD color's System.Drawing value, so alpha carries over to
        /// Dynamo.
        /// </summary>
        public static DSCore.Color ToDyn(this Color color)
        {
            System.Drawing.Color transparency = color.ColorValue;
            return DSCore.Color.ByARGB(transparency.A, transparency.R, transparency.G, transparency.B);
        }

        internal static object GetTransparency(this Transparency t)
        {
            // Alpha 255 gives 0, and alpha 102 gives 153*100/255 = 60. The short cast truncates
            // any fraction.
            if (t.IsByAlpha)
                //0-90 (clear-opaque)
                return (short)((255 - Convert.ToInt16(t.Alpha)) * 100 / 255.0);

            if (t.IsByBlock)
                return "ByBlock";

            if (t.IsByLayer)
                return "ByLayer";

            return null;
        }

        public static Transparency SetTransparency(this object value)
        {
            if (value is string stringValue)
            {
                if (stringValue.Equals("bylayer", StringComparison.InvariantCultureIgnoreCase))
                    return new Transparency(TransparencyMethod.ByLayer);

                if (stringValue.Equals("byblock", StringComparison.InvariantCultureIgnoreCase))
                    return new Transparency(TransparencyMethod.ByBlock);

                // Strings other than the keywords must parse as an int: "40" passes, while "40.5"
                // or "abc" throw.
                if (!int.TryParse(stringValue, out _))
                    throw new InvalidOperationException(Resources.Resources.EXCEPTION_MESSAGE_INVALID_TRANSPARENCY);
            }

            // Convert.ToInt16 rounds fractional numbers, so 45.7 becomes 46 and the rounded
            // message is logged below.
            short alpha = Convert.ToInt16(value);

            if (alpha < 0)
            {
                alpha = 0;
                LogWarningMessageEvents.OnLogInfoMessage(string.Format(Resources.Resources.EXCEPTION_MESSAGE_RANGE_ADJUST, value, 0, 90, "transparency", alpha));
            }
            else if (alpha > 90)
            {
                alpha = 90;
                LogWarningMessageEvents.OnLogInfoMessage(string.Format(Resources.Resources.EXCEPTION_MESSAGE_RANGE_ADJUST, value, 0, 90, "transparency", alpha));
            }
            else if (Math.Abs(alpha - Convert.ToDouble(value)) > 0)
            {
                LogWarningMessageEvents.OnLogInfoMessage(string.Format(Resources.Resources.EXCEPTION_MESSAGE_RANGE_ROUNDED, value, alpha));
            }

            // Percent to alpha byte: 0 gives 255, 50 gives 127 and 90 gives 25.
            return new Transparency((byte)(255 * (100 - alpha) / 100));
        }
    }
}
