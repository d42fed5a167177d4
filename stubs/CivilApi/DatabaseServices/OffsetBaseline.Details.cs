// Stand-in for the civil layer: an offset baseline's name and the feature lines it follows across and up.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class OffsetBaseline
    {
        public string Name { get; set; } = string.Empty;

        /// <summary>The feature line the offset follows in plan, and the one it takes its elevations from.</summary>
        public ObjectId FeatureLineId { get; set; }

        public ObjectId FeatureLineIdVertical { get; set; }
    }
}
