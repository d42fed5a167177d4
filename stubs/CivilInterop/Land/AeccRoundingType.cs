// Stand-in for the civil layer's COM interop: the enum AeccRoundingType.
namespace Autodesk.AECC.Interop.Land
{
    public enum AeccRoundingType
    {
        aeccRoundingTruncate = 3,
        aeccRoundingUp = 2,
        aeccRoundingNormal = 1,
        aeccRoundNormal = 1,
        aeccRoundUp = 2,
        aeccTruncate = 3,
    }
}
