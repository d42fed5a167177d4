// Stand-in for the civil layer: the slope labels of a surface.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class SurfaceSlopeLabel
    {
        public static ObjectIdCollection GetAvailableSurfaceSlopeLabelIds(ObjectId surfaceId) => LabelLookup.Of<SurfaceSlopeLabel>(surfaceId);
    }
}
