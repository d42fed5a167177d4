// Stand-in for the civil layer: a text component of a label style.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices.Styles
{
    public class LabelStyleTextComponent : DBObject
    {
        public string Name { get; set; } = string.Empty;
    }
}
