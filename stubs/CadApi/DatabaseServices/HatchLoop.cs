// Stand-in for the host CAD program's API: one boundary loop of a hatch, either polyline vertices or a list of edge curves.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class HatchLoop
    {
        public HatchLoop() { }

        public HatchLoop(HatchLoopTypes loopType)
        {
            LoopType = loopType;
        }

        public HatchLoopTypes LoopType { get; set; }

        public bool IsPolyline => (LoopType & HatchLoopTypes.Polyline) != 0;

        public BulgeVertexCollection Polyline { get; set; } = new BulgeVertexCollection();

        public Curve2dCollection Curves { get; } = new Curve2dCollection();
    }
}
