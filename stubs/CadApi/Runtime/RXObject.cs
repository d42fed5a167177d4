// Stand-in for the host CAD program's API: root of the host's runtime-typed objects.
using System;

namespace Autodesk.AutoCAD.Runtime
{
    public abstract class RXObject : DisposableWrapper, ICloneable
    {
        protected RXObject() { }

        protected RXObject(IntPtr unmanagedObject, bool autoDelete) : base(unmanagedObject, autoDelete) { }

        public static RXClass GetClass(Type type) => RXClass.GetClass(type);

        public RXClass GetRXClass() => RXClass.GetClass(GetType());

        public virtual object Clone() => MemberwiseClone();
    }
}
