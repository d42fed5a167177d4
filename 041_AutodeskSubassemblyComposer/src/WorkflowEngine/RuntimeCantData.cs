/*
 * Holds one process-wide set of cant values, plus a flag for whether they came from a corridor,
 * shared through static properties.
 */
namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    public static class RuntimeCantData
    {
        public static bool IsFromCorridor { get; set; }
        public static bool IsDefined { get; set; }
        public static double TrackWidth { get; set; }
        public static double RightRailDeltaElevation { get; set; }
        public static double LeftRailDeltaElevation { get; set; }
        public static CantPivotType PivotType { get; set; }
    }
}
