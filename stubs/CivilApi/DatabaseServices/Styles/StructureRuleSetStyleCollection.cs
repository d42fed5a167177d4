// Stand-in for the civil layer: the structure rule sets of a drawing's styles.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed class StructureRuleSetStyleCollection : StyleCollectionBase
    {
        internal override System.Type StyleType => typeof(StructureRuleSetStyle);
    }
}
