// Stand-in for the civil layer: a profile view station and elevation label.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class StationElevationLabel : Label
    {
        public StationElevationLabel() { }
    }
}
