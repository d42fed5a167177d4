// Stand-in for the visual-programming host's geometry library: a face of a surface, with its corner vertices.
using System.Linq;

namespace Autodesk.DesignScript.Geometry
{
    public class Face : DesignScriptEntity
    {
        internal Face(Surface surface, Point[] corners)
        {
            Surface = surface;
            Vertices = corners.Select(p => new Vertex(p)).ToArray();
        }

        private Surface Surface { get; }

        public Vertex[] Vertices { get; }

        public Surface SurfaceGeometry() => Surface;
    }
}
