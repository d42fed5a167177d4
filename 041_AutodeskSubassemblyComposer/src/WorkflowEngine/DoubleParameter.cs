/*
 * Wraps a double workflow parameter. It holds the parsed number in _value and its text in the base
 * class's _paramValue, and updates both when an Argument is assigned or the default is applied.
 * Validation and parsing use double.TryParse and double.Parse, which read the text with the
 * current culture's number format.
 */
using System;
using System.Activities;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    public class DoubleParameter : ObjectParameterBase, IParameter, IParameterForC3D
    {
        public DoubleParameter()
        {
            _datatype = typeof(double);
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
                    _displayTypeName = Resources.DisplayDataType_Double;
                }

                return _displayTypeName;
            }
            set
            {
                _displayTypeName = value;
            }
        }

        private double _value;
        /// <summary>
        /// Boxes the parsed double, which is 0.0 until a value is parsed or the default is set.
        /// </summary>
        public override object Value
        {
            get { return _value; }
        }

        public Type ArgumentType
        {
            get { return this.GetArgumentType<double>(); }
        }

        public Argument ArgumentValue
        {
            get { return this.GetArgumentValue<double>(_value); }
            // Null is ignored. Otherwise the expression text replaces _paramValue before parsing,
            // so text that double.Parse rejects throws FormatException with the new text already
            // stored.
            set
            {
                if (value != null)
                {
                    _paramValue = this.GetExpressionFromArgument<double>(value);
                    ParseValue(_paramValue);
                }
            }
        }

        /// <summary>
        /// Shallow copy: value fields are copied and reference fields are shared with the original.
        /// </summary>
        public IParameter Clone()
        {
            return (DoubleParameter)this.MemberwiseClone();
        }

        public override bool IsValid(string paramValue)
        {
            double result;
            return double.TryParse(paramValue, out result);
        }

        public override void ParseValue(string paramValue)
        {
            _value = double.Parse(paramValue);
        }

        public override void SetDefaultValue()
        {
            // Keeps the number and its text consistent: 0.0 paired with "0".
            _value = 0.0;
            _paramValue = "0";
        }
    }
}
