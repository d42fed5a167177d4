/*
 * Keeps a grade parameter in three forms: the ratio in _value, the percent text in ParamValue, and
 * a "new Grade(ratio)" expression in the workflow. Reading an argument takes the number out of
 * that expression, shows it as percent text, and then parses that text back. Writing an argument
 * parses ParamValue again and writes the ratio with invariant digits. Text is accepted either as
 * "n%" or as a plain ratio.
 */
using System;
using System.Activities;
using System.Globalization;
using Microsoft.VisualBasic.Activities;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    /// <summary>
    /// Grade parameter: shown as a percentage ("2.00%"), held as the ratio (0.02), and written to
    /// the workflow as a "new Grade(0.02)" expression.
    /// </summary>
    public class GradeParameter : ObjectParameterBase, IParameter, IParameterForC3D
    {
        private Grade _value;

        public GradeParameter()
        {
            this._datatype = typeof(double);
        }

        public Type ParamType
        {
            get { return typeof(Grade); }
        }

        public override string DisplayTypeName
        {
            get
            {
                if (this._displayTypeName == null)
                {
                    // Read from resources on first access and kept after that, unless a caller
                    // sets another name.
                    this._displayTypeName = Resources.DisplayDataType_Grade;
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
            get { return this._value; }
        }

        public Type ArgumentType
        {
            get { return this.GetArgumentType<Grade>(); }
        }

        public Argument ArgumentValue
        {
            get { return this.GetArgumentValue<Grade>(); }
            set
            {
                if (value != null)
                {
                    this._paramValue = this.GetExpressionFromArgument<Grade>(value);
                    // The value is parsed back from the two-decimal text, so new Grade(0.021234)
                    // ends as "2.12%" and a ratio of 0.0212.
                    this.ParseValue(this._paramValue);
                }
            }
        }

        protected override string GetInArgumentValueExpressionText()
        {
            // "2.00%" gives 0.02 and so "new Grade(0.02)"; text that does not parse leaves 0,
            // which gives new Grade(0).
            BaseTypeInfo.TryParse(this.ParamValue, typeof(Grade), out double parameterValue);
            return $"new Grade({parameterValue.ToString(CultureInfo.InvariantCulture.NumberFormat)})";
        }

        public IParameter Clone()
        {
            return (GradeParameter)this.MemberwiseClone();
        }

        public override bool IsValid(string paramValue)
        {
            // Accepts "n%" or a plain number in the current culture; a plain number is taken as
            // the ratio itself, not as a percent.
            return BaseTypeInfo.TryParse(paramValue, typeof(Grade), out _);
        }

        public override void ParseValue(string paramValue)
        {
            // Text that does not parse leaves the previous grade in place.
            if (BaseTypeInfo.TryParse(paramValue, typeof(Grade), out double value))
            {
                this._value = (Grade)value;
            }
        }

        public override string FormatDisplayValue()
        {
            return Grade.FormatAsString(this._value);
        }

        public override void SetDefaultValue()
        {
            this._value = (Grade)(-0.02);
            // -0.02 shows as "-2.00%", formatted in the current culture, which is also the culture
            // TryParse reads it back with.
            this._paramValue = this._value.FormatAsString();
        }

        /// <summary>
        /// Reads the number inside "new Grade(...)" and gives it back in display form.
        /// </summary>
        protected override string GetExpressionFromArgument<T>(Argument argument)
        {
            var result = string.Empty;
            // Only a VB expression is read; a literal or any other argument gives empty text.
            if (argument != null && argument.Expression is VisualBasicValue<T> value)
            {
                var input = value.ExpressionText;
                var startIndex = input.LastIndexOf('(');
                var endIndex = input.LastIndexOf(')');
                if (startIndex != -1 && endIndex != -1 && startIndex < endIndex)
                {
                    input = input.Substring(startIndex + 1, endIndex - startIndex - 1);
                    // The bracket contents are parsed with the invariant culture; text that is not
                    // a number makes double.Parse throw.
                    this._value = (Grade)double.Parse(input, CultureInfo.InvariantCulture.NumberFormat);
                    result = this._value.FormatAsString();
                }
            }
            return result;
        }
    }
}
