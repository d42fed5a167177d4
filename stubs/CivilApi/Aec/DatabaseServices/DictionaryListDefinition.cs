// Stand-in for the civil layer's architectural object API: the drawing's list definitions by name.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public class DictionaryListDefinition : Dictionary
    {
        public DictionaryListDefinition(Database database) : base(database, "AEC_LIST_DEFINITIONS") { }
    }
}
