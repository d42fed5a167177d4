// Stand-in for the civil layer: a pipe style (how a pipe is drawn in plan, profile and section).
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public class PipeStyle : ObjectStyle
    {
        public PipeStyle() { }
        /// <summary>The plan display of a component.</summary>
        public DisplayStyle GetDisplayStylePlan(PipeDisplayStylePlanType component) => DisplayOf("Plan", component.ToString());
    }
}
