// Stand-in for the civil layer: the kind of a vertical curve.
namespace Autodesk.Civil.DatabaseServices
{
    public enum VerticalCurveType
    {
        Crest,
        Sag,
    }
}
