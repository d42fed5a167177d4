// Stand-in for the civil layer: a pressure fitting.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class PressureFitting : PressurePart
    {
        public PressureFitting() { }
    }
}
