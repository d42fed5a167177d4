// Stand-in for the civil layer: a cant curve of a rail alignment.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class CANTCurve
    {
    }
}
