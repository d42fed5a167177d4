// Stand-in for the civil layer: the applied assemblies of a region by position (in station order).
namespace Autodesk.Civil.DatabaseServices
{
    public partial class AppliedAssemblyCollection
    {
        public AppliedAssembly this[int index] => GetItemAt(Stations()[index]);
    }
}
