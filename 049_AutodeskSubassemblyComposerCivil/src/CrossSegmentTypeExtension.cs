/*
 * Translates the workflow engine's cross-segment types into the Civil API's superelevation
 * cross-slope types, so that CivilCrossSlope can ask an alignment for a segment's slope. The eight
 * lane and shoulder values map one to one, with Inside becoming In and Outside becoming Out on
 * each side.
 */
using System;
using Autodesk.Civil;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using WorkflowCrossSegmentType = Autodesk.SubassemblyComposer.WorkflowEngine.CrossSegmentType;
using SuperelevationCrossSegmentType = Autodesk.Civil.SuperelevationCrossSegmentType;

namespace Autodesk.SubassemblyComposer.CivilRuntime
{
    static internal class CrossSegmentTypeExtension
    {
        /// <summary>
        /// Example: LeftOutsideShoulder gives LeftOutShoulderCrossSlope, and RightInsideLane gives
        /// RightInLaneCrossSlope.
        /// </summary>
        public static SuperelevationCrossSegmentType ToCivilSegmentType(this WorkflowCrossSegmentType segmentType)
        {
            SuperelevationCrossSegmentType result;
            switch (segmentType)
            {
                case WorkflowCrossSegmentType.LeftInsideShoulder:
                    result = SuperelevationCrossSegmentType.LeftInShoulderCrossSlope;
                    break;
                case WorkflowCrossSegmentType.LeftInsideLane:
                    result = SuperelevationCrossSegmentType.LeftInLaneCrossSlope;
                    break;
                case WorkflowCrossSegmentType.LeftOutsideLane:
                    result = SuperelevationCrossSegmentType.LeftOutLaneCrossSlope;
                    break;
                case WorkflowCrossSegmentType.LeftOutsideShoulder:
                    result = SuperelevationCrossSegmentType.LeftOutShoulderCrossSlope;
                    break;
                case WorkflowCrossSegmentType.RightOutsideShoulder:
                    result = SuperelevationCrossSegmentType.RightOutShoulderCrossSlope;
                    break;
                case WorkflowCrossSegmentType.RightOutsideLane:
                    result = SuperelevationCrossSegmentType.RightOutLaneCrossSlope;
                    break;
                case WorkflowCrossSegmentType.RightInsideLane:
                    result = SuperelevationCrossSegmentType.RightInLaneCrossSlope;
                    break;
                case WorkflowCrossSegmentType.RightInsideShoulder:
                    result = SuperelevationCrossSegmentType.RightInShoulderCrossSlope;
                    break;
                // Any other value ends here, including CrossSegmentType.All. The exception reaches
                // the callers of CivilCrossSlope.Slope, and IsDefined does not catch it.
                default:
                    throw new ArgumentOutOfRangeException(string.Format("{0} is not recognized", segmentType.ToString()));
            }
            return result;
        }
    }
}
