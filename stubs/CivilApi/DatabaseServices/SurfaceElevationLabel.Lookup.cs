// Stand-in for the civil layer: the spot elevation labels of a surface.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class SurfaceElevationLabel
    {
        public static ObjectIdCollection GetAvailableSurfaceElevationLabelIds(ObjectId surfaceId) => LabelLookup.Of<SurfaceElevationLabel>(surfaceId);
    }
}
