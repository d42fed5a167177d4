// Stand-in for the civil layer's API: walks a view's pressure fitting overrides in order.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public sealed class PressureFittingOverrideEnumerator : IEnumerator<PressureFittingOverride>
    {
        private readonly GraphOverrideCollection<PressureFittingOverride> collection;
        private int index = -1;

        public PressureFittingOverrideEnumerator(GraphOverrideCollection<PressureFittingOverride> collection)
        {
            this.collection = collection ?? throw new ArgumentNullException(nameof(collection));
        }

        public PressureFittingOverride Current => collection[index];

        object IEnumerator.Current => Current;

        public bool MoveNext() => ++index < collection.Count;

        public void Reset() => index = -1;

        public void Dispose() { }
    }
}
