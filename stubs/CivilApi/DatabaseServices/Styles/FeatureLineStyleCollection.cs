// Stand-in for the civil layer: the feature line styles of a drawing.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed class FeatureLineStyleCollection : StyleCollectionBase
    {
        internal override System.Type StyleType => typeof(FeatureLineStyle);
    }
}
