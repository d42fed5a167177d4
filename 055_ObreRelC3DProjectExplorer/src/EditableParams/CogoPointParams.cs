/*
 * Numbers fourteen COGO point fields 1 to 14 with no gaps, keeping None at 0; position,
 * description, scale, rotation, style and lock fields all share this one range.
 */
namespace ObreRel.C3D.ProjectExplorer.EditableParams
{
    internal enum CogoPointParams
    {
        None = 0,
        Name = 1,
        Easting = 2,
        Northing = 3,
        Level = 4,
        RawDescription = 5,
        DescriptionFormat = 6,
        PointNumber = 7,
        ScaleFactorXY = 8,
        ScaleFactorZ = 9,
        MarkerRotation = 10,
        LabelRotation = 11,
        PointStyle = 12,
        IsLocked = 13,
        PointLabelStyle = 14
    }
}
