// Stand-in for the civil layer: a point of a subassembly.
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public class Point
    {
        public int Index { get; set; }

        public double Station { get; set; }

        public double Offset { get; set; }

        public double Elevation { get; set; }

        public bool IsHidden { get; set; }

        public bool IsLoopPoint { get; set; }

        public List<string> CodeNames { get; set; } = new List<string>();

        public CorridorCodeCollection Codes => new CorridorCodeCollection(CodeNames);
    }
}
