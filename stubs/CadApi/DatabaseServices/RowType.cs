// Stand-in for the host CAD program's API: the kinds of row of a table (flags, combined where several are meant).
namespace Autodesk.AutoCAD.DatabaseServices
{
    [System.Flags]
    public enum RowType
    {
        Unknown = 0,
        DataRow = 1,
        TitleRow = 2,
        HeaderRow = 4,
    }
}
