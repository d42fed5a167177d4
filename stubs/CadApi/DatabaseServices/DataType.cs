// Stand-in for the host CAD program's API: the kind of value a table cell holds.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum DataType
    {
        Unknown = 0,
        Long = 1,
        Double = 2,
        String = 4,
        Date = 8,
        Point = 16,
        Point3d = 32,
        ObjectId = 64,
        Buffer = 128,
        ResultBuffer = 256,
        General = 512,
    }
}
