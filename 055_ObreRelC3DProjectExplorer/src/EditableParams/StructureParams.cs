/*
 * Numbers twenty-seven structure fields 1 to 27 with no gaps, with None at 0 as the default.
 */
namespace ObreRel.C3D.ProjectExplorer.EditableParams
{
    internal enum StructureParams
    {
        None = 0,
        Name = 1,
        Easting = 2,
        Northing = 3,
        Rotation = 4,
        ConeHeight = 5,
        FloorThickness = 6,
        WallThickness = 7,
        FrameHeight = 8,
        FrameDiameterOrWidth = 9,
        InnerDiameterOrWidth = 10,
        HeadwallBaseWidth = 11,
        StructureHeight = 12,
        SumpElevation = 13,
        SumpDepth = 14,
        /// <summary>
        /// ControlSumpBy (15) sits between the sump fields SumpElevation and SumpDepth (13, 14) and
        /// SlabThickness, so its number follows them.
        /// </summary>
        ControlSumpBy = 15,
        SlabThickness = 16,
        FrameLength = 17,
        InnerLength = 18,
        RimElevation = 19,
        RimToSumpHeight = 20,
        ObjectStyle = 21,
        RuleSetStyle = 22,
        AutoSurfaceAdjustment = 23,
        SurfaceAdjustmentValue = 24,
        RefAlignmentId = 25,
        RefSurfaceId = 26,
        /// <summary>
        /// Description is the highest value, 27; Easting and Northing are 2 and 3 here but 7 and 8
        /// in the pressure part lists.
        /// </summary>
        Description = 27
    }
}
