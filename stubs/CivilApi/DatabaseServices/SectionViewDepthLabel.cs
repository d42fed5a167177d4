// Stand-in for the civil layer: a section view depth label.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class SectionViewDepthLabel : Label
    {
        public SectionViewDepthLabel() { }
    }
}
