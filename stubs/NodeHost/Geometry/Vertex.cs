// Stand-in for the visual-programming host's geometry library: a corner of a face.
namespace Autodesk.DesignScript.Geometry
{
    public class Vertex : DesignScriptEntity
    {
        internal Vertex(Point point)
        {
            PointGeometry = point;
        }

        public Point PointGeometry { get; }
    }
}
