/*
 * Turns AutoCAD objects and colors into display strings or Dynamo values, and turns Dynamo inputs
 * back into AutoCAD colors. ObjectToString builds a label from the type name, a reflected Name
 * property and a database handle. GetColor and SetColor map between Color and strings, index
 * numbers or Dynamo colors, clamping index input to 1 through 255 and logging each change.
 */
using System;
using System.Reflection;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoNodes.Resources;

namespace Autodesk.AutoCAD.DynamoNodes
{
    [Autodesk.DesignScript.Runtime.IsVisibleInDynamoLibraryAttribute(false)]
    public static class ObjectTools
    {
        /// <summary>
        /// Return a string that tries to describe the object in a meaningful way
        /// </summary>
        public static string ObjectToString(object obj)
        {
            if (obj == null)
                return "null";

            string nameString = GetName(obj);
            string handleString = "";

            var dbObject = obj as DBObject;
            if (dbObject != null)
            {
                handleString = $"Handle = {dbObject.Handle}";
            }

            // For example, Name "Walls" and handle 1A give Type(Name = "Walls",Handle = 1A); with
            // neither part the result is just Type().
            return $"{obj.GetType().Name}({nameString}{handleString})";
        }

        private static string GetName(object obj)
        {
            var properties = obj.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
            foreach (var pInfo in properties)
            {
                // Only a public instance property named exactly Name counts; its value is
                // interpolated as is, so a null value prints as empty quotes.
                if (pInfo.Name == "Name")
                {
                    var value = pInfo.GetValue(obj);
                    return $"Name = \"{value}\",";
                }
            }

            return "";
        }

    #region color_helpers

    internal static object GetColor(this Color color, bool shortString = false)
    {
      if (color.IsByLayer)
        return "ByLayer";
      if (color.IsByBlock)
        return "ByBlock";
      if (color.IsByAci)
        return Convert.ToInt64(color.ColorIndex);
      // Checked before IsNone, so with shortString a None color still yields an R,G,B string.
      if (shortString)
        return $"{color.Red},{color.Green},{color.Blue}";
      if (color.IsNone)
        return "None";

      return color.ToDyn();
    }
    #endregion

    internal static Color SetColor(this object value)
    {
      switch (value)
      {
        case string stringValue when stringValue.Equals("bylayer", System.StringComparison.InvariantCultureIgnoreCase):
          return Color.FromColorIndex(ColorMethod.ByAci, 256);

        case string stringValue when stringValue.Equals("byblock", System.StringComparison.InvariantCultureIgnoreCase):
          return Color.FromColorIndex(ColorMethod.ByAci, 0);

        case string stringValue when stringValue.Equals("none", System.StringComparison.InvariantCultureIgnoreCase):
          return Color.FromColorIndex(ColorMethod.None, 257);

        // Numeric strings fall through to the index path below; any other unrecognised string
        // throws.
        case string stringValue when !int.TryParse(stringValue, out _):
          throw new InvalidOperationException(string.Format(Resources.Resources.EXCEPTION_MESSAGE_INVALID_COLOR, value));

        case DSCore.Color dynamoColor:
          return dynamoColor.ToAc();
      }

      // Convert.ToInt16 rounds to the nearest whole number, ties to even, and throws
      // OverflowException for values outside the short range.
      short colorIndex = Convert.ToInt16(value);
      if (colorIndex < 1)
      {
        DynamoServices.LogWarningMessageEvents.OnLogInfoMessage(string.Format(Resources.Resources.EXCEPTION_MESSAGE_RANGE_ADJUST, value, 1, 255, "color", 1));
        colorIndex = 1;
      }
      else if (colorIndex > 255)
      {
        DynamoServices.LogWarningMessageEvents.OnLogInfoMessage(string.Format(Resources.Resources.EXCEPTION_MESSAGE_RANGE_ADJUST, value, 1, 255, "color", 255));
        colorIndex = 255;
      }

      // Compares the final index with the raw input, so clamped values also log here: 2.6 becomes
      // 3, and 300 becomes 255 with both a range and a rounded message.
      if (Math.Abs(colorIndex - Convert.ToDouble(value)) > 0)
      {
        DynamoServices.LogWarningMessageEvents.OnLogInfoMessage(string.Format(Resources.Resources.EXCEPTION_MESSAGE_RANGE_ROUNDED, value, colorIndex));
      }

      // always set index to byaci
      return Color.FromColorIndex(ColorMethod.ByAci, Convert.ToInt16(colorIndex));
    }
    }
}
