// Stand-in for the civil layer: a part of a pressure pipe network.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public abstract class PressurePart : Entity
    {
        protected PressurePart() { }
    }
}
