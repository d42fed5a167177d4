using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.Cogo.Traverse;
using Xunit;

namespace Tests
{
    public class TraverseAdjustmentTests
    {
        // Open traverse P0 (0,0) -> P1 (30,40) -> P2 (110,-20): legs (30,40) of 50 and (80,-60) of 100,
        // total 150. It should end at (110.33,-19.1): misclosure dX = 0.33, dY = 0.9.
        static readonly Point2d Pob = new Point2d(0, 0);
        static readonly Point2d Poc = new Point2d(110.33, -19.1);
        static List<Point2d> Observed() { return new List<Point2d> { new Point2d(0, 0), new Point2d(30, 40), new Point2d(110, -20) }; }

        static CogoAdjustmentRuleBase Rule(string name)
        {
            return CogoAdjustmentRuleManager.Rules.Single(r => r.Name == name);
        }

        static void AssertPoint(double x, double y, Point2d p)
        {
            Assert.Equal(x, p.X, 9);
            Assert.Equal(y, p.Y, 9);
        }

        [Fact]
        public void CompassSpreadsClosureByLegLength()
        {
            // Leg 1 takes 50/150 of (0.33, 0.9) = (0.11, 0.3).
            var result = Rule(CogoAdjustmentRuleManager.AdjustmentCompassName).Adjust(Pob, Poc, Observed());
            AssertPoint(0, 0, result[0]);
            AssertPoint(30.11, 40.3, result[1]);
            AssertPoint(110.33, -19.1, result[2]);
        }

        [Fact]
        public void TransitSpreadsClosureByLatitudeAndDeparture()
        {
            // Sum |dX| = 110, sum |dY| = 100: leg 1 takes 30/110 * 0.33 = 0.09 and 40/100 * 0.9 = 0.36.
            var result = Rule(CogoAdjustmentRuleManager.AdjustmentTransitName).Adjust(Pob, Poc, Observed());
            AssertPoint(30.09, 40.36, result[1]);
            AssertPoint(110.33, -19.1, result[2]);
        }

        [Fact]
        public void CrandallCorrectsLegLengthsOnly()
        {
            // Sums over legs: XY/L = 24 - 48 = -24, X²/L = 18 + 64 = 82, Y²/L = 32 + 36 = 68.
            // 82a - 24b = 0.33, -24a + 68b = 0.9 -> a = 0.008808, b = 0.016344.
            // Leg 1 length change 30a + 40b = 0.918 along (0.6, 0.8) = (0.5508, 0.7344).
            var result = Rule(CogoAdjustmentRuleManager.AdjustmenCrandallName).Adjust(Pob, Poc, Observed());
            AssertPoint(30.5508, 40.7344, result[1]);
            AssertPoint(110.33, -19.1, result[2]);
            Assert.Equal(0.6, (result[1] - result[0]).GetNormal().X, 9);
        }

        [Fact]
        public void GrantLineRotatesAndScalesWholeTraverse()
        {
            // Closure line (-20.2,-111.1) is the observed (110,-20) turned 90° clockwise and scaled
            // by 1.01, so (30,40) becomes (40,-30) * 1.01 = (40.4,-30.3).
            var rule = Rule(CogoAdjustmentRuleManager.AdjustmentGrantLineName);
            var result = rule.Adjust(Pob, new Point2d(-20.2, -111.1), Observed());
            AssertPoint(40.4, -30.3, result[1]);
            AssertPoint(-20.2, -111.1, result[2]);
            Assert.Equal(1.01, rule.ScaleFactor, 9);
            Assert.Equal(-Math.PI / 2, rule.DeltaRotation, 9);
        }

        [Fact]
        public void GrantLineGivesNoPointsForClosedLoop()
        {
            // A loop that ends where it began has no first-to-last line to turn and scale.
            var points = new List<Point2d> { new Point2d(0, 0), new Point2d(100, 0), new Point2d(100, 100), new Point2d(0, 0) };
            Assert.Null(Rule(CogoAdjustmentRuleManager.AdjustmentGrantLineName).Adjust(Pob, new Point2d(0.03, 0.04), points));
        }

        [Fact]
        public void AngularBalanceClosedTurnsLegsBackWhenClosingLegRunsEast()
        {
            // Counterclockwise square (0,0) (0,100) (-100,100) (-100,0); the closing leg runs east and
            // ends 1 south of the start. Misclosure seen from (-100,0): 2π - atan(1/100) wrapped to
            // -atan(1/100), sign flipped for CCW: m = +0.0099997 (not nearly -2π). Each of the 4
            // stations gets m/4; leg k turns by (k+1)m/4.
            var rule = CogoAdjustmentRuleManager.AngularRule;
            var points = new List<Point2d> { new Point2d(0, 0), new Point2d(0, 100), new Point2d(-100, 100), new Point2d(-100, 0), new Point2d(0, -1) };
            double m = Math.Atan(0.01);
            Assert.Equal(m, rule.CalculateClosedAngularMisclosure(points), 9);

            var result = rule.AdjustClosedTraverse(points);
            double c = m / 4;
            var p1 = new Point2d(-100 * Math.Sin(c), 100 * Math.Cos(c));
            var p2 = p1 + new Vector2d(-100 * Math.Cos(2 * c), -100 * Math.Sin(2 * c));
            var p3 = p2 + new Vector2d(100 * Math.Sin(3 * c), -100 * Math.Cos(3 * c));
            AssertPoint(p1.X, p1.Y, result[1]);
            AssertPoint(p2.X, p2.Y, result[2]);
            AssertPoint(p3.X, p3.Y, result[3]);
            // Closing leg keeps its observed length and heads back to the start.
            Assert.Equal(Math.Sqrt(100 * 100 + 1), result[3].GetDistanceTo(result[4]), 9);
            Assert.Equal(0, rule.CalculateClosedAngularMisclosure(result), 9);
        }

        [Fact]
        public void AngularBalanceOpenSpreadsDirectionMisclosureOverStations()
        {
            // Observed closing direction 0.01, known 2π - 0.02: misclosure -0.03 across the seam;
            // 3 stations take -0.01 each, so leg 1 turns -0.01 and leg 2 turns -0.02.
            var rule = CogoAdjustmentRuleManager.AngularRule;
            var points = new List<Point2d> { new Point2d(0, 0), new Point2d(100, 0), new Point2d(100, 100) };
            Assert.Equal(-0.03, rule.CalculateOpenAngularMisclosure(0.01, 2 * Math.PI - 0.02), 9);

            var result = rule.AdjustOpenTraverse(points, 0.01, 2 * Math.PI - 0.02);
            var p1 = new Point2d(100 * Math.Cos(0.01), -100 * Math.Sin(0.01));
            AssertPoint(p1.X, p1.Y, result[1]);
            AssertPoint(p1.X + 100 * Math.Sin(0.02), p1.Y + 100 * Math.Cos(0.02), result[2]);
        }

        [Fact]
        public void ClosureSummaryOfClosedTraverse()
        {
            // Triangle (0,0) (300,0) (300,400) back toward (0,0), ending at (0.03,0.04) on the closing
            // line: legs 300 + 400 + 499.95 = 1199.95, error (0.03,0.04) = 0.05 at atan2(0.04,0.03),
            // precision 1199.95 / 0.05 = 23999, area 300 * 400 / 2 = 60000, no angular misclosure.
            var points = new List<Point2d> { new Point2d(0, 0), new Point2d(300, 0), new Point2d(300, 400), new Point2d(0.03, 0.04) };
            var summary = CogoClosureSummary.CalculateClosedClosureSummary(points, new Point2d(0, 0));
            Assert.Equal(1199.95, summary.Perimeter, 9);
            Assert.Equal(0.05, summary.ErrorDistance, 9);
            Assert.Equal(Math.Atan2(0.04, 0.03), summary.ErrorDirection, 9);
            Assert.Equal(23999, summary.Precision, 6);
            Assert.Equal(60000, summary.Area, 6);
            Assert.Equal(0, summary.AngularMisclosure, 9);

            // An open traverse that meets its closure point exactly: infinite precision, no area.
            var open = CogoClosureSummary.CalculateOpenClosureSummary(points, new Point2d(0.03, 0.04), 0.01, 0.0);
            Assert.True(double.IsPositiveInfinity(open.Precision));
            Assert.True(double.IsNaN(open.Area));
            Assert.Equal(-0.01, open.AngularMisclosure, 9);
        }
    }
}
