// Stand-in for the civil layer: a link of a subassembly, through its points.
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public class Link
    {
        public int Index { get; set; }

        public bool IsHidden { get; set; }

        public List<Point> Points { get; set; } = new List<Point>();

        public List<string> CodeNames { get; set; } = new List<string>();

        public CorridorCodeCollection Codes => new CorridorCodeCollection(CodeNames);
    }
}
