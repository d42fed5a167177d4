// Stand-in for the host CAD program's COM interop: the enum AcDimArrowheadType.

namespace Autodesk.AutoCAD.Interop.Common
{
    public enum AcDimArrowheadType
    {
        acArrowDefault = 0,
        acArrowClosedBlank = 1,
        acArrowClosed = 2,
        acArrowDot = 3,
        acArrowArchTick = 4,
        acArrowOblique = 5,
        acArrowOpen = 6,
    }
}
