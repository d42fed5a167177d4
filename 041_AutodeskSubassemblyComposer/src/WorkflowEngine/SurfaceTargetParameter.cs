/*
 * Exposes a surface target as a double-valued workflow parameter and converts it to and from a
 * Visual Basic expression that constructs a PreviewSurfaceTarget. The getter writes the name, the
 * enabled flag, two fixed numbers and the value twice into that constructor call. The setter reads
 * back the sixth argument and passes it through ParseValue from TargetParameter, which rounds it
 * to three decimals.
 */
namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    using System;
    using System.Activities;
    using System.Globalization;
    using Microsoft.VisualBasic.Activities;

    public class SurfaceTargetParameter : TargetParameter, IParameter, IParameterForC3D
    {
        public SurfaceTargetParameter()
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
                    this._displayTypeName = Resources.DisplayDataType_Surface;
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
                return this.GetArgumentType<SurfaceTarget>();
            }
        }

        public Argument ArgumentValue
        {
            get
            {
                var value = (double)this.Value;
                var valueString = value.ToString(CultureInfo.InvariantCulture.NumberFormat);
                // The fixed 1000 and -1000 become the third and fifth arguments. With value 2.5
                // and name Ground, the text is new PreviewSurfaceTarget("Ground", True, 1000, 2.5,
                // -1000, 2.5).
                const int offsetToLeft = 1000;
                const int startStation = -1000;
                var method = $"new {nameof(PreviewSurfaceTarget)}(\"{this.Name}\", {this.IsEnabled}, {offsetToLeft}, {valueString}, {startStation}, {valueString})";
                var argument = new InArgument<SurfaceTarget>
                {
                    Expression = new VisualBasicValue<SurfaceTarget>(method),
                };

                return argument;
            }

            set
            {
                if (value.Expression is VisualBasicValue<SurfaceTarget> argument)
                {
                    this._paramValue = argument.ExpressionText;
                    // The text between the first parenthesis and the last one splits on commas
                    // into six fields. Index 5 is the second copy of the value, so " 2.5" is
                    // trimmed and parsed with the invariant culture; a failed parse sets
                    // targetValue to 0.
                    var index = this._paramValue.IndexOf("(", StringComparison.Ordinal);
                    var valuesStr = this._paramValue.Substring(index + 1);
                    var targetValue = 0.0;
                    var lastParenIndex = valuesStr.LastIndexOf(")", StringComparison.Ordinal);
                    var val = valuesStr.Substring(0, lastParenIndex).Split(',')[5];
                    double.TryParse(
                        val.Trim(),
                        System.Globalization.NumberStyles.Any,
                        CultureInfo.InvariantCulture.NumberFormat,
                        out targetValue);
                    // The number is converted back with the current culture because ParseValue
                    // reads it with the current culture.
                    this._paramValue = targetValue.ToString();
                    this.ParseValue(this._paramValue);
                }
            }
        }

        public IParameter Clone()
        {
            return (SurfaceTargetParameter)this.MemberwiseClone();
        }
    }
}
