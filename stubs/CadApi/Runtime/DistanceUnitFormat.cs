// Stand-in for the host CAD program's API: the distance formats of unit conversion.
namespace Autodesk.AutoCAD.Runtime
{
    public enum DistanceUnitFormat
    {
        Current = -1,
        Scientific = 1,
        Decimal = 2,
        Engineering = 3,
        Architectural = 4,
        Fractional = 5,
    }
}
