// Stand-in for the civil layer: an alignment style (how an alignment's lines, curves, spirals and arrows are drawn).
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public class AlignmentStyle : ObjectStyle
    {
        public AlignmentStyle() { }
        /// <summary>The plan display of a component.</summary>
        public DisplayStyle GetDisplayStylePlan(AlignmentDisplayStyleType component) => DisplayOf("Plan", component.ToString());
    }
}
