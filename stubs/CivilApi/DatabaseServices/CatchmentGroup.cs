// Stand-in for the civil layer: a group of catchments.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class CatchmentGroup : Entity
    {
        public CatchmentGroup() { }
    }
}
