// Stand-in for the host CAD program's API: a leader's ends, its arrowhead and hook line, and the dimension settings it is drawn with.
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class Leader
    {
        public Point3d FirstVertex => vertices.Count == 0 ? Point3d.Origin : vertices[0];

        public Point3d LastVertex => vertices.Count == 0 ? Point3d.Origin : vertices[vertices.Count - 1];

        public Vector3d Normal { get; set; } = Vector3d.ZAxis;

        public bool HasArrowHead { get; set; } = true;

        public bool HasHookLine { get; set; }

        public bool IsSplined { get; set; }

        /// <summary>The dimension style the leader is drawn with, and its name.</summary>
        public ObjectId DimensionStyle { get; set; }

        public string DimensionStyleName => DimensionStyle.IsNull ? "Standard" : (database?.Find(DimensionStyle.OldId) as SymbolTableRecord)?.Name ?? "Standard";

        /// <summary>Arrow size, leader line color, gap, arrow block, line weight, separate arrow blocks, overall scale, text placement and text height.</summary>
        public double Dimasz { get; set; } = 0.18;

        public Color Dimclrd { get; set; } = Color.FromColorIndex(ColorMethod.ByBlock, 0);

        public double Dimgap { get; set; } = 0.09;

        public ObjectId Dimldrblk { get; set; }

        public LineWeight Dimlwd { get; set; } = LineWeight.ByBlock;

        public bool Dimsah { get; set; }

        public double Dimscale { get; set; } = 1.0;

        public int Dimtad { get; set; }

        public double Dimtxt { get; set; } = 0.18;
    }
}
