/*
 * Exposes an offset target as a double-valued workflow parameter and converts it to and from a
 * Visual Basic expression that constructs a PreviewOffsetTarget. The ArgumentValue getter writes
 * the name, the enabled flag and the value into that constructor call. The setter reads the third
 * constructor argument back out and passes it through ParseValue from TargetParameter, which
 * rounds it to three decimals.
 */
namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    using System;
    using System.Activities;
    using System.Globalization;
    using Microsoft.VisualBasic.Activities;

    public class OffsetTargetParameter : TargetParameter, IParameter, IParameterForC3D
    {
        public OffsetTargetParameter()
        {
            this._datatype = typeof(double);
        }

        public Type ParamType => this._datatype;

        public override string DisplayTypeName
        {
            get
            {
                if (this._displayTypeName == null)
                {
                    this._displayTypeName = Resources.DisplayDataType_Offset;
                }

                return this._displayTypeName;
            }

            set
            {
                this._displayTypeName = value;
            }
        }

        public Type ArgumentType
        {
            get
            {
                return this.GetArgumentType<OffsetTarget>();
            }
        }

        public Argument ArgumentValue
        {
            get
            {
                // Value is the rounded double held by TargetParameter. The invariant culture keeps
                // a period as the decimal separator, so 1.25 on a parameter named Left gives new
                // PreviewOffsetTarget("Left", True, 1.25).
                var value = (double)this.Value;
                var valueString = value.ToString(CultureInfo.InvariantCulture.NumberFormat);
                var method = $"new {nameof(PreviewOffsetTarget)}(\"{this.Name}\", {this.IsEnabled}, {valueString})";
                var argument = new InArgument<OffsetTarget>
                {
                    Expression = new VisualBasicValue<OffsetTarget>(method),
                };

                return argument;
            }

            set
            {
                if (value.Expression is VisualBasicValue<OffsetTarget> argument)
                {
                    this._paramValue = argument.ExpressionText;
                    // Takes the text after the first parenthesis, cuts it at the last one and
                    // splits it on commas. Field 2 is the value, so " 1.25" is trimmed and parsed
                    // with the invariant culture; if that parse fails, targetValue is set to 0.
                    var index = this._paramValue.IndexOf("(", StringComparison.Ordinal);
                    var valuesStr = this._paramValue.Substring(index + 1);
                    var targetValue = 0.0;
                    var lastParenIndex = valuesStr.LastIndexOf(")", StringComparison.Ordinal);
                    var valStr = valuesStr.Substring(0, lastParenIndex).Split(',')[2];
                    double.TryParse(
                        valStr.Trim(),
                        System.Globalization.NumberStyles.Any,
                        CultureInfo.InvariantCulture.NumberFormat,
                        out targetValue);
                    // The number is turned back into text with the current culture because
                    // ParseValue in TargetParameter reads it with the current culture.
                    this._paramValue = targetValue.ToString();
                    this.ParseValue(this._paramValue);
                }
            }
        }

        public IParameter Clone()
        {
            // MemberwiseClone makes a shallow field copy, so the clone carries the same parsed
            // value, text and cached display name.
            return (OffsetTargetParameter)this.MemberwiseClone();
        }
    }
}
