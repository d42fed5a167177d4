/*
 * Wraps a boolean workflow parameter. It keeps the parsed bool in _value and its text form in the
 * base class's _paramValue, and updates both when an Argument is assigned or the default is
 * applied. Validation and parsing go through bool.TryParse and bool.Parse. Those accept only true
 * or false, in any letter case and with surrounding white space allowed.
 */
using System;
using System.Activities;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    public class BooleanParameter : ObjectParameterBase, IParameter, IParameterForC3D
    {
        public BooleanParameter()
        {
            _datatype = typeof(bool);
        }

        public Type ParamType
        {
            get
            {
                return _datatype;
            }
        }

        public override string DisplayTypeName
        {
            get
            {
                if (_displayTypeName == null)
                {
                    _displayTypeName = Resources.DisplayDataType_Boolean;
                }

                return _displayTypeName;
            }
            set
            {
                _displayTypeName = value;
            }
        }

        private bool _value;
        /// <summary>
        /// Boxes the parsed bool. It stays false until SetDefaultValue, ParseValue or the
        /// ArgumentValue setter assigns it.
        /// </summary>
        public override object Value
        {
            get { return _value; }
        }

        public Type ArgumentType
        {
            get { return this.GetArgumentType<bool>(); }
        }

        public Argument ArgumentValue
        {
            get { return this.GetArgumentValue<bool>(_value); }
            // A null argument is ignored. Otherwise the expression text is stored first and then
            // parsed, so text that bool.Parse rejects throws FormatException with _paramValue
            // already replaced.
            set
            {
                if (value != null)
                {
                    _paramValue = this.GetExpressionFromArgument<bool>(value);
                    ParseValue(_paramValue);
                }
            }
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy: value fields are copied and reference fields are
        /// shared with the original.
        /// </summary>
        public IParameter Clone()
        {
            return (BooleanParameter)this.MemberwiseClone();
        }

        public override bool IsValid(string paramValue)
        {
            bool result;
            return bool.TryParse(paramValue, out result);
        }

        public override void ParseValue(string paramValue)
        {
            _value = bool.Parse(paramValue);
        }

        public override void SetDefaultValue()
        {
            _value = true;
            // Sets the bool and its text form together so Value and _paramValue stay in step.
            _paramValue = Resources.EnumItem_True;
        }
    }
}
