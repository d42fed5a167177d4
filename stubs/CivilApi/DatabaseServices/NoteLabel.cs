// Stand-in for the civil layer: a general note label.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class NoteLabel : Label
    {
        public NoteLabel() { }
    }
}
