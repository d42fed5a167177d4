// Stand-in for the host CAD program's API: how multiline text flows into columns.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum ColumnType
    {
        NoColumns = 0,
        StaticColumns = 1,
        DynamicColumns = 2,
    }
}
