// Stand-in for the civil layer's API: walks a view's pressure appurtenance overrides in order.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public sealed class PressureAppurtenanceOverrideEnumerator : IEnumerator<PressureAppurtenanceOverride>
    {
        private readonly GraphOverrideCollection<PressureAppurtenanceOverride> collection;
        private int index = -1;

        public PressureAppurtenanceOverrideEnumerator(GraphOverrideCollection<PressureAppurtenanceOverride> collection)
        {
            this.collection = collection ?? throw new ArgumentNullException(nameof(collection));
        }

        public PressureAppurtenanceOverride Current => collection[index];

        object IEnumerator.Current => Current;

        public bool MoveNext() => ++index < collection.Count;

        public void Reset() => index = -1;

        public void Dispose() { }
    }
}
