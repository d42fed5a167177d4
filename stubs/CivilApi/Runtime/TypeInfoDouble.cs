// Stand-in for the civil layer: what a real-number subassembly parameter measures (a distance, a slope, an angle...).
namespace Autodesk.Civil.Runtime
{
    public enum TypeInfoDouble
    {
        Distance = 0,
        Distance3d,
        Grade,
        InSlope,
        OutSlope,
        SLGiven,
        SlopeGiven,
        Angle,
        LocalAngle,
        Direction,
        GeoDirection,
        Station,
        StationFactored,
        StationLinear,
    }
}
