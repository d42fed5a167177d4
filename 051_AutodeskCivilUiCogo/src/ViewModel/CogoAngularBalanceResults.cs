using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.Cogo.Traverse;

namespace Autodesk.Civil.UiCogo.ViewModel
{
    /// <summary>
    /// Rows after angular balance. A traverse whose closure point is its first station is balanced
    /// as closed; any other is balanced as open, from the observed and the closure directions.
    /// </summary>
    public class CogoAngularBalanceResults : CogoAdjustResults
    {
        private readonly double _observeDirection;
        private readonly double _closureDirection;

        public CogoAngularBalanceResults(double observeDirection, double closureDirection)
            : base(null)
        {
            _observeDirection = observeDirection;
            _closureDirection = closureDirection;
        }

        public override string AdjustRuleName
        {
            get { return CogoAdjustmentRuleManager.AngularRule.Name; }
        }

        protected override List<Point2d> AdjustPoints(List<Point2d> ptsToAdjust, Point2d poc)
        {
            CogoAngularBalanceRule rule = CogoAdjustmentRuleManager.AngularRule;
            if (ptsToAdjust.First() == poc)
            {
                return rule.AdjustClosedTraverse(ptsToAdjust);
            }

            return rule.AdjustOpenTraverse(ptsToAdjust, _observeDirection, _closureDirection);
        }
    }
}
