// Stand-in for the host CAD program's API: one object of a selection.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.EditorInput
{
    public class SelectedObject
    {
        public SelectedObject(ObjectId id, SelectionMethod method)
        {
            ObjectId = id;
            SelectionMethod = method;
        }

        public ObjectId ObjectId { get; }
        public SelectionMethod SelectionMethod { get; }
    }
}
