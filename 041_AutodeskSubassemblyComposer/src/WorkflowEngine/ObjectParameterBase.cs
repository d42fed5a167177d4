namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    using System;
    using System.Activities;
    using System.Activities.Expressions;
    using System.ComponentModel;
    using Microsoft.VisualBasic.Activities;

    /// <summary>
    /// Common state of every workflow parameter: its name, data type, direction, texts, enabled
    /// flag and the text form of its value. Each parameter class supplies how that text is checked,
    /// parsed and turned into a workflow argument.
    /// </summary>
    public abstract class ObjectParameterBase : INotifyPropertyChanged
    {
        protected Type _datatype;
        protected string _displayTypeName;
        protected string _paramValue;

        private string _name;
        private ParameterDirection _direction;
        private string _description;
        private string _displayName;
        private bool _isEnabled = true;

        public event PropertyChangedEventHandler PropertyChanged;

        protected ObjectParameterBase()
        {
            SetDefaultValue();
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; OnPropertyChanged(nameof(Name)); }
        }

        public Type Datatype
        {
            get { return _datatype; }
            set { _datatype = value; OnPropertyChanged(nameof(Datatype)); }
        }

        public ParameterDirection Direction
        {
            get { return _direction; }
            set { _direction = value; OnPropertyChanged(nameof(Direction)); }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; OnPropertyChanged(nameof(Description)); }
        }

        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; OnPropertyChanged(nameof(DisplayName)); }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { _isEnabled = value; OnPropertyChanged(nameof(IsEnabled)); }
        }

        public abstract string DisplayTypeName { get; set; }

        public abstract object Value { get; }

        /// <summary>
        /// The text shown and edited for the value. Text that the parameter accepts is parsed
        /// into Value as well; other text is only kept.
        /// </summary>
        public string ParamValue
        {
            get { return _paramValue; }
            set
            {
                if (value != null && IsValid(value))
                {
                    ParseValue(value);
                }
                _paramValue = value;
                OnPropertyChanged(nameof(ParamValue));
            }
        }

        public abstract bool IsValid(string paramValue);

        public abstract void ParseValue(string paramValue);

        public abstract void SetDefaultValue();

        public virtual string FormatDisplayValue()
        {
            var value = Value;
            return value == null ? string.Empty : Convert.ToString(value);
        }

        /// <summary>
        /// Same parameter class, name and direction: both read their value from the same slot.
        /// </summary>
        public bool AreEquals(IParameter another)
        {
            if (another == null)
                return false;
            return another.GetType() == GetType() && another.Name == Name && another.Direction == Direction;
        }

        public void CopyFrom(IParameter sourceParam)
        {
            if (sourceParam == null)
                return;
            Name = sourceParam.Name;
            Direction = sourceParam.Direction;
            Description = sourceParam.Description;
            DisplayName = sourceParam.DisplayName;
            DisplayTypeName = sourceParam.DisplayTypeName;
            IsEnabled = sourceParam.IsEnabled;
            ParamValue = sourceParam.ParamValue;
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The workflow argument type for the parameter's direction: InArgument, OutArgument or
        /// InOutArgument of T.
        /// </summary>
        protected Type GetArgumentType<T>()
        {
            switch (Direction)
            {
                case ParameterDirection.Output:
                    return typeof(OutArgument<T>);
                case ParameterDirection.InAndOut:
                    return typeof(InOutArgument<T>);
                default:
                    return typeof(InArgument<T>);
            }
        }

        /// <summary>
        /// An input carries the value as a literal; outputs carry no expression.
        /// </summary>
        protected Argument GetArgumentValue<T>(T value)
        {
            switch (Direction)
            {
                case ParameterDirection.Output:
                    return new OutArgument<T>();
                case ParameterDirection.InAndOut:
                    return new InOutArgument<T>();
                default:
                    return new InArgument<T>(new Literal<T>(value));
            }
        }

        /// <summary>
        /// An input carries the expression text GetInArgumentValueExpressionText gives.
        /// </summary>
        protected Argument GetArgumentValue<T>()
        {
            switch (Direction)
            {
                case ParameterDirection.Output:
                    return new OutArgument<T>();
                case ParameterDirection.InAndOut:
                    return new InOutArgument<T>();
                default:
                    return new InArgument<T>(new VisualBasicValue<T>(GetInArgumentValueExpressionText()));
            }
        }

        protected virtual string GetInArgumentValueExpressionText()
        {
            return ParamValue;
        }

        /// <summary>
        /// The value text an argument holds: a literal's value or a VB expression's text; empty for
        /// an argument without an expression.
        /// </summary>
        protected virtual string GetExpressionFromArgument<T>(Argument argument)
        {
            if (argument == null || argument.Expression == null)
                return string.Empty;
            if (argument.Expression is Literal<T> literal)
                return Convert.ToString(literal.Value, System.Globalization.CultureInfo.InvariantCulture);
            if (argument.Expression is VisualBasicValue<T> vbValue)
                return vbValue.ExpressionText;
            return argument.Expression.ToString();
        }
    }
}
