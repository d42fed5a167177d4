// Stand-in for the civil layer's API: walks a view's pressure pipe overrides in order.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public sealed class PressurePipeOverrideEnumerator : IEnumerator<PressurePipeOverride>
    {
        private readonly GraphOverrideCollection<PressurePipeOverride> collection;
        private int index = -1;

        public PressurePipeOverrideEnumerator(GraphOverrideCollection<PressurePipeOverride> collection)
        {
            this.collection = collection ?? throw new ArgumentNullException(nameof(collection));
        }

        public PressurePipeOverride Current => collection[index];

        object IEnumerator.Current => Current;

        public bool MoveNext() => ++index < collection.Count;

        public void Reset() => index = -1;

        public void Dispose() { }
    }
}
