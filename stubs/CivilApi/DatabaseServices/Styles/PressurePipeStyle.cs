// Stand-in for the civil layer: a pressure pipe style.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public class PressurePipeStyle : ObjectStyle
    {
        public PressurePipeStyle() { }
        /// <summary>The plan display of a component.</summary>
        public DisplayStyle GetDisplayStylePlan(PressurePipeDisplayStylePlanType component) => DisplayOf("Plan", component.ToString());
    }
}
