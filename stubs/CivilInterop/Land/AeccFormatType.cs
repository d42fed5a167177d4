// Stand-in for the civil layer's COM interop: the enum AeccFormatType.
namespace Autodesk.AECC.Interop.Land
{
    public enum AeccFormatType
    {
        aeccFormatDegreeMinuteSecondSpaced = 4,
        aeccFormatDegreeMinuteSecond = 3,
        aeccFormatDecimalDegreeMinuteSecond = 2,
        aeccFormatDecimal = 1,
    }
}
