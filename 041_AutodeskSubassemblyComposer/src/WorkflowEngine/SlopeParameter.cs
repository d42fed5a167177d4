/*
 * Holds a slope parameter as a Slope value and converts it to and from a Visual Basic expression
 * of the form new Slope(number). Typed text goes through BaseTypeInfo.TryParse in IsValid and
 * ParseValue, and the display form comes from Slope.FormatAsString. The ArgumentValue getter
 * delegates to GetArgumentValue in ObjectParameterBase. The setter pulls the number out of the
 * stored expression, stores it, and then reparses the formatted text.
 */
namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    using System;
    using System.Activities;
    using System.Globalization;
    using Microsoft.VisualBasic.Activities;

    public class SlopeParameter : ObjectParameterBase, IParameter, IParameterForC3D
    {
        /// <summary>
        /// Value returns this field, which changes only through ParseValue, SetDefaultValue or
        /// GetExpressionFromArgument.
        /// </summary>
        private Slope _value;

        public SlopeParameter()
        {
            this._datatype = typeof(double);
        }

        /// <summary>
        /// Reports Slope, while the constructor sets the underlying data type to double.
        /// </summary>
        public Type ParamType
        {
            get
            {
                return typeof(Slope);
            }
        }

        public override string DisplayTypeName
        {
            get
            {
                if (this._displayTypeName == null)
                {
                    this._displayTypeName = Resources.DisplayDataType_Slope;
                }

                return this._displayTypeName;
            }

            set
            {
                this._displayTypeName = value;
            }
        }

        public override object Value
        {
            get
            {
                return this._value;
            }
        }

        public Type ArgumentType
        {
            get
            {
                return this.GetArgumentType<Slope>();
            }
        }

        public Argument ArgumentValue
        {
            get
            {
                return this.GetArgumentValue<Slope>();
            }

            set
            {
                if (value != null)
                {
                    // GetExpressionFromArgument already sets _value. ParseValue then reparses the
                    // formatted text it returns, and if that text fails BaseTypeInfo.TryParse, the
                    // value read from the expression stays in place.
                    this._paramValue = this.GetExpressionFromArgument<Slope>(value);
                    this.ParseValue(this._paramValue);
                }
            }
        }

        protected override string GetInArgumentValueExpressionText()
        {
            double parameterValue;
            BaseTypeInfo.TryParse(this.ParamValue, typeof(Slope), out parameterValue);
            // Infinite slopes are replaced with ±9.999999999e+09 so the expression holds a finite
            // literal rather than the culture's infinity symbol. The invariant culture keeps a
            // period as the decimal separator, so 0.5 gives new Slope(0.5).
            if (double.IsPositiveInfinity(parameterValue))
            {
                parameterValue = 9.999999999e+09;
            }
            else if (double.IsNegativeInfinity(parameterValue))
            {
                parameterValue = -9.999999999e+09;
            }

            return $"new Slope({parameterValue.ToString(CultureInfo.InvariantCulture.NumberFormat)})";
        }

        public IParameter Clone()
        {
            return (SlopeParameter)this.MemberwiseClone();
        }

        public override bool IsValid(string paramValue)
        {
            return BaseTypeInfo.TryParse(paramValue, typeof(Slope), out _);
        }

        public override void ParseValue(string paramValue)
        {
            // Invalid text leaves the previous value in place instead of throwing.
            if (BaseTypeInfo.TryParse(paramValue, typeof(Slope), out double value))
            {
                this._value = (Slope)value;
            }
        }

        public override string FormatDisplayValue()
        {
            return Slope.FormatAsString(this._value);
        }

        public override void SetDefaultValue()
        {
            // The value 0.5 and the text 2.00:1 are set separately, without going through
            // ParseValue. The text uses the current culture's decimal separator.
            this._value = (Slope)0.5;
            this._paramValue = (2.0).ToString("f2") + ":1";
        }

        protected override string GetExpressionFromArgument<T>(Argument argument)
        {
            var result = string.Empty;
            if (argument != null)
            {
                if (argument.Expression is VisualBasicValue<T> value)
                {
                    var input = value.ExpressionText;
                    if (input.Length > 0)
                    {
                        // The last pair of parentheses bounds the number, so new Slope(0.5) gives
                        // 0.5. The number is parsed with the invariant culture and stored in
                        // _value, and the method returns Slope's formatted text rather than the
                        // raw number. Text without a matching pair of parentheses returns an empty
                        // string and leaves _value unchanged.
                        var startIndex = input.LastIndexOf('(');
                        var endIndex = input.LastIndexOf(')');
                        if (startIndex != -1
                            && endIndex != -1
                            && startIndex < endIndex)
                        {
                            input = input.Substring(startIndex + 1, endIndex - startIndex - 1);
                            this._value = (Slope)double.Parse(input, CultureInfo.InvariantCulture.NumberFormat);
                            result = this._value.FormatAsString();
                        }
                    }
                }
            }

            return result;
        }
    }
}
