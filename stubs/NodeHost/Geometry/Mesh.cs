// Stand-in for the visual-programming host's geometry library: a polygon mesh of points and faces.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.DesignScript.Geometry
{
    public class Mesh : DesignScriptEntity
    {
        internal Mesh(Point[] vertices, IndexGroup[] faces)
        {
            VertexPositions = vertices;
            FaceIndices = faces;
        }

        public Point[] VertexPositions { get; }

        /// <summary>One entry a face; a face of another vertex count than three or four is a null entry.</summary>
        public IndexGroup[] FaceIndices { get; }

        public int VertexCount => VertexPositions.Length;

        public int TriangleCount => FaceIndices.Where(f => f != null).Sum(f => (int)f.Count - 2);

        public static Mesh ByPointsIndexGroups(IEnumerable<Point> vertexPositions, IEnumerable<IndexGroup> indices)
            => new Mesh(vertexPositions.ToArray(), indices.ToArray());

        public override string ToString() => "Mesh(Vertices = " + VertexCount + ", Faces = " + FaceIndices.Length + ")";
    }
}
