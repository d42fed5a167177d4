// Stand-in for the civil layer's architectural object API: one entry of a list definition.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public partial class ListItem : DBObject
    {
        public ListItem() { }

        public string Name { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
    }
}
