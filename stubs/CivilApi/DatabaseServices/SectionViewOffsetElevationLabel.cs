// Stand-in for the civil layer: a section view offset and elevation label.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class SectionViewOffsetElevationLabel : Label
    {
        public SectionViewOffsetElevationLabel() { }
    }
}
