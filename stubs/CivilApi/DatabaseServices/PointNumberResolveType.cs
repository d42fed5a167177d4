// Stand-in for the civil layer: how renumbering a COGO point settles a number already taken.
namespace Autodesk.Civil.DatabaseServices
{
    public enum PointNumberResolveType
    {
        /// <summary>The renumbered point takes the next higher free number.</summary>
        Resolve = 0,
        /// <summary>The point that had the number first keeps it; the renumbered one moves to the next higher free number.</summary>
        MoveAllButFirstDuplicate = 1,
    }
}
