// Stand-in for the civil layer: a pressure appurtenance.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class PressureAppurtenance : PressurePart
    {
        public PressureAppurtenance() { }
    }
}
