// Stand-in for the civil layer: a label, an annotation entity that follows the object it labels.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public abstract class Label : Entity
    {
        protected Label() { }
    }
}
