// Stand-in for the civil layer: the code set styles of a drawing's styles.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed class CodeSetStyleCollection : StyleCollectionBase
    {
        internal override System.Type StyleType => typeof(CodeSetStyle);
    }
}
