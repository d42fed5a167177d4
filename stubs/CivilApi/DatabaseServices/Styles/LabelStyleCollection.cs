// Stand-in for the civil layer: a collection of label styles by name.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices.Styles
{
    public class LabelStyleCollection
    {
    }
}
