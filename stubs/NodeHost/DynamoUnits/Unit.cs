// Stand-in for the visual-programming host's units library: a length unit by its type id ("autodesk.unit.unit:meters-0.0.0").
using System;
using System.Collections.Generic;
using System.Globalization;

namespace DynamoUnits
{
    public class Unit : IEquatable<Unit>
    {
        private static readonly Dictionary<string, Unit> units = new Dictionary<string, Unit>(StringComparer.Ordinal);

        private Unit(string typeId)
        {
            TypeId = typeId;
            string name = typeId;
            int colon = name.IndexOf(':');
            if (colon >= 0)
                name = name.Substring(colon + 1);
            int dash = name.LastIndexOf('-');
            if (dash > 0)
                name = name.Substring(0, dash);
            Name = name.Length == 0 ? name : char.ToUpper(name[0], CultureInfo.InvariantCulture) + name.Substring(1);
        }

        public string TypeId { get; }

        public string Name { get; }

        /// <summary>The unit with the type id (one object per id).</summary>
        public static Unit ByTypeID(string typeId)
        {
            // Any non-empty id gives a unit here, named from the id text, while the host looks ids
            // up in its unit schema and throws for unknown ones.
            if (string.IsNullOrEmpty(typeId))
                throw new ArgumentException("A unit type id is needed.", nameof(typeId));
            lock (units)
            {
                if (!units.TryGetValue(typeId, out var unit))
                    units[typeId] = unit = new Unit(typeId);
                return unit;
            }
        }

        public bool Equals(Unit other) => other != null && other.TypeId == TypeId;

        public override bool Equals(object obj) => Equals(obj as Unit);

        public override int GetHashCode() => TypeId.GetHashCode();

        public override string ToString() => "Unit(Name = " + Name + ")";
    }
}
