// Stand-in for the civil layer: the note labels of a drawing.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class NoteLabel
    {
        public static ObjectIdCollection GetAvailableLabelIds(Database database) => LabelLookup.All<NoteLabel>(database);
    }
}
