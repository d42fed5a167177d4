// Stand-in for the civil layer: the style a corridor feature line is drawn with.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class CorridorFeatureLine
    {
        public ObjectId StyleId { get; set; }
    }
}
