// Stand-in for the civil layer's COM interop: the enum AeccCapitalizationType.
namespace Autodesk.AECC.Interop.Land
{
    public enum AeccCapitalizationType
    {
        aeccCapitalizationTitleCaps = 4,
        aeccCapitalizationLowerCase = 3,
        aeccCapitalizationUpperCase = 2,
        aeccCapitalizationPreserveCase = 1,
    }
}
