// Stand-in for the civil layer: the bounding shape of a structure.
namespace Autodesk.Civil.DatabaseServices
{
    public enum BoundingShapeType
    {
        Cylinder,
        Box,
        Rectangular,
        Sphere,
        Undefined,
    }
}
