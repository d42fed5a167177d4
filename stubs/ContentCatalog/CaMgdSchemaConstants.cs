// Stand-in for the native content catalog API: names of the fixed catalog columns.
public static class CaMgdSchemaConstants
{
    public const string Id = "ID";
    public const string Name = "NAME";
    public const string PId = "PID";
    public const string FId = "FID";
    public const string IdType = "ID_TYPE";
    public const string PartFamilyId = "PART_FAMILY_ID";
    public const string PartFamilyName = "PART_FAMILY_NAME";
    public const string ConnectionPointCount = "CONNECTION_POINT_COUNT";
    public const string PositionX = "POSITION_X";
    public const string PositionY = "POSITION_Y";
    public const string PositionZ = "POSITION_Z";
    public const string DirectionX = "DIRECTION_X";
    public const string DirectionY = "DIRECTION_Y";
    public const string DirectionZ = "DIRECTION_Z";
}
