// Stand-in for the host CAD program's API: a viewport.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class ViewportTableRecord : SymbolTableRecord
    {
        public ViewportTableRecord() { }

        // The view and its drawing aids, as the viewport keeps them.
        public Point2d CenterPoint { get; set; }
        public Point3d Target { get; set; }
        public Vector3d ViewDirection { get; set; } = Vector3d.ZAxis;
        public double ViewTwist { get; set; }
        public double Height { get; set; } = 10.0;
        public double Width { get; set; } = 10.0;
        public double SnapAngle { get; set; }
        public Point2d SnapBase { get; set; }
        public bool SnapEnabled { get; set; }
        public Vector2d SnapIncrements { get; set; } = new Vector2d(0.5, 0.5);
        public Point2d LowerLeftCorner { get; set; }
        public Point2d UpperRightCorner { get; set; } = new Point2d(1.0, 1.0);
        public double Elevation { get; set; }
        public int CircleSides { get; set; } = 1000;
        public double BackClipDistance { get; set; }
        public bool BackClipEnabled { get; set; }
        public ObjectId Background { get; set; }
        public double Brightness { get; set; }
        public bool FrontClipAtEye { get; set; } = true;
        public double FrontClipDistance { get; set; }
        public bool FrontClipEnabled { get; set; }
        public bool GridAdaptive { get; set; } = true;
        public bool GridBoundToLimits { get; set; }
        public bool GridEnabled { get; set; }
        public bool GridFollow { get; set; }
        public Vector2d GridIncrements { get; set; } = new Vector2d(0.5, 0.5);
        public int GridMajor { get; set; } = 5;
        public bool GridSubdivisionRestricted { get; set; } = true;
        public bool IconAtOrigin { get; set; } = true;
        public bool IconEnabled { get; set; } = true;
        public bool IsometricSnapEnabled { get; set; }
        public double LensLength { get; set; } = 50.0;
        public bool PerspectiveEnabled { get; set; }
        public int SnapPair { get; set; }
        public object ToneOperatorParameters { get; set; }
        public bool UcsSavedWithViewport { get; set; } = true;
    }
}
