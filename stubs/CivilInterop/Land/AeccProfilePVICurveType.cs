// Stand-in for the civil layer's COM interop: the enum AeccProfilePVICurveType.
namespace Autodesk.AECC.Interop.Land
{
    public enum AeccProfilePVICurveType
    {
        aeccAsymmetric = 4,
        aeccParabola = 3,
        aeccProfileArc = 2,
        aeccProfileTangent = 1,
    }
}
