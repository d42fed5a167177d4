// Stand-in for the civil layer: the base of a pipe-network part rule, run by the rule runtime.
namespace Autodesk.Civil.Runtime
{
    public abstract class RuleTemplate
    {
        protected RuleTemplate() { }

        /// <summary>Changes the current part to meet the rule; a rule that only checks does nothing here.</summary>
        protected virtual void ApplyRuleImplement(PipeNetworkState networkState) { }

        /// <summary>Reports on the current part: measured values and error messages on parameters.</summary>
        protected virtual void ValidateRuleImplement(PipeNetworkState networkState) { }

        public void ApplyRule(PipeNetworkState networkState) => ApplyRuleImplement(networkState);

        public void ValidateRule(PipeNetworkState networkState) => ValidateRuleImplement(networkState);
    }
}
