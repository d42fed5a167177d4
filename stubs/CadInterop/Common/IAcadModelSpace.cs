// Stand-in for the host CAD program's COM interop: the model space as the COM interface sees it.

namespace Autodesk.AutoCAD.Interop.Common
{
    public interface IAcadModelSpace
    {
        int Count { get; }
        AcadEntity Item(object Index);
        AcadText AddText(string TextString, object InsertionPoint, double Height);
        AcadLWPolyline AddLightWeightPolyline(object VerticesList);
        AcadDimAligned AddDimAligned(object ExtLine1Point, object ExtLine2Point, object TextPosition);
        AcadTable AddTable(object InsertionPoint, int NumRows, int NumColumns, double RowHeight, double ColWidth);
    }
}
