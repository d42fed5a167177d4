// Stand-in for the host CAD program's API: the unit system a drawing measures in (imperial or metric).
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum MeasurementValue
    {
        English = 0,
        Metric = 1,
    }
}
