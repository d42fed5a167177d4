// Stand-in for the civil layer's COM interop: the enum AeccFootToMeterConversionFlag.
namespace Autodesk.AECC.Interop.Land
{
    public enum AeccFootToMeterConversionFlag
    {
        aeccUseUsSurveyFoot = 2,
        aeccUseInternationalFoot = 1,
    }
}
