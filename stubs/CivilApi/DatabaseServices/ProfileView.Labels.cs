// Stand-in for the civil layer: a profile view's profiles and the labels attached to it.
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class ProfileView
    {
        public ProfileOverrideCollection GraphOverrides
        {
            get
            {
                if (AlignmentId.IsNull)
                    return new ProfileOverrideCollection(new ProfileOverride[0]);
                var alignment = (Alignment)AlignmentId.GetObject(OpenMode.ForRead);
                return new ProfileOverrideCollection(alignment.GetProfileIds().Cast<ObjectId>().Select(id => new ProfileOverride(id)));
            }
        }

        public ObjectIdCollection GetProfileViewLabelIds() => LabelLookup.Of<Label>(ObjectId);

        /// <summary>Labels of the network parts drawn in the view (the stand-in keeps them on the view, as depth labels and general segment labels).</summary>
        public ObjectIdCollection GetAvailableStructureProfileLabelIds() => LabelLookup.Of<ProfileViewDepthLabel>(ObjectId);

        public ObjectIdCollection GetAvailablePipeProfileLabelIds() => LabelLookup.Of<GeneralSegmentLabel>(ObjectId);

        public ObjectIdCollection GetAvailableSpanningPipeProfileLabelIds() => LabelLookup.Of<GeneralSegmentLabel>(ObjectId);
    }
}
