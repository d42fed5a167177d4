// Stand-in for the civil layer: the cross-section shape of a pipe.
namespace Autodesk.Civil.DatabaseServices
{
    public enum SweptShapeType
    {
        Circular,
        Box,
        Egg,
        Elliptical,
        Horseshoe,
        Inverted_Elliptical_1,
        Arched,
        Custom,
        EggShaped,
        HorizontalEllipse,
        Rectangular,
        Undefined,
    }
}
