/*
 * Base holding whether cant is defined, the track width, each rail's delta elevation and the pivot
 * type.
 */
namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    public abstract class CantInformation
    {
        public bool IsDefined { get; set; }
        public double TrackWidth { get; set; }
        public double RightRailDeltaElevation { get; set; }
        public double LeftRailDeltaElevation { get; set; }
        public CantPivotType PivotType { get; set; }
    }
}
