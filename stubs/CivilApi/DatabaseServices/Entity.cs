// Stand-in for the civil layer: the base of the civil drawing objects (name and description).
namespace Autodesk.Civil.DatabaseServices
{
    public abstract class Entity : Autodesk.AutoCAD.DatabaseServices.Entity
    {
        protected Entity() { }
    }
}
