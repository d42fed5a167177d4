// Stand-in for the civil layer: a pressure network's parts list, layers and label styles, and the names of the objects it refers to.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class PressurePipeNetwork
    {
        public ObjectId PartsListId { get; set; }

        public ObjectId PipePlanLayerId { get; set; }

        public ObjectId FittingPlanLayerId { get; set; }

        public ObjectId AppurtenancePlanLayerId { get; set; }

        public string ModifiedPipePlanLayerName => LayerName(PipePlanLayerId);

        public string ModifiedFittingPlanLayerName => LayerName(FittingPlanLayerId);

        public string ModifiedAppurtenancePlanLayerName => LayerName(AppurtenancePlanLayerId);

        private string LayerName(ObjectId layerId)
        {
            string name = Part.NameOf(layerId);
            return name.Length > 0 ? name : Layer;
        }

        public ObjectId PipePlanLabelStyleId { get; set; }

        public ObjectId FittingPlanLabelStyleId { get; set; }

        public ObjectId AppurtenancePlanLabelStyleId { get; set; }

        public string PipePlanLabelStyleName => Part.NameOf(PipePlanLabelStyleId);

        public string FittingPlanLabelStyleName => Part.NameOf(FittingPlanLabelStyleId);

        public string AppurtenancePlanLabelStyleName => Part.NameOf(AppurtenancePlanLabelStyleId);

        public string ReferenceAlignmentName => Part.NameOf(ReferenceAlignmentId);

        public string ReferenceSurfaceName => Part.NameOf(ReferenceSurfaceId);
    }
}
