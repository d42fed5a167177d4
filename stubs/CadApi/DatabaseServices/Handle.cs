// Stand-in for the host CAD program's API: the persistent handle of a database object.
using System;
using System.Globalization;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Serializable]
    public struct Handle : IEquatable<Handle>
    {
        public Handle(long value)
        {
            Value = value;
        }

        public long Value { get; }

        public int ToInt32() => (int)Value;

        public long ToInt64() => Value;

        /// <summary>Handles are written as upper-case hexadecimal, as the host shows them.</summary>
        public override string ToString() => Value.ToString("X", CultureInfo.InvariantCulture);

        public static Handle Parse(string text) => new Handle(long.Parse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture));

        public bool Equals(Handle other) => Value == other.Value;

        public override bool Equals(object obj) => obj is Handle h && Equals(h);

        public override int GetHashCode() => Value.GetHashCode();

        public static bool operator ==(Handle a, Handle b) => a.Value == b.Value;

        public static bool operator !=(Handle a, Handle b) => a.Value != b.Value;
    }
}
