// Stand-in for the civil layer: the unit hydrograph shape of a catchment.
namespace Autodesk.Civil.DatabaseServices
{
    public enum CatchmentShapeType
    {
        Linear,
        Curvilinear,
    }
}
