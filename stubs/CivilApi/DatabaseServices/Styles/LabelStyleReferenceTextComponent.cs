// Stand-in for the civil layer: a reference text component of a label style (text read from another object).
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices.Styles
{
    public class LabelStyleReferenceTextComponent : DBObject
    {
        public string Name { get; set; } = string.Empty;
    }
}
