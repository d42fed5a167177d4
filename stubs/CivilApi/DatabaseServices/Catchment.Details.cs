// Stand-in for the civil layer: a catchment's labels, the names of the objects it refers to, and its hydrologically most distant length.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Catchment
    {
        public string ReferenceSurfaceName => Part.NameOf(ReferenceSurfaceId);

        public string ReferencePipeNetworkName => Part.NameOf(ReferencePipeNetworkId);

        public string ReferencePipeNetworkStructureName => Part.NameOf(ReferencePipeNetworkStructureId);

        /// <summary>The length of the flow path from the most distant point to the discharge point.</summary>
        public double HydrologicallyMostDistantLength => FlowPathLength;

        public ObjectIdCollection GetAvailableCatchmentLabelIds() => LabelLookup.Of<Label>(ObjectId);

        /// <summary>Labels of the flow segments (the stand-in keeps them on the catchment too, as general segment labels).</summary>
        public ObjectIdCollection GetAvailableFlowSegmentLabelIds() => LabelLookup.Of<GeneralSegmentLabel>(ObjectId);
    }
}
