// Stand-in for the civil layer: a superelevation curve of an alignment.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class SuperelevationCurve
    {
    }
}
