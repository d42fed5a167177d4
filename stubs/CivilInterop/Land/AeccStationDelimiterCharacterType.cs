// Stand-in for the civil layer's COM interop: the enum AeccStationDelimiterCharacterType.
namespace Autodesk.AECC.Interop.Land
{
    public enum AeccStationDelimiterCharacterType
    {
        aeccStationDelimiterNone = 5,
        aeccStationDelimiterAutomatic = 3,
        aeccStationDelimiterUnderscore = 4,
        aeccStationDelimiterMinusSign = 2,
        aeccStationDelimiterPlusSign = 1,
    }
}
