/*
 * Translates an output-parameter argument to and from the parameter name shown in a combo box.
 * Convert reads the ExpressionText of the VisualBasicReference<T> inside an OutArgument<T>, for
 * six T: double, int, string, bool, Grade and Slope. ConvertBack asks the designtime singleton for
 * the named parameter's type and builds a matching OutArgument<T> around a new reference whose
 * text is that name. Null input, or a type outside those six, yields null.
 */
using System;
using System.Activities;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    class OutputParameterArgumentConverter : System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// Each branch expects the expression to be a VisualBasicReference of the same T as the
        /// argument. The returned text is whatever ExpressionText holds, which for arguments built
        /// by ConvertBack is the parameter name itself.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if(value != null)
            {
                if(value is OutArgument<double>)
                {
                    return (((value as OutArgument).Expression as Microsoft.VisualBasic.Activities.VisualBasicReference<double>).ExpressionText).ToString();
                }
                else if(value is OutArgument<int>)
                {
                    return (((value as OutArgument).Expression as Microsoft.VisualBasic.Activities.VisualBasicReference<int>).ExpressionText).ToString();
                }
                else if(value is OutArgument<string>)
                {
                    return (((value as OutArgument).Expression as Microsoft.VisualBasic.Activities.VisualBasicReference<string>).ExpressionText).ToString();
                }
                else if(value is OutArgument<bool>)
                {
                    return (((value as OutArgument).Expression as Microsoft.VisualBasic.Activities.VisualBasicReference<bool>).ExpressionText).ToString();
                }
                else if(value is OutArgument<Grade>)
                {
                    return (((value as OutArgument).Expression as Microsoft.VisualBasic.Activities.VisualBasicReference<Grade>).ExpressionText).ToString();
                }
                else if(value is OutArgument<Slope>)
                {
                    return (((value as OutArgument).Expression as Microsoft.VisualBasic.Activities.VisualBasicReference<Slope>).ExpressionText).ToString();
                }
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // doubleValue holds the incoming text for every type, not only double; a null,
            // non-string or empty value skips all branches.
            string doubleValue = value as string;
            if(!string.IsNullOrEmpty(doubleValue))
            {
                // The lookup yields the parameter's declared argument type, so each branch below
                // accepts both the Out and the InOut form of the same T. Either form produces an
                // OutArgument<T> that references the parameter by name.
                Type varType = ActivityDesigntime.Instance.GetParameterType(value as string);

                // For example, if the lookup reports InOutArgument<double> for the text "Width",
                // the result is an OutArgument<double> whose reference text is "Width", and
                // Convert turns it back into "Width".
                if(varType == typeof(OutArgument<double>) || varType == typeof(InOutArgument<double>))
                {
                    return new OutArgument<double>(new Microsoft.VisualBasic.Activities.VisualBasicReference<double>()
                    {
                        ExpressionText = doubleValue
                    });
                }
                else if(varType == typeof(OutArgument<int>) || varType == typeof(InOutArgument<int>))
                {
                    return new OutArgument<int>(new Microsoft.VisualBasic.Activities.VisualBasicReference<int>()
                    {
                        ExpressionText = doubleValue
                    });
                }
                else if(varType == typeof(OutArgument<string>) || varType == typeof(InOutArgument<string>))
                {
                    return new OutArgument<string>(new Microsoft.VisualBasic.Activities.VisualBasicReference<string>()
                    {
                        ExpressionText = doubleValue
                    });
                }
                else if(varType == typeof(OutArgument<bool>) || varType == typeof(InOutArgument<bool>))
                {
                    return new OutArgument<bool>(new Microsoft.VisualBasic.Activities.VisualBasicReference<bool>()
                    {
                        ExpressionText = doubleValue
                    });
                }
                else if(varType == typeof(OutArgument<Grade>) || varType == typeof(InOutArgument<Grade>))
                {
                    return new OutArgument<Grade>(new Microsoft.VisualBasic.Activities.VisualBasicReference<Grade>()
                    {
                        ExpressionText = doubleValue
                    });
                }
                else if(varType == typeof(OutArgument<Slope>) || varType == typeof(InOutArgument<Slope>))
                {
                    return new OutArgument<Slope>(new Microsoft.VisualBasic.Activities.VisualBasicReference<Slope>()
                    {
                        ExpressionText = doubleValue
                    });
                }
            }


            // Reached when the text is null or empty, or when the looked-up type is none of the
            // twelve Out/InOut forms above, which includes the lookup returning no type.
            return null;
        }
    }
}
