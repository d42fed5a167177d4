// Stand-in for the civil layer: a group of contour labels of a surface, and finding those of a surface.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class SurfaceContourLabelGroup : Label
    {
        public SurfaceContourLabelGroup() { }

        public static ObjectIdCollection GetAvailableLabelGroupIds(ObjectId surfaceId) => LabelLookup.Of<SurfaceContourLabelGroup>(surfaceId);
    }
}
