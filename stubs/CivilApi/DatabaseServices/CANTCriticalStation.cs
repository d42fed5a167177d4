// Stand-in for the civil layer: a cant critical station of a rail alignment.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class CANTCriticalStation
    {
    }
}
