using System.Collections.Generic;

namespace Autodesk.Civil.Cogo.Traverse
{
    /// <summary>
    /// Angular rule is not a adjustment rule, but a part of the angle balance.
    /// </summary>
    public class CogoAdjustmentRuleManager
    {
        /// <summary>
        /// Created lazily and shared process wide, without locking; the Grant Line instance keeps
        /// per-call state, so concurrent Adjust calls on it interfere.
        /// </summary>
        private static List<CogoAdjustmentRuleBase> _cogoAdjustmentRules;
        private static CogoAngularBalanceRule _cogoAngularBalanceRule;
        public CogoAdjustmentRuleManager()
        {
        }
        /// <summary>
        /// The adjustment rule list in the software.
        /// </summary>
        public static List<CogoAdjustmentRuleBase> Rules
        {
            // List order defines the order of rules, which the adjustment dialog presumably lists;
            // the list is mutable, so callers can alter the shared set.
            get
            {
                if (_cogoAdjustmentRules == null)
                {
                    _cogoAdjustmentRules = new List<CogoAdjustmentRuleBase>();
                    _cogoAdjustmentRules.Add(new CogoAdjustmentCompass());
                    _cogoAdjustmentRules.Add(new CogoAdjustmentTransit());
                    _cogoAdjustmentRules.Add(new CogoAdjustmentCrandall());
                    _cogoAdjustmentRules.Add(new CogoAdjustmentGrantLine());
                }
                return _cogoAdjustmentRules;
            }
        }
        /// <summary>
        /// The angular balance rule.
        /// </summary>
        public static CogoAngularBalanceRule AngularRule
        {
            get
            {
                if (_cogoAngularBalanceRule == null)
                {
                    _cogoAngularBalanceRule = new CogoAngularBalanceRule();
                }
                return _cogoAngularBalanceRule;
            }
        }
        /// <summary>
        /// Localized Cogo Tranverse adjustment name for Compass rule.
        /// </summary>
        public static string AdjustmentCompassName
        {
            get { return Properties.Resources.AdjustmentCompass; }
        }
        /// <summary>
        /// Localized Cogo Tranverse adjustment name for Transit rule.
        /// </summary>
        public static string AdjustmentTransitName
        {
            get { return Properties.Resources.AdjustmentTransit; }
        }
        /// <summary>
        /// Localized Cogo Tranverse adjustment name for Crandall rule.
        /// </summary>
        public static string AdjustmenCrandallName
        {
            get { return Properties.Resources.AdjustmentCrandall; }
        }
        /// <summary>
        /// Localized Cogo Tranverse adjustment name for grant line adjustment.
        /// </summary>
        public static string AdjustmentGrantLineName
        {
            get { return Properties.Resources.AdjustmentGrantLine; }
        }
    }
}
