// Stand-in for the civil layer: a group of an assembly, a subassembly hooked to the assembly and those hooked on to it.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class AssemblyGroup
    {
        private readonly List<ObjectId> subassemblyIds;

        internal AssemblyGroup(string name, IEnumerable<ObjectId> subassemblyIds)
        {
            Name = name;
            this.subassemblyIds = new List<ObjectId>(subassemblyIds);
        }

        /// <summary>The name of the group's first subassembly.</summary>
        public string Name { get; }

        public ObjectIdCollection GetSubassemblyIds() => new ObjectIdCollection(subassemblyIds);
    }
}
