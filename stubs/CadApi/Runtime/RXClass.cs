// Stand-in for the host CAD program's API: runtime class descriptor of a host object type.
using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Runtime
{
    public sealed class RXClass : RXObject
    {
        private static readonly Dictionary<Type, RXClass> classes = new Dictionary<Type, RXClass>();

        private RXClass(Type type)
        {
            Type = type;
        }

        /// <summary>The managed type this class describes.</summary>
        public Type Type { get; }

        /// <summary>
        /// Without the name attribute this gives the managed name (Line), where AutoCAD gives the
        /// native one (AcDbLine).
        /// </summary>
        public string Name => ((RXClassNameAttribute)Attribute.GetCustomAttribute(Type, typeof(RXClassNameAttribute), false))?.Name ?? Type.Name;

        /// <summary>Entity types of the host carry their upper-case name; civil ones the AECC_ prefix.</summary>
        public string DxfName
        {
            get
            {
                // This gives BLOCKREFERENCE for BlockReference, where AutoCAD gives INSERT.
                string ns = Type.Namespace ?? string.Empty;
                if (ns.StartsWith("Autodesk.Civil", StringComparison.Ordinal) || ns.StartsWith("Autodesk.Aec", StringComparison.Ordinal))
                    return "AECC_" + Type.Name.ToUpperInvariant();
                return Type.Name.ToUpperInvariant();
            }
        }

        public string AppName => Type.Assembly.GetName().Name;

        public RXClass MyParent => Type.BaseType == null || Type.BaseType == typeof(object) ? null : GetClass(Type.BaseType);

        public bool IsDerivedFrom(RXClass other) => other != null && other.Type.IsAssignableFrom(Type);

        public static RXClass GetClass(Type type)
        {
            if (type == null)
                throw new ArgumentNullException(nameof(type));
            lock (classes)
            {
                if (!classes.TryGetValue(type, out var cls))
                {
                    cls = new RXClass(type);
                    classes.Add(type, cls);
                }
                return cls;
            }
        }

        public override string ToString() => Name;
    }
}
