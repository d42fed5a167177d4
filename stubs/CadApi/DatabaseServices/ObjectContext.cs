// Stand-in for the host CAD program's API: a named context objects can carry (such as an annotation scale).
namespace Autodesk.AutoCAD.DatabaseServices
{
    public abstract class ObjectContext
    {
        protected ObjectContext() { }

        public string Name { get; set; } = string.Empty;

        public string CollectionName { get; protected set; } = string.Empty;
    }
}
