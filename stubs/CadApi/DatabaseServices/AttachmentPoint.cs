// Stand-in for the host CAD program's API: where multiline text hangs from its location.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum AttachmentPoint
    {
        TopLeft = 1,
        TopCenter = 2,
        TopRight = 3,
        MiddleLeft = 4,
        MiddleCenter = 5,
        MiddleRight = 6,
        BottomLeft = 7,
        BottomCenter = 8,
        BottomRight = 9,
        BaseLeft = 10,
        BaseCenter = 11,
        BaseRight = 12,
        BaseAlign = 13,
        BaseFit = 17,
        BaseMid = 21,
    }
}
