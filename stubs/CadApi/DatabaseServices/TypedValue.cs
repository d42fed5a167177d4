// Stand-in for the host CAD program's API: a group code with its value.
using System;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Serializable]
    public struct TypedValue : IEquatable<TypedValue>
    {
        public TypedValue(int typeCode)
        {
            TypeCode = (short)typeCode;
            Value = null;
        }

        public TypedValue(int typeCode, object value)
        {
            TypeCode = (short)typeCode;
            Value = value;
        }

        public short TypeCode { get; }
        public object Value { get; }

        public bool Equals(TypedValue other) => TypeCode == other.TypeCode && Equals(Value, other.Value);

        public override bool Equals(object obj) => obj is TypedValue t && Equals(t);

        public override int GetHashCode() => TypeCode ^ (Value?.GetHashCode() ?? 0);

        public static bool operator ==(TypedValue a, TypedValue b) => a.Equals(b);

        public static bool operator !=(TypedValue a, TypedValue b) => !a.Equals(b);

        public override string ToString() => "(" + TypeCode + "," + Value + ")";
    }
}
