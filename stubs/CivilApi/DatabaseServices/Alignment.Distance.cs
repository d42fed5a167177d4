// Stand-in for the civil layer: the distance from an alignment to another on either side.
namespace Autodesk.Civil.DatabaseServices
{
    public partial class Alignment
    {
        /// <summary>The distance at a station to another alignment on either side, and the other's station there.</summary>
        public void DistanceToAlignment(double station, Alignment other, ref double distance, ref double otherStation)
            => DistanceToAlignment(station, other, Autodesk.Civil.AlignmentSide.Both, ref distance, ref otherStation);
    }
}
