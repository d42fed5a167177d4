// Stand-in for the civil layer's COM interop: the enum AeccAlignmentReturnValue.
namespace Autodesk.AECC.Interop.Land
{
    public enum AeccAlignmentReturnValue
    {
        aeccStationOutOfRange = 1,
        aeccOK = 0,
    }
}
