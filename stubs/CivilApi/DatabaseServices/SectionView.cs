// Stand-in for the civil layer: a section view, the grid a sample line's sections are drawn in.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class SectionView : Entity
    {
        public SectionView() { }
    }
}
