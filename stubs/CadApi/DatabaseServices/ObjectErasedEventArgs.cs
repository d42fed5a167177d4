// Stand-in for the host CAD program's API: event data of an object erased or unerased.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public class ObjectErasedEventArgs : ObjectEventArgs
    {
        public ObjectErasedEventArgs(DBObject dbObject, bool erased) : base(dbObject)
        {
            Erased = erased;
        }

        public bool Erased { get; }
    }
}
