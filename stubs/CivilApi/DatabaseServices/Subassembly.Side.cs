// Stand-in for the civil layer: a subassembly's side, version and the texts of its resources.
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Subassembly
    {
        public SubassemblySideType Side { get; set; } = SubassemblySideType.None;

        /// <summary>A subassembly with a side is drawn to the left or right of what it hooks to.</summary>
        public bool HasSide => Side != SubassemblySideType.None;

        public string Version { get; set; } = string.Empty;

        /// <summary>The texts of the subassembly's resources, by id.</summary>
        public Dictionary<string, string> ResourceStrings { get; set; } = new Dictionary<string, string>();

        /// <summary>The text of the resource id; an id with no text gives itself.</summary>
        public string GetResourceString(string id) => id != null && ResourceStrings.TryGetValue(id, out var text) ? text : id;
    }
}
