// Stand-in for the civil layer: a sample line style.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public class SampleLineStyle : ObjectStyle
    {
        public SampleLineStyle() { }
        /// <summary>The plan display of a component.</summary>
        public DisplayStyle GetDisplayStylePlan(SampleLineDisplayStyleType component) => DisplayOf("Plan", component.ToString());
    }
}
