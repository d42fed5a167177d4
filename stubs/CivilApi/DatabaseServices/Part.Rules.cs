// Stand-in for the civil layer: a pipe-network part's wall, as the part rules read it.
namespace Autodesk.Civil.DatabaseServices
{
    public abstract partial class Part
    {
        /// <summary>Wall thickness in drawing units.</summary>
        public double WallThickness { get; set; }
    }
}
