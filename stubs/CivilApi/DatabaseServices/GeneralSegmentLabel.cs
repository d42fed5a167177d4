// Stand-in for the civil layer: a label on a line or arc segment.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class GeneralSegmentLabel : Label
    {
        public GeneralSegmentLabel() { }
    }
}
