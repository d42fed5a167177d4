// Stand-in for the host CAD program's API: the host's system objects (its service registry).
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Runtime
{
    public static class SystemObjects
    {
        /// <summary>
        /// The names of the services registered with the host. The console host registers none of
        /// its own; a module adds the services it provides.
        /// </summary>
        public static ICollection<string> ServiceDictionary { get; } = new HashSet<string>();
    }
}
