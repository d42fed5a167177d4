// Stand-in for the civil layer: the PVIs of a profile, read from it and added to it.
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public class ProfilePVICollection : List<ProfilePVI>
    {
        internal ProfilePVICollection(Profile profile) { Profile = profile; }

        internal Profile Profile { get; }
    }
}
