// Stand-in for the visual-programming host's geometry library: the vertex indices of one mesh face (three or four).
using System.Linq;

namespace Autodesk.DesignScript.Geometry
{
    public class IndexGroup : DesignScriptEntity
    {
        internal IndexGroup(params uint[] indices)
        {
            Indices = indices;
        }

        internal uint[] Indices { get; }

        public uint Count => (uint)Indices.Length;
        public uint A => Indices[0];
        public uint B => Indices[1];
        public uint C => Indices[2];
        public uint D => Indices.Length > 3 ? Indices[3] : 0;

        public static IndexGroup ByIndices(uint a, uint b, uint c) => new IndexGroup(a, b, c);

        public static IndexGroup ByIndices(uint a, uint b, uint c, uint d) => new IndexGroup(a, b, c, d);

        public override string ToString() => "IndexGroup(" + string.Join(", ", Indices.Select(i => i.ToString())) + ")";
    }
}
