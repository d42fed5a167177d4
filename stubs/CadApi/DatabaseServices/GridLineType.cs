// Stand-in for the host CAD program's API: the grid lines of a table cell (flags, combined where several are meant).
namespace Autodesk.AutoCAD.DatabaseServices
{
    [System.Flags]
    public enum GridLineType
    {
        InvalidGridLine = 0,
        HorizontalTop = 1,
        HorizontalInside = 2,
        HorizontalBottom = 4,
        VerticalLeft = 8,
        VerticalInside = 16,
        VerticalRight = 32,
        HorizontalGridLines = HorizontalTop | HorizontalInside | HorizontalBottom,
        VerticalGridLines = VerticalLeft | VerticalInside | VerticalRight,
        OuterGridLines = HorizontalTop | HorizontalBottom | VerticalLeft | VerticalRight,
        InnerGridLines = HorizontalInside | VerticalInside,
        AllGridLines = HorizontalGridLines | VerticalGridLines,
    }
}
