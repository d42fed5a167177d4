// Stand-in for the host CAD program's COM interop: the enum AcExtendOption.

namespace Autodesk.AutoCAD.Interop.Common
{
    public enum AcExtendOption
    {
        acExtendNone = 0,
        acExtendThisEntity = 1,
        acExtendOtherEntity = 2,
        acExtendBoth = 3,
    }
}
