// Stand-in for the civil layer's COM interop: the enum AeccProfileType.
namespace Autodesk.AECC.Interop.Land
{
    public enum AeccProfileType
    {
        aeccSuperimposed = 3,
        aeccFinishedGround = 2,
        aeccExistingGround = 1,
    }
}
