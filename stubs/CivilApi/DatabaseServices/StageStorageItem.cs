// Stand-in for the civil layer: one depth-area-volume entry of a storage's stage table.
namespace Autodesk.Civil.DatabaseServices
{
    public sealed class StageStorageItem
    {
        /// <summary>Depth in drawing units, area in square and volume in cubic drawing units.</summary>
        public double Depth { get; set; }
        public double Area { get; set; }
        public double Volume { get; set; }
    }
}
