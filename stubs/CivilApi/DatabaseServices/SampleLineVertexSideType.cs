// Stand-in for the civil layer: which part of a sample line a vertex is (its ends or a point between).
namespace Autodesk.Civil.DatabaseServices
{
    public enum SampleLineVertexSideType
    {
        Left,
        Center,
        Right,
    }
}
