// Stand-in for the civil layer's COM interop: the enum AeccSignType.
namespace Autodesk.AECC.Interop.Land
{
    public enum AeccSignType
    {
        aeccSignAlways = 3,
        aeccSignBracketNegative = 2,
        aeccSignNegative = 1,
    }
}
