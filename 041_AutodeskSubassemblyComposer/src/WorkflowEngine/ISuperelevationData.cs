/*
 * Looks up the cross slope for a requested segment type through one method.
 */
namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    public interface ISuperelevationData
    {
        ICrossSlope GetSlopeAt(CrossSegmentType segmentToFind);
    }
}
