// Stand-in for the civil layer: where a label is anchored to its object.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public class LabelAnchorInfo
    {
        public Point3d Location { get; set; }
    }
}
