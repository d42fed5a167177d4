// Stand-in for the civil layer: whether a TIN triangle is usable (three usable, distinct corners).
namespace Autodesk.Civil.DatabaseServices
{
    public partial class TinSurfaceTriangle
    {
        public bool IsValid => Vertex1.IsValid && Vertex2.IsValid && Vertex3.IsValid
            && !Vertex1.Location.IsEqualTo(Vertex2.Location) && !Vertex2.Location.IsEqualTo(Vertex3.Location) && !Vertex1.Location.IsEqualTo(Vertex3.Location);
    }
}
