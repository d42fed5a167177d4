/*
 * Names the lane and shoulder segments on each side of a cross section, with None and All as extra
 * members. It also defines a read-only slope for one segment and a flag telling whether that slope
 * is defined.
 */
namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    public enum CrossSegmentType
    {
        None,
        LeftInsideLane,
        LeftInsideShoulder,
        LeftOutsideLane,
        LeftOutsideShoulder,
        RightInsideLane,
        RightInsideShoulder,
        RightOutsideLane,
        RightOutsideShoulder,
        All
    }

    /// <summary>
    /// Interface for cross slope
    /// </summary>
    public interface ICrossSlope
    {
        CrossSegmentType CrossSegmentType { get; }

        double Slope { get; }

        bool IsDefined { get; }
    }
}
