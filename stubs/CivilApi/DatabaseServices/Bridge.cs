// Stand-in for the civil layer: a bridge, the owner of its deck, girders, piers and abutments.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class Bridge : Entity
    {
        public Bridge() { }
    }
}
