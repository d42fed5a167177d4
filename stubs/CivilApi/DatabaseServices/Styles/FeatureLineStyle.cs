// Stand-in for the civil layer: a feature line style.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public class FeatureLineStyle : ObjectStyle
    {
        public FeatureLineStyle() { }
        /// <summary>The plan display of the feature line.</summary>
        public DisplayStyle GetFeatureLineDisplayStylePlan() => DisplayOf("Plan", "FeatureLine");
    }
}
