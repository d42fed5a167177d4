// Stand-in for the civil layer's COM interop: the enum AeccStationDelimiterPositionType.
namespace Autodesk.AECC.Interop.Land
{
    public enum AeccStationDelimiterPositionType
    {
        aeccStationDelimiter100000 = 5,
        aeccStationDelimiter10000 = 4,
        aeccStationDelimiter1000 = 3,
        aeccStationDelimiter100 = 2,
        aeccStationDelimiter10 = 1,
    }
}
