// Stand-in for the host CAD program's API: the host drawing (node 0) and the drawings attached to it.
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class XrefGraph
    {
        private readonly List<XrefGraphNode> nodes;

        internal XrefGraph(List<XrefGraphNode> nodes)
        {
            this.nodes = nodes;
        }

        public int NumNodes => nodes.Count;

        public XrefGraphNode GetXrefNode(int index) => nodes[index];

        public XrefGraphNode RootNode => nodes[0];
    }
}
