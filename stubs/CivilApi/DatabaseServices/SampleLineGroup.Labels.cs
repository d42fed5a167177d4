// Stand-in for the civil layer: the label groups of a sample line group.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class SampleLineGroup
    {
        public ObjectIdCollection GetAvailableSampleLineLabelGroupIds() => LabelLookup.Of<Label>(ObjectId);
    }
}
