using Autodesk.Civil.BrileTra;
using Autodesk.Civil.BrileTra.ViewModel;
using Xunit;

namespace Tests
{
    // The rehab palette that reads a region's reports from a corridor is not in the part, so the
    // cross-slope correction is checked on the lanes and breaks one report row is built from.
    // The mill-and-level values come only from a region's sampled surface and subassemblies,
    // which nothing here can hand over, so that report has no test.
    public class Part040Tests
    {
        [Fact]
        public void CrossSlopeCorrection_BreaksAndDifferencesMatchHandValues()
        {
            // Two left lanes (outer, then inner) and one right lane, slopes as fractions.
            var leftOuter = new Lane { LaneSide = LaneSideType.LeftSide, LaneIndex = 1, AcceptedCrossSlope = -0.02, IdealSlope = -0.02, ExSlope = -0.035 };
            var leftInner = new Lane { LaneSide = LaneSideType.LeftSide, LaneIndex = 0, AcceptedCrossSlope = -0.03 };
            var right = new Lane
            {
                LaneSide = LaneSideType.RightSide, LaneIndex = 0, AcceptedCrossSlope = -0.025, IdealSlope = -0.02, ExSlope = -0.035,
                OverlaySlopeOption = OverlaySlopeOptionType.InsideLaneSuperelevation, AlignmentSuperelevation = -0.04,
            };

            var leftBreak = new LaneBreakSlope(leftOuter, leftInner);
            var crown = new LaneBreakSlope(leftInner, right);

            // Left to left: next - previous = -0.03 - (-0.02) = -0.01.
            Assert.Equal(-0.01, leftBreak.LaneBreakSlopeValue, 10);
            Assert.False(leftBreak.IsCrown);
            // Crown: |-0.03 + -0.025| = 0.055.
            Assert.Equal(0.055, crown.LaneBreakSlopeValue, 10);
            Assert.True(crown.IsCrown);
            // Difference = ideal - existing: -0.02 - (-0.035) = 0.015; with the inside-lane
            // superelevation the alignment's -0.04 is the ideal: -0.04 - (-0.035) = -0.005.
            Assert.Equal(0.015, leftOuter.Difference, 10);
            Assert.Equal(-0.005, right.Difference, 10);
        }
    }
}
