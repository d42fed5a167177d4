// Stand-in for the host CAD program's COM interop: the enum AcAlignment.

namespace Autodesk.AutoCAD.Interop.Common
{
    public enum AcAlignment
    {
        acAlignmentLeft = 0,
        acAlignmentCenter = 1,
        acAlignmentRight = 2,
        acAlignmentAligned = 3,
        acAlignmentMiddle = 4,
        acAlignmentFit = 5,
        acAlignmentTopLeft = 6,
        acAlignmentTopCenter = 7,
        acAlignmentTopRight = 8,
        acAlignmentMiddleLeft = 9,
        acAlignmentMiddleCenter = 10,
        acAlignmentMiddleRight = 11,
        acAlignmentBottomLeft = 12,
        acAlignmentBottomCenter = 13,
        acAlignmentBottomRight = 14,
    }
}
