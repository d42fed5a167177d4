/*
 * Holds a parameter whose value is one EnumType item, and moves it between the text a user edits
 * and the "new EnumType(key, "item", "group")" expression the workflow stores. Reading an argument
 * pulls the item text out of that expression and parses it. Writing one rebuilds the expression
 * from the current value, with DisplayTypeName as the group. Numeric text becomes a key with an
 * empty item name, and other text becomes an item name with key -1.
 */
using System;
using System.Activities;
using Microsoft.VisualBasic.Activities;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    /// <summary>
    /// Parameter whose value is one item of a user enum group; DisplayTypeName is the group's name.
    /// The text form is the item name, and the workflow holds a "new EnumType(key, "item", "group")"
    /// expression.
    /// </summary>
    public class ExtendParameter : ObjectParameterBase, IParameter, IParameterForC3D
    {
        private EnumType _value;

        public ExtendParameter()
        {
            _datatype = typeof(EnumType);
        }

        public Type ParamType
        {
            get { return typeof(EnumType); }
        }

        public override string DisplayTypeName
        {
            get { return _displayTypeName; }
            set { _displayTypeName = value; }
        }

        public override object Value
        {
            get { return _value; }
        }

        public Type ArgumentType
        {
            get { return this.GetArgumentType<EnumType>(); }
        }

        public Argument ArgumentValue
        {
            get { return this.GetArgumentValue<EnumType>(); }
            set
            {
                if (value != null)
                {
                    var text = this.GetExpressionFromArgument<EnumType>(value);
                    if (!string.IsNullOrEmpty(text))
                    {
                        this.ParseValue(text);
                        // ParseValue sets _value on both of its branches, so the stored text
                        // becomes the item name just parsed.
                        _paramValue = _value == null ? text : _value.ItemName;
                    }
                }
            }
        }

        protected override string GetInArgumentValueExpressionText()
        {
            // With no value yet, the key falls back to -1 and the item to the raw ParamValue; item
            // "Ditch" in group "Kind" gives new EnumType(-1, "Ditch", "Kind").
            var key = _value == null ? -1 : _value.Key;
            var itemName = _value == null ? ParamValue : _value.ItemName;
            return string.Format("new EnumType({0}, \"{1}\", \"{2}\")", key, itemName, DisplayTypeName);
        }

        /// <summary>
        /// Reads the item name (second argument) or, failing that, the key out of
        /// "new EnumType(...)"; plain text is taken as the item name.
        /// </summary>
        protected override string GetExpressionFromArgument<T>(Argument argument)
        {
            var text = base.GetExpressionFromArgument<T>(argument);
            // The first '(' and the last ')' bound the argument list. new EnumType(3, "Ditch",
            // "Kind") splits into three parts and yields Ditch, while new EnumType(3) yields 3.
            var open = text.IndexOf('(');
            var close = text.LastIndexOf(')');
            if (open < 0 || close < open)
                return text;
            var args = text.Substring(open + 1, close - open - 1).Split(',');
            if (args.Length >= 2)
                return args[1].Trim().Trim('"');
            return args[0].Trim();
        }

        public IParameter Clone()
        {
            // MemberwiseClone copies fields shallowly, so the clone shares the same EnumType
            // instance.
            return (ExtendParameter)this.MemberwiseClone();
        }

        public override bool IsValid(string paramValue)
        {
            return !string.IsNullOrEmpty(paramValue);
        }

        public override void ParseValue(string paramValue)
        {
            if (int.TryParse(paramValue, out int key))
            {
                _value = new EnumType(key, string.Empty, DisplayTypeName ?? string.Empty);
            }
            else
            {
                _value = new EnumType(-1, paramValue, DisplayTypeName ?? string.Empty);
            }
        }

        public override string FormatDisplayValue()
        {
            if (_value == null)
                return string.Empty;
            // Falls back to the key when there is no item name, so a value parsed from "3" shows
            // as "3".
            return string.IsNullOrEmpty(_value.ItemName) ? _value.Key.ToString() : _value.ItemName;
        }

        public override void SetDefaultValue()
        {
            // Also runs from the base constructor, before this class's constructor body sets
            // _datatype.
            _value = null;
            _paramValue = string.Empty;
        }
    }
}
