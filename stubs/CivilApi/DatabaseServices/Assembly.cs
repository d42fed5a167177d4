// Stand-in for the civil layer: an assembly, a set of subassemblies applied together.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.ApplicationServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Assembly : Entity
    {
        public Assembly() { }

        public override string Name { get; set; } = string.Empty;

        public override string Description { get; set; } = string.Empty;

        public string DisplayName => Name;

        public string CodeSetStyleName { get; set; } = "All Codes";

        /// <summary>The subassemblies, from the centre out.</summary>
        public List<ObjectId> SubassemblyIds { get; set; } = new List<ObjectId>();

        /// <summary>The names of the offset baselines the assembly's offsets follow.</summary>
        public List<string> OffsetBaselineNames { get; set; } = new List<string>();

        public IList<string> GetOffsetBaselineNames() => OffsetBaselineNames.AsReadOnly();

        /// <summary>Creates an empty assembly with the name in the model space of the document's drawing.</summary>
        public static ObjectId Create(CivilDocument document, string assemblyName)
        {
            return DrawingObjects.AddToModelSpace(document.Database, new Assembly { Name = assemblyName });
        }

        /// <summary>Adds the subassembly, setting its assembly to this one.</summary>
        public void AddSubassembly(Subassembly subassembly)
        {
            subassembly.AssemblyId = ObjectId;
            SubassemblyIds.Add(subassembly.ObjectId);
        }
    }
}
