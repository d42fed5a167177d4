// Stand-in for the civil layer: the shapes of a catchment's hydrograph.
namespace Autodesk.Civil.DatabaseServices
{
    public enum HydrographShapeType
    {
        Curvilinear,
        Triangular,
    }
}
