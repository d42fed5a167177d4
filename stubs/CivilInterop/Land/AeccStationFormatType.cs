// Stand-in for the civil layer's COM interop: the enum AeccStationFormatType.
namespace Autodesk.AECC.Interop.Land
{
    public enum AeccStationFormatType
    {
        aeccStationIndexFormat = 3,
        aeccStationFormatDecimal = 2,
        aeccStationFormat = 1,
    }
}
