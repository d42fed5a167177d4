// Stand-in for the civil layer: how one profile is shown in a profile view (drawn or not), with its labels there.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class ProfileOverride
    {
        internal ProfileOverride(ObjectId profileId)
        {
            ProfileId = profileId;
        }

        public ObjectId ProfileId { get; }

        public string ProfileName => Part.NameOf(ProfileId);

        public bool Draw { get; set; } = true;

        /// <summary>The label groups of the profile.</summary>
        public ObjectIdCollection GetProfileLabelGroupIds() => LabelLookup.Of<Label>(ProfileId);
    }
}
