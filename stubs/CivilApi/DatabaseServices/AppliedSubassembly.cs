// Stand-in for the civil layer: what one subassembly drew at one corridor station.
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class AppliedSubassembly
    {
        public List<CalculatedPoint> Points { get; } = new List<CalculatedPoint>();
        public CalculatedLinkCollection Links { get; } = new CalculatedLinkCollection();
        public List<CalculatedShape> Shapes { get; } = new List<CalculatedShape>();
        public Autodesk.AutoCAD.DatabaseServices.ObjectId SubassemblyId { get; set; }
        public Autodesk.AutoCAD.DatabaseServices.ObjectId CorridorId { get; set; }
        public BaseBaseline BaselineHookedTo { get; set; }
        public Autodesk.AutoCAD.Geometry.Point3d OriginStationOffsetElevationToBaseline { get; set; }
    }
}
