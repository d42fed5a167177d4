// Stand-in for the civil layer: a profile view, the grid a profile is drawn in.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class ProfileView : Entity
    {
        public ProfileView() { }
    }
}
