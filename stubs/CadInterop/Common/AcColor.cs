// Stand-in for the host CAD program's COM interop: the enum AcColor.

namespace Autodesk.AutoCAD.Interop.Common
{
    public enum AcColor
    {
        acByBlock = 0,
        acRed = 1,
        acYellow = 2,
        acGreen = 3,
        acCyan = 4,
        acBlue = 5,
        acMagenta = 6,
        acWhite = 7,
        acByLayer = 256,
    }
}
