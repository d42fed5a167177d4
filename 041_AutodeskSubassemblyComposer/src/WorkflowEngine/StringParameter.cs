/*
 * Wraps a plain string parameter whose text form and value are the same string. Any text is
 * accepted, and ParseValue and FormatDisplayValue pass it through unchanged. ArgumentValue hands
 * the string to GetArgumentValue, or stores the text that GetExpressionFromArgument pulls out of
 * an argument.
 */
namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    using System;
    using System.Activities;

    public class StringParameter : ObjectParameterBase, IParameter, IParameterForC3D
    {
        public StringParameter()
        {
            this._datatype = typeof(string);
        }

        public Type ParamType => this._datatype;

        public override string DisplayTypeName
        {
            get
            {
                if (this._displayTypeName == null)
                {
                    this._displayTypeName = Resources.DisplayDataType_String;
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
                // Null text reads as an empty string, so the ArgumentValue getter never passes
                // null to GetArgumentValue.
                return this._paramValue ?? string.Empty;
            }
        }

        public Type ArgumentType
        {
            get
            {
                return this.GetArgumentType<string>();
            }
        }

        public Argument ArgumentValue
        {
            get
            {
                var value = this.Value as string;
                return this.GetArgumentValue(value);
            }

            set
            {
                // Unlike the numeric parameters, this setter stores the extracted text directly
                // and does not call ParseValue.
                this._paramValue = this.GetExpressionFromArgument<string>(value);
            }
        }

        public IParameter Clone()
        {
            return (StringParameter)this.MemberwiseClone();
        }

        public override bool IsValid(string paramValue)
        {
            return true;
        }

        public override void ParseValue(string paramValue)
        {
            this._paramValue = paramValue;
        }

        public override string FormatDisplayValue()
        {
            return this._paramValue;
        }

        public override void SetDefaultValue()
        {
            // The default is an empty string rather than null, which matches what Value reports
            // for null text.
            this._paramValue = string.Empty;
        }
    }
}
