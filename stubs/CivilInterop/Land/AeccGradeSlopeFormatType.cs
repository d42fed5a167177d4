// Stand-in for the civil layer's COM interop: the enum AeccGradeSlopeFormatType.
namespace Autodesk.AECC.Interop.Land
{
    public enum AeccGradeSlopeFormatType
    {
        aeccGradeSlopeFormatDecimal = 4,
        aeccGradeSlopeFormatRunRise = 3,
        aeccGradeSlopeFormatRiseRun = 2,
        aeccGradeSlopeFormatPercent = 1,
    }
}
