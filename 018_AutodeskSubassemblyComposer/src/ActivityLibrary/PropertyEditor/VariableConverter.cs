/*
 * Converts between a workflow variable name and an OutArgument<T> that references it, for seven T:
 * double, int, string, bool, Grade, Slope and EnumType. Convert and ConvertBack only forward to
 * two public static methods that hold the logic. Going out, the name comes from the ExpressionText
 * of the VisualBasicReference<T> inside the argument. Coming back, the variable's type is looked
 * up through the designtime singleton and a matching OutArgument<T> is built.
 */
using System;
using System.Activities;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    class VariableConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return OutArgument2String(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return String2OutArgument(value as string);
        }

        /// <summary>
        /// Returns null for null or for an argument of any other type. For a supported type whose
        /// expression is not a VisualBasicReference&lt;T&gt;, it returns an empty string instead,
        /// via GetOutArgumentText.
        /// </summary>
        public static string OutArgument2String(object argument)
        {
            if(argument != null)
            {
                if(argument is OutArgument<double>)
                {
                    return GetOutArgumentText<double>(argument as OutArgument);
                }
                else if(argument is OutArgument<int>)
                {
                    return GetOutArgumentText<int>(argument as OutArgument);
                }
                else if(argument is OutArgument<string>)
                {
                    return GetOutArgumentText<string>(argument as OutArgument);
                }
                else if(argument is OutArgument<bool>)
                {
                    return GetOutArgumentText<bool>(argument as OutArgument);
                }
                else if(argument is OutArgument<Grade>)
                {
                    return GetOutArgumentText<Grade>(argument as OutArgument);
                }
                else if(argument is OutArgument<Slope>)
                {
                    return GetOutArgumentText<Slope>(argument as OutArgument);
                }
                else if(argument is OutArgument<Autodesk.SubassemblyComposer.WorkflowEngine.EnumType>)
                {
                    return GetOutArgumentText<Autodesk.SubassemblyComposer.WorkflowEngine.EnumType>(argument as OutArgument);
                }
            }

            return null;
        }

        /// <summary>
        /// Returns string.Empty, never null, when the argument is null or holds some other kind of
        /// expression, which sets it apart from the null that OutArgument2String gives for
        /// unsupported types.
        /// </summary>
        private static string GetOutArgumentText<T>(OutArgument outArg)
        {
            string text = string.Empty;
            if(outArg == null)
                return text;
            // The as-cast must use the same T as the argument; a mismatched T gives null and
            // leaves the text empty.
            var cVar = outArg.Expression as Microsoft.VisualBasic.Activities.VisualBasicReference<T>;
            if(cVar != null)
            {
                text = cVar.ExpressionText;
            }
            return text;
        }

        /// <summary>
        /// Unlike OutputParameterArgumentConverter, which compares against argument types, this
        /// compares the looked-up variable type against plain types such as typeof(double).
        /// </summary>
        public static OutArgument String2OutArgument(string variableName)
        {
            // A null or empty name, or a type outside the seven handled ones (including no type
            // from the lookup), returns null, which leaves the bound property null.
            if(!string.IsNullOrEmpty(variableName))
            {
                Type varType = ActivityDesigntime.Instance.GetVariableType(variableName);
                // For example, for a variable "Count" whose type is int, the result is an
                // OutArgument<int> whose reference text is "Count", and OutArgument2String turns
                // it back into "Count".
                if(varType == typeof(double))
                {
                    return new OutArgument<double>(new Microsoft.VisualBasic.Activities.VisualBasicReference<double>()
                    {
                        ExpressionText = variableName
                    });
                }
                else if(varType == typeof(int))
                {
                    return new OutArgument<int>(new Microsoft.VisualBasic.Activities.VisualBasicReference<int>()
                    {
                        ExpressionText = variableName
                    });
                }
                else if(varType == typeof(string))
                {
                    return new OutArgument<string>(new Microsoft.VisualBasic.Activities.VisualBasicReference<string>()
                    {
                        ExpressionText = variableName
                    });
                }
                else if(varType == typeof(bool))
                {
                    return new OutArgument<bool>(new Microsoft.VisualBasic.Activities.VisualBasicReference<bool>()
                    {
                        ExpressionText = variableName
                    });
                }
                else if(varType == typeof(Grade))
                {
                    return new OutArgument<Grade>(new Microsoft.VisualBasic.Activities.VisualBasicReference<Grade>()
                    {
                        ExpressionText = variableName
                    });
                }
                else if(varType == typeof(Slope))
                {
                    return new OutArgument<Slope>(new Microsoft.VisualBasic.Activities.VisualBasicReference<Slope>()
                    {
                        ExpressionText = variableName
                    });
                }
                else if(varType == typeof(Autodesk.SubassemblyComposer.WorkflowEngine.EnumType))
                {
                    return new OutArgument<Autodesk.SubassemblyComposer.WorkflowEngine.EnumType>(new Microsoft.VisualBasic.Activities.VisualBasicReference<Autodesk.SubassemblyComposer.WorkflowEngine.EnumType>()
                    {
                        ExpressionText = variableName
                    });
                }
            }

            return null;
        }
    }
}
