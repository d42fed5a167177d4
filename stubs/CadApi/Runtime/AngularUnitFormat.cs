// Stand-in for the host CAD program's API: the angle formats of unit conversion.
namespace Autodesk.AutoCAD.Runtime
{
    public enum AngularUnitFormat
    {
        Degrees = 0,
        DegreesMinutesSeconds = 1,
        Grads = 2,
        Radians = 3,
        Surveyors = 4,
        DecimalDegrees = Degrees,
        Bearings = Surveyors,
    }
}
