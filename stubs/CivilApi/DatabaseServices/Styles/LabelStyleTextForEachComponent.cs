// Stand-in for the civil layer: a text-for-each component of a label style.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices.Styles
{
    public class LabelStyleTextForEachComponent : DBObject
    {
        public string Name { get; set; } = string.Empty;
    }
}
