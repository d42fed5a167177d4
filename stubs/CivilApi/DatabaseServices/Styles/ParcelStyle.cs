// Stand-in for the civil layer: a parcel style (how parcel segments and the area fill are drawn).
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public class ParcelStyle : ObjectStyle
    {
        public ParcelStyle() { }
        /// <summary>The plan display of a component.</summary>
        public DisplayStyle GetDisplayStylePlan(ParcelDisplayStyleType component) => DisplayOf("Plan", component.ToString());
    }
}
