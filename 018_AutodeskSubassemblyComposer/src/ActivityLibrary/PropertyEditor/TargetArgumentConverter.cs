/*
 * Converts a target parameter InArgument<T> to the parameter name shown in a combo box and back.
 * Only a VisualBasicValue<T> expression is shown by its expression text; no argument, another
 * expression type, or empty text shows None. Choosing None clears the argument, and any other name
 * becomes a new Visual Basic expression with that text.
 */
using System;
using System.Activities;
using System.Globalization;
using System.Windows.Data;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Microsoft.VisualBasic.Activities;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
   internal class TargetArgumentConverter<T> : IValueConverter
   {
      public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
      {
         if (value == null)
            return GlobleString.String_None;

         var inArgument = value as InArgument<T>;

         // A literal or any other non-VisualBasicValue expression also displays as None.
         var vbValue = inArgument.Expression as VisualBasicValue<T>;
         if (vbValue == null)
            return GlobleString.String_None;

         var parameterVarName = vbValue.ExpressionText.ToString();
         if (!string.IsNullOrEmpty(parameterVarName))
         {
            return parameterVarName;
         }

         return GlobleString.String_None;
      }

      public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
      {
         if (value == null || (value as string).Equals(GlobleString.String_None))
            return null;

         // Choosing a parameter name such as Width stores a VisualBasicValue<T> whose
         // ExpressionText is Width, so the name is evaluated as an expression.
         return new InArgument<T>(new VisualBasicValue<T>() { ExpressionText = value as string });
      }
   }
}
