// Stand-in for the civil layer: a pipe network's parts list, layers and label styles, and the names of the objects it refers to.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Network
    {
        public ObjectId PartsListId { get; set; }

        public ObjectId PipePlanLayerId { get; set; }

        public ObjectId StructurePlanLayerId { get; set; }

        /// <summary>The layer names the network's pipes and structures are drawn on (the layer's name, else the network's own layer).</summary>
        public string ModifiedPipePlanLayerName => LayerName(PipePlanLayerId);

        public string ModifiedStructurePlanLayerName => LayerName(StructurePlanLayerId);

        private string LayerName(ObjectId layerId)
        {
            string name = Part.NameOf(layerId);
            return name.Length > 0 ? name : Layer;
        }

        public ObjectId PipePlanLabelStyleId { get; set; }

        public ObjectId StructurePlanLabelStyleId { get; set; }

        public string ReferenceAlignmentName => Part.NameOf(ReferenceAlignmentId);

        public string ReferenceSurfaceName => Part.NameOf(ReferenceSurfaceId);
    }
}
