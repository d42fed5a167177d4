// Stand-in for the civil layer: the assembly styles of a drawing's styles.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed class AssemblyStyleCollection : StyleCollectionBase
    {
        internal override System.Type StyleType => typeof(AssemblyStyle);
    }
}
