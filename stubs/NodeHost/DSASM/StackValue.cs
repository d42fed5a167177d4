// Stand-in for the visual-programming host's engine: a value on the engine's stack (a number, a bool, a pointer or null).
namespace ProtoCore.DSASM
{
    public struct StackValue
    {
        private StackValue(object value)
        {
            Value = value;
        }

        public object Value { get; }

        public bool IsNull => Value == null;

        public static StackValue Null => new StackValue(null);

        public static StackValue BuildInt(long value) => new StackValue(value);

        public static StackValue BuildDouble(double value) => new StackValue(value);

        public static StackValue BuildBoolean(bool value) => new StackValue(value);
    }
}
