// Stand-in for the civil layer: the components of a parcel's drawing.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public enum ParcelDisplayStyleType
    {
        Segments,
        AreaFill,
        Boundary,
    }
}
