using Autodesk.AutoCAD.DatabaseServices;
using System.Collections.Generic;
using System.Reflection;

namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>
    /// Defines a collection containing <see cref="Autodesk.Civil.DatabaseServices.PressurePipeOverride"/> items. This class cannot be inherited.
    /// </summary>
    [DefaultMember("Item")]
    public sealed class PressurePipeOverrideCollection : GraphOverrideCollection<PressurePipeOverride>
    {
        /// <summary>
        /// Gets an enumerator that can iterate through the collection.
        /// </summary>
        /// <returns>An enumerator that can be used to iterate through the collection</returns>
        public sealed override IEnumerator<PressurePipeOverride> GetEnumerator()
        {

            // Every call creates its own enumerator tied to this collection, so concurrent loops
            // stay independent. Because the override is sealed, this is the only enumeration path
            // for pipe overrides.
            return new Civil.hy(this);
        }
    }

}
