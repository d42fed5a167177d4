using Autodesk.AutoCAD.DatabaseServices;
using System.Collections.Generic;
using System.Reflection;

namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>
    /// Defines a collection containing <see cref="Autodesk.Civil.DatabaseServices.PressureAppurtenanceOverride"/> items. This class cannot be inherited.
    /// </summary>
    [DefaultMember("Item")]
    public sealed class PressureAppurtenanceOverrideCollection : GraphOverrideCollection<PressureAppurtenanceOverride>
    {
        /// <summary>
        /// Gets an enumerator that can iterate through the collection.
        /// </summary>
        /// <returns>An enumerator that can be used to iterate through the collection</returns>
        public sealed override IEnumerator<PressureAppurtenanceOverride> GetEnumerator()
        {

            // A new enumerator bound to this collection is returned on every call, so separate
            // foreach loops never share a position. Sealing the override keeps the base collection
            // from supplying a different one.
            return new Civil.ht(this);
        }
    }

}
