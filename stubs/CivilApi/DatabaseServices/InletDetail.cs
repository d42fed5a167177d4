// Stand-in for the civil layer: an inlet of a storm-water control.
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public class InletDetail
    {
        public string Name { get; set; } = string.Empty;
        public InletDetailDestinationType InletDestination { get; set; } = InletDetailDestinationType.PondingArea;
        public Point3d AttachmentPoint { get; set; }
        public ObjectIdCollection ConnectedObjectIds { get; set; } = new ObjectIdCollection();
    }
}
