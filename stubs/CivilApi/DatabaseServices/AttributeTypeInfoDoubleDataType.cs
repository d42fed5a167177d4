// Stand-in for the civil layer: the kinds of number a user-defined property holds.

namespace Autodesk.Civil.DatabaseServices
{
    public enum AttributeTypeInfoDoubleDataType
    {
        Distance,
        Angle,
        Azimuth,
        Bearing,
        DirectionAngle,
        Distance3d,
        GeodeticAzimuth,
        GradeAngle,
        GradeDecimal,
        GradeSlope,
        MtoE_Direction,
        RightOfWayAngle,
        Rotation,
        Slope,
    }
}
