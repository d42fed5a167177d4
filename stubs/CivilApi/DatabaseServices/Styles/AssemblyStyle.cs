// Stand-in for the civil layer: an assembly style.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public class AssemblyStyle : ObjectStyle
    {
        public AssemblyStyle() { }

    }
}
