// Stand-in for the civil layer: the cross slope segments of an alignment's superelevation.
namespace Autodesk.Civil
{
    public enum SuperelevationCrossSegmentType
    {
        LeftOutShoulderCrossSlope,
        LeftOutLaneCrossSlope,
        LeftInLaneCrossSlope,
        LeftInShoulderCrossSlope,
        RightInShoulderCrossSlope,
        RightInLaneCrossSlope,
        RightOutLaneCrossSlope,
        RightOutShoulderCrossSlope,
        LeftOuterShoulder = LeftOutShoulderCrossSlope,
        LeftOuterLane = LeftOutLaneCrossSlope,
        LeftInnerLane = LeftInLaneCrossSlope,
        LeftInnerShoulder = LeftInShoulderCrossSlope,
        RightInnerShoulder = RightInShoulderCrossSlope,
        RightInnerLane = RightInLaneCrossSlope,
        RightOuterLane = RightOutLaneCrossSlope,
        RightOuterShoulder = RightOutShoulderCrossSlope,
    }
}
