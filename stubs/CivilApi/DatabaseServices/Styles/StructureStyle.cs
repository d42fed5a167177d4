// Stand-in for the civil layer: a structure style.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public class StructureStyle : ObjectStyle
    {
        public StructureStyle() { }

    }
}
