/*
 * Converts a default-code list of string arguments to and from one comma-separated line of text.
 * Quoted tokens stand for string literals and bare tokens stand for Visual Basic expressions.
 * Convert writes literals in quotes and expressions bare, and ConvertBack reads them the same way.
 * The rules match SACodesArgumentConverter, including that splitting on commas comes before any
 * quote handling.
 */
using System;
using System.Collections.Generic;
using System.Activities;
using System.Activities.Expressions;
using System.Globalization;
using System.Text;

using Microsoft.VisualBasic.Activities;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    // DefaultCode ie List<InArgument<string>> ==> string DefaultExpression
    //
    // *  "A", "B" <==> "A", "B"
    // *  var, "B" <==> var, "B"
    // *  var     <==> var

    class DefaultCodesArgumentConverter : ArgumentConverter<string>
    {
        const char LiteralStartSymbol = '"';
        const char LiteralEndSymbol = '"';
        const char SeperateSymbol = ',';

        /// <summary>
        /// Builds the line in list order, skipping null arguments and null expressions; for
        /// example, an expression var followed by a literal B gives var,"B". A non-list or empty
        /// list gives null, while a list whose entries are all null gives an empty string.
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                List<InArgument<string>> expressions = value as List<InArgument<string>>;
                if (expressions == null || expressions.Count == 0)
                {
                    return null;
                }

                StringBuilder expText = new StringBuilder();

                foreach (InArgument<string> inarg in expressions)
                {
                    if (inarg != null && inarg.Expression != null)
                    {
                       
                        if (inarg.Expression is VisualBasicValue<string>)
                        {
                            expText.Append((inarg.Expression as VisualBasicValue<string>).ExpressionText);  
                        }
                        else
                        {
                            expText.Append(LiteralStartSymbol);
                            expText.Append(inarg.Expression.ToString());
                            expText.Append(LiteralEndSymbol);
                        }


                        expText.Append(SeperateSymbol);
                    }
                }
                // remove last seperateSymbol 
                if (expText.Length != 0)
                {
                    // This is only reached when the builder is non-empty, and then it always ends
                    // with the separator appended in the loop.
                    expText.Remove(expText.Length - 1, 1);
                }

                return expText.ToString();
            }

            return null;
        }

        /// <summary>
        /// Returns a new list on each call. The value is expected to be a string because it is
        /// split directly. Empty or whitespace-only tokens add nothing, so A,,B gives two
        /// expressions, A and B.
        /// </summary>
        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                List<InArgument<string>> ret = new List<InArgument<string>>();

                string str = value as string;
                string[] arr = str.Split(new char[] { SeperateSymbol });
                foreach (string a in arr)
                {
                    string trimed = a.Trim();

                    if (!string.IsNullOrEmpty(trimed))
                    {
                        // A token shorter than two characters can't hold both quotes, so it falls
                        // through to the expression block.
                        if (trimed.Length >= 2)
                        {
                            if (trimed.StartsWith(LiteralStartSymbol.ToString()) && trimed.EndsWith(LiteralEndSymbol.ToString()))
                            {
                                // say """" will be convent to \"\"
                                InArgument<string> c2 = new InArgument<string>(trimed.Substring(1, trimed.Length - 2));
                                ret.Add(c2);
                                // continue skips the expression block below, which otherwise takes
                                // every token not already turned into a literal.
                                continue;
                            }
                        }

                        {
                            InArgument<string> c = new InArgument<string>(new VisualBasicValue<string>(trimed));
                            ret.Add(c);
                        }
                    }
                }

                return ret;
            }

            return null;
        }
    }
}
