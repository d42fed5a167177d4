// Stand-in for the civil layer: the kind of polyline a water drop path is drawn as.
namespace Autodesk.Civil.DatabaseServices
{
    public enum WaterdropObjectType
    {
        Polyline2D,
        Polyline3D,
    }
}
