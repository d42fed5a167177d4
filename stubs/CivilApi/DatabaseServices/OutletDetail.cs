// Stand-in for the civil layer: an outlet of a storm-water control and its flow control.
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public class OutletDetail
    {
        public string Name { get; set; } = string.Empty;
        public Point3d AttachmentPoint { get; set; }
        public ObjectId ConnectedObjectId { get; set; }
        public OutletDetailFlowControl FlowControl { get; set; } = new OutletDetailFlowControlFreeDischarge();
        public OutletDetailFlowControlType FlowControlType => FlowControl?.FlowControlType ?? OutletDetailFlowControlType.FreeDischarge;
    }
}
