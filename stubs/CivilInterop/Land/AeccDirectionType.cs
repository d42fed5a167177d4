// Stand-in for the civil layer's COM interop: the enum AeccDirectionType.
namespace Autodesk.AECC.Interop.Land
{
    public enum AeccDirectionType
    {
        aeccDirectionShortNameSpaced = 4,
        aeccDirectionLongNameSpaced = 3,
        aeccDirectionShortName = 2,
        aeccDirectionLongName = 1,
    }
}
