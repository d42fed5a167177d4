// Stand-in for the host CAD program's API: an MText's flow direction, line spacing style, background transparency and normal.
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class MText
    {
        /// <summary>The direction the text flows in (1 left to right, 2 right to left, 3 top to bottom, 4 bottom to top, 5 by style), as its number.</summary>
        public int FlowDirection { get; set; } = 1;

        /// <summary>1 "at least" (lines grow with tall characters), 2 "exactly", as its number.</summary>
        public int LineSpacingStyle { get; set; } = 1;

        public Transparency BackgroundTransparency { get; set; } = new Transparency((byte)255);

        public Vector3d Normal { get; set; } = Vector3d.ZAxis;
    }
}
