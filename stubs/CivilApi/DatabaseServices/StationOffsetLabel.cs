// Stand-in for the civil layer: an alignment station and offset label.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class StationOffsetLabel : Label
    {
        public StationOffsetLabel() { }
    }
}
