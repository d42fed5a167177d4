// Stand-in for the civil layer: the cross slope segments a superelevation critical station sets.

namespace Autodesk.Civil.DatabaseServices
{
    public enum SuperelevationCrossSegmentType
    {
        LeftOutsideShoulder,
        LeftOutsideLane,
        LeftInsideLane,
        LeftInsideShoulder,
        RightInsideShoulder,
        RightInsideLane,
        RightOutsideLane,
        RightOutsideShoulder,
        LeftOuterShoulder,
        LeftOuterLane,
        LeftInnerLane,
        LeftInnerShoulder,
        RightInnerShoulder,
        RightInnerLane,
        RightOuterLane,
        RightOuterShoulder,
        LeftOutShoulderCrossSlope = LeftOutsideShoulder,
        LeftOutLaneCrossSlope = LeftOutsideLane,
        LeftInLaneCrossSlope = LeftInsideLane,
        LeftInShoulderCrossSlope = LeftInsideShoulder,
        RightInShoulderCrossSlope = RightInsideShoulder,
        RightInLaneCrossSlope = RightInsideLane,
        RightOutLaneCrossSlope = RightOutsideLane,
        RightOutShoulderCrossSlope = RightOutsideShoulder,
    }
}
