// Stand-in for the host CAD program's API: a named view.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class ViewTableRecord : SymbolTableRecord
    {
        public ViewTableRecord() { }

        public Point2d CenterPoint { get; set; }
        public double Width { get; set; } = 1.0;
        public double Height { get; set; } = 1.0;
        public Point3d Target { get; set; }
        public Vector3d ViewDirection { get; set; } = new Vector3d(0, 0, 1);
        public double ViewTwist { get; set; }
        public bool IsPaperspaceView { get; set; }
    }
}
