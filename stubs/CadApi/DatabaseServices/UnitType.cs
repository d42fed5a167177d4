// Stand-in for the host CAD program's API: the unit kind of a table cell value.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum UnitType
    {
        Unitless = 0,
        Distance = 1,
        Angle = 2,
        Area = 4,
        Volume = 8,
    }
}
