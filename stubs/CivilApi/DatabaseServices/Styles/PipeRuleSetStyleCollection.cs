// Stand-in for the civil layer: the pipe rule sets of a drawing's styles.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed class PipeRuleSetStyleCollection : StyleCollectionBase
    {
        internal override System.Type StyleType => typeof(PipeRuleSetStyle);
    }
}
