// Stand-in for the civil layer: a profile view depth label.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class ProfileViewDepthLabel : Label
    {
        public ProfileViewDepthLabel() { }
    }
}
