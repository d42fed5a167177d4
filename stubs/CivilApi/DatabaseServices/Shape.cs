// Stand-in for the civil layer: a shape of a subassembly, bounded by its links.
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public class Shape
    {
        public int Index { get; set; }

        public bool IsHidden { get; set; }

        public List<Link> Links { get; set; } = new List<Link>();

        public List<string> CodeNames { get; set; } = new List<string>();

        public CorridorCodeCollection Codes => new CorridorCodeCollection(CodeNames);
    }
}
