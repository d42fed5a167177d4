// Stand-in for the civil layer: which given values fix a vertical curve of a profile (elevations, K value, points, slope, radius...).
namespace Autodesk.Civil.DatabaseServices
{
    public enum EntityVerticalConstraintType
    {
        Unknown = 0,
        ElevationKValue,
        ElevationPoint,
        ElevationPointHighLow,
        ElevationPointPoint,
        ElevationPointPointPoint,
        ElevationPointRadius,
        ElevationPointRadiusHighLow,
        ElevationPointSlope,
        HighLowPoints,
        KValue,
        PassThroughPt,
        StationSlope,
        ThreePassPoints,
        CurveLength,
    }
}
