// Stand-in for the civil layer: a superelevation critical station of an alignment.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class SuperelevationCriticalStation
    {
    }
}
