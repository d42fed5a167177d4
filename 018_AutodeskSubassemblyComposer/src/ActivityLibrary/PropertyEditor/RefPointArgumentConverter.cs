/*
 * Converts a reference point InArgument<string> to the text shown in its combo box and back.
 * Convert shows the expression's text, or the None string when there is no argument or no
 * expression. ConvertBack turns an empty, Origin or None selection into a null argument and wraps
 * any other text as the expression of a new InArgument<string>.
 */
using System;
using System.Activities;
using System.Globalization;
using System.Windows.Data;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Microsoft.VisualBasic.Activities;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
   /// <summary>
   /// Value converter between InArgument&lt;string&gt; and string.
   /// If the string has the value of "Origin", it will be converted to null(allowed value)
   /// </summary>
   internal class RefPointArgumentConverter : IValueConverter
   {
      public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
      {
         if (value != null)
         {
            var inArgument = value as InArgument<string>;
            if(inArgument != null && inArgument.Expression != null)
            {
               return inArgument.Expression.ToString();
            }
         }

         // A null value, a value that is not an InArgument<string>, or an argument without an
         // expression all display as None.
         return GlobleString.String_None;
      }

      public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
      {
         // Origin is kept out of RefPointComboBox's list, but a stored Origin text still clears
         // the property here.
         if (string.IsNullOrEmpty(value as string) || 
             (value as string).Equals(GlobleString.String_Origin) || 
             (value as string).Equals(GlobleString.String_None))
         {
            return null;
         }

         return new InArgument<string>()
         { Expression = value as string };
      }
   }
}
