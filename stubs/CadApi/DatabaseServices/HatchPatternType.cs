// Stand-in for the host CAD program's API: where a hatch pattern comes from.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum HatchPatternType
    {
        UserDefined = 0,
        PreDefined = 1,
        CustomDefined = 2,
    }
}
