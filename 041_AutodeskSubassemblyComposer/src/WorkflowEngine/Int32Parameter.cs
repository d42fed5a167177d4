/*
 * Keeps a whole-number parameter both as an int and as its text, and hands it to the workflow as
 * an int literal when the direction is input.
 */
using System;
using System.Activities;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    /// <summary>
    /// Whole-number parameter, bound to a workflow argument of type int.
    /// </summary>
    public class Int32Parameter : ObjectParameterBase, IParameter, IParameterForC3D
    {
        private int _value;

        public Int32Parameter()
        {
            _datatype = typeof(int);
        }

        public Type ParamType
        {
            // Follows Datatype, so it can differ from int once Datatype is set.
            get { return _datatype; }
        }

        public override string DisplayTypeName
        {
            get
            {
                if (_displayTypeName == null)
                {
                    _displayTypeName = Resources.DisplayDataType_Integer;
                }
                return _displayTypeName;
            }
            set
            {
                _displayTypeName = value;
            }
        }

        public override object Value
        {
            get { return _value; }
        }

        public Type ArgumentType
        {
            get { return this.GetArgumentType<int>(); }
        }

        public Argument ArgumentValue
        {
            // Inputs carry _value as a Literal, not the ParamValue text.
            get { return this.GetArgumentValue<int>(_value); }
            set
            {
                if (value != null)
                {
                    _paramValue = this.GetExpressionFromArgument<int>(value);
                    // A VB expression's text such as "a + 1" fails this check, so _value keeps its
                    // old number while ParamValue holds the expression.
                    if (IsValid(_paramValue))
                    {
                        ParseValue(_paramValue);
                    }
                }
            }
        }

        public IParameter Clone()
        {
            return (Int32Parameter)this.MemberwiseClone();
        }

        public override bool IsValid(string paramValue)
        {
            return int.TryParse(paramValue, out _);
        }

        public override void ParseValue(string paramValue)
        {
            // Throws on text that IsValid rejects, including values beyond int range such as
            // "3000000000"; both setters check IsValid before calling.
            _value = int.Parse(paramValue);
        }

        public override void SetDefaultValue()
        {
            _value = 0;
            _paramValue = "0";
        }
    }
}
