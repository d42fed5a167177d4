// Stand-in for the civil layer: which vertices of a grading feature line to read.
namespace Autodesk.Civil.DatabaseServices
{
    public enum FeatureLinePointType
    {
        PIPoint = 1,
        ElevationPoint = 2,
        AllPoints = 3,
    }
}
