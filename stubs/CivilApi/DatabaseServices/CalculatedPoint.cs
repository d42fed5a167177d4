// Stand-in for the civil layer: a point a subassembly drew in a corridor section.
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public class CalculatedPoint
    {
        public string Name { get; set; }
        public double Offset { get; set; }
        public double Elevation { get; set; }
        public CorridorCodeCollection CorridorCodes { get; set; } = new CorridorCodeCollection();
        public Autodesk.AutoCAD.DatabaseServices.ObjectId CorridorId { get; set; }
        public AppliedSubassembly SubassemblyBelongedTo { get; set; }
        public Autodesk.AutoCAD.Geometry.Point3d StationOffsetElevationToSubassembly { get; set; }
        public Autodesk.AutoCAD.Geometry.Point3d StationOffsetElevationToBaseline { get; set; }
        public Autodesk.AutoCAD.Geometry.Vector3d NormalToSubassembly { get; set; } = Autodesk.AutoCAD.Geometry.Vector3d.YAxis;
        public Autodesk.AutoCAD.Geometry.Vector3d NormalToBaseline { get; set; } = Autodesk.AutoCAD.Geometry.Vector3d.YAxis;
    }
}
