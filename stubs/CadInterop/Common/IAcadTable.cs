// Stand-in for the host CAD program's COM interop: a table as the COM interface sees it.

namespace Autodesk.AutoCAD.Interop.Common
{
    /// <summary>
    /// Declares only a subset of the host table interface's members.
    /// </summary>
    public interface IAcadTable
    {
        int Rows { get; }
        int Columns { get; }
        void SetText(int row, int col, string pStr);
        string GetText(int row, int col);
        void SetRowHeight(int row, double height);
        void SetColumnWidth(int col, double width);
        void MergeCells(int minRow, int maxRow, int minCol, int maxCol);
        void UnmergeCells(int minRow, int maxRow, int minCol, int maxCol);
        void SetCellContentColor(int row, int col, AcadAcCmColor color);
        bool RegenerateTableSuppressed { get; set; }
        bool TitleSuppressed { get; set; }
        bool HeaderSuppressed { get; set; }
        string StyleName { get; set; }
        string Layer { get; set; }
        bool Visible { get; set; }
        AcadAcCmColor TrueColor { get; set; }
        void Rotate(object BasePoint, double RotationAngle);
    }
}
