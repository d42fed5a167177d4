// Stand-in for the civil layer: an offset assembly, the subassemblies of an assembly that follow an offset baseline.
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public class OffsetAssembly
    {
        internal OffsetAssembly(string name, IList<AssemblyGroup> groups)
        {
            Name = name;
            Groups = groups;
        }

        public string Name { get; }

        public IList<AssemblyGroup> Groups { get; }
    }
}
