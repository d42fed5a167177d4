// Stand-in for the host CAD program's COM interop: the enum AcColorMethod.

namespace Autodesk.AutoCAD.Interop.Common
{
    public enum AcColorMethod
    {
        acColorMethodByLayer = 192,
        acColorMethodByBlock = 193,
        acColorMethodByRGB = 194,
        acColorMethodByACI = 195,
        acColorMethodForeground = 197,
    }
}
