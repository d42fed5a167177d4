// Stand-in for the civil layer: the profiles a profile view shows (those of its alignment), each with its display override.
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public sealed class ProfileOverrideCollection : GraphOverrideCollection<ProfileOverride>
    {
        internal ProfileOverrideCollection(IEnumerable<ProfileOverride> overrides)
        {
            foreach (var o in overrides)
                Add(o);
        }

        public override IEnumerator<ProfileOverride> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
