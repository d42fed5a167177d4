// Stand-in for the civil layer: a pressure pipe.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class PressurePipe : PressurePart
    {
        public PressurePipe() { }
    }
}
