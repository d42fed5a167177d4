// Stand-in for the civil layer: whether a TIN corner is usable (a finite location).
namespace Autodesk.Civil.DatabaseServices
{
    public partial class TinSurfaceVertex
    {
        public bool IsValid => !double.IsNaN(Location.X) && !double.IsNaN(Location.Y) && !double.IsNaN(Location.Z)
            && !double.IsInfinity(Location.X) && !double.IsInfinity(Location.Y) && !double.IsInfinity(Location.Z);
    }
}
