// Stand-in for the civil layer: where a pipe end sits in its structure.
namespace Autodesk.Civil.DatabaseServices
{
    public enum PipeEndLocation
    {
        StructureCenter = 0,
        StructureInsideEdge = 1,
        StructureOutsideEdge = 2,
    }
}
