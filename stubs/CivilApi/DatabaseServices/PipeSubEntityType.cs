// Stand-in for the civil layer: the run of a pipe.
namespace Autodesk.Civil.DatabaseServices
{
    public enum PipeSubEntityType
    {
        Straight,
        Curved,
        Arc2D,
        Flexible,
        Segmented,
    }
}
