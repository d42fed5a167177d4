// Stand-in for the civil layer: the general segment labels attached to an object.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class GeneralSegmentLabel
    {
        public static ObjectIdCollection GetAvailableLabelIds(ObjectId featureId) => LabelLookup.Of<GeneralSegmentLabel>(featureId);
    }
}
