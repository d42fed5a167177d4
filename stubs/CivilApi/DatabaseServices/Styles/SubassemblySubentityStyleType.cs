// Stand-in for the civil layer: the kind of subassembly code (link, marker or shape) a code set style lists.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public enum SubassemblySubentityStyleType
    {
        LinkType = 0,
        MarkerType,
        ShapeType,
    }
}
