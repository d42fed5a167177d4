// Stand-in for the civil layer: a group of the segment band labels of a section view, and finding those of a view.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class SectionSegmentBandLabelGroup : Label
    {
        public SectionSegmentBandLabelGroup() { }

        public static ObjectIdCollection GetAvailableLabelGroupIds(ObjectId viewId) => LabelLookup.Of<SectionSegmentBandLabelGroup>(viewId);
    }
}
