// Stand-in for the civil layer: a group of the data band labels of a section view, and finding those of a view.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class SectionDataBandLabelGroup : Label
    {
        public SectionDataBandLabelGroup() { }

        public static ObjectIdCollection GetAvailableLabelGroupIds(ObjectId viewId) => LabelLookup.Of<SectionDataBandLabelGroup>(viewId);
    }
}
