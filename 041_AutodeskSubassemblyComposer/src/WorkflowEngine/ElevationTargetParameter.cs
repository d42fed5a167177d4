/*
 * Describes an elevation-target workflow parameter whose value is a double, and converts it to and
 * from a Visual Basic expression that builds a PreviewElevationTarget. The ArgumentValue getter
 * writes the name, enabled flag and elevation into the expression text. The setter reads the
 * elevation back out of that text and hands it to ParseValue.
 */
namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    using System;
    using System.Activities;
    using System.Globalization;
    using Microsoft.VisualBasic.Activities;

    public class ElevationTargetParameter : TargetParameter, IParameter, IParameterForC3D
    {
        public ElevationTargetParameter()
        {
            // The data type is fixed to double; ParamType reports it, and the registry reads it
            // when resolving a display name to a data type.
            _datatype = typeof(Double);
        }

        // IParameter Members
        public Type ParamType
        {
            get { return _datatype; }
        }

        public override string DisplayTypeName
        {
            get
            {
                if (_displayTypeName == null)
                {
                    // The resource elevation label is used only while no name has been assigned;
                    // an explicit set wins.
                    _displayTypeName = Resources.DisplayDataType_Elevation;
                }
                return _displayTypeName;
            }
            set
            {
                _displayTypeName = value;
            }
        }

        public Type ArgumentType
        {
            get { return this.GetArgumentType<ElevationTarget>(); }
        }

        public Argument ArgumentValue
        {
            get
            {
                // The cast requires Value to hold a boxed double.
                double elevation = (double)Value;

                // Invariant formatting keeps a decimal point in the expression, so 12.5 stays 12.5
                // rather than 12,5, which would split into an extra constructor argument.
                string NewValue = elevation.ToString(CultureInfo.InvariantCulture.NumberFormat);
                // For Name E1, enabled, elevation 12.5 this yields new
                // PreviewElevationTarget("E1", True, 12.5); the bool formats as True or False,
                // which Visual Basic reads as literals.
                string textValue = string.Format("new PreviewElevationTarget(\"{0}\", {1}, {2})", Name, IsEnabled, NewValue);
                return new InArgument<ElevationTarget>
                {
                    Expression = new VisualBasicValue<ElevationTarget>(textValue)
                };
            }

            set
            {
                VisualBasicValue<ElevationTarget> vbValue = value.Expression as VisualBasicValue<ElevationTarget>;
                if (vbValue != null)
                {
                    this._paramValue = vbValue.ExpressionText;
                    int leftBracketsIndex = _paramValue.IndexOf("(", StringComparison.Ordinal);
                    // Takes the text after the first parenthesis and before the last one, then
                    // splits it on commas; for "E1", True, 12.5 the third piece is 12.5.
                    string argList = _paramValue.Substring(leftBracketsIndex + 1);
                    int rightBracketsIndex = argList.LastIndexOf(")", StringComparison.Ordinal);
                    string[] ss = argList.Substring(0, rightBracketsIndex).Split(',');
                    // If parsing fails, elevation is left at 0 and that value is stored.
                    double.TryParse(ss[2].Trim(), NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat, out var elevation);
                    this._paramValue = elevation.ToString();
                    ParseValue(this._paramValue);
                }
            }
        }


        public IParameter Clone()
        {
            // Shallow copy: reference-typed fields are shared with the original.
            return (ElevationTargetParameter)this.MemberwiseClone();
        }

    }

}
