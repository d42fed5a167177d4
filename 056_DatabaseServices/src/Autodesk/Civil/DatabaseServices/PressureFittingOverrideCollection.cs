using Autodesk.AutoCAD.DatabaseServices;
using System.Collections.Generic;
using System.Reflection;

namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>
    /// Defines a collection containing <see cref="Autodesk.Civil.DatabaseServices.PressureFittingOverride"/> items. This class cannot be inherited.
    /// </summary>
    [DefaultMember("Item")]
    public sealed class PressureFittingOverrideCollection : GraphOverrideCollection<PressureFittingOverride>
    {
        /// <summary>
        /// Gets an enumerator that can iterate through the collection.
        /// </summary>
        /// <returns>An enumerator that can be used to iterate through the collection</returns>
        public sealed override IEnumerator<PressureFittingOverride> GetEnumerator()
        {

            // Each call builds a fresh enumerator over this collection, so nested or repeated
            // iterations keep separate positions. The sealed override stops any other enumerator
            // type from replacing it here.
            return new Civil.hx(this);
        }
    }

}
