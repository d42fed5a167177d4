// Stand-in for the civil layer: an assembly's type, location, groups and offset assemblies.
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Assembly
    {
        public AssemblyType Type { get; set; } = AssemblyType.Other;

        /// <summary>The base point the subassemblies are drawn from.</summary>
        public Point3d Location { get; set; }

        /// <summary>One group a subassembly hooked to the assembly itself, with the subassemblies hooked on to it, in the assembly's order.</summary>
        public IList<AssemblyGroup> Groups => GroupsOf(false);

        /// <summary>One offset assembly (of one group) a subassembly attached to an offset baseline, with those hooked on to it.</summary>
        public IList<OffsetAssembly> OffsetAssemblies =>
            GroupsOf(true).Select(g => new OffsetAssembly(g.Name, new List<AssemblyGroup> { g })).ToList();

        private IList<AssemblyGroup> GroupsOf(bool offset)
        {
            var subs = SubassemblyIds.Where(id => !id.IsNull && !id.IsErased)
                .Select(id => (Subassembly)id.GetObject(OpenMode.ForRead)).ToList();
            ObjectId RootOf(Subassembly sub)
            {
                var seen = new HashSet<ObjectId>();
                while (!sub.SubassemblyHookTo.IsNull && seen.Add(sub.ObjectId))
                {
                    var parent = subs.FirstOrDefault(s => s.ObjectId == sub.SubassemblyHookTo);
                    if (parent == null)
                        break;
                    sub = parent;
                }
                return sub.ObjectId;
            }
            var groups = new List<AssemblyGroup>();
            foreach (var root in subs.Where(s => s.SubassemblyHookTo.IsNull && s.AttachedToOffsetAssembly == offset))
                groups.Add(new AssemblyGroup(root.Name, subs.Where(s => RootOf(s) == root.ObjectId).Select(s => s.ObjectId)));
            return groups;
        }
    }
}
