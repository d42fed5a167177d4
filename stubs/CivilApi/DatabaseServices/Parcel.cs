// Stand-in for the civil layer: a parcel of a site.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class Parcel : Entity
    {
        public Parcel() { }
    }
}
