// Stand-in for the host CAD program's API: more of a drawing's system variables (drawing defaults the drawing file keeps), and the paper-space extents.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed partial class Database
    {
        public bool AnnotativeDwg { get; set; }

        /// <summary>The lineweight new objects take.</summary>
        public LineWeight Celweight { get; set; } = LineWeight.ByLayer;

        public double Dimscale { get; set; } = 1.0;

        public bool LineWeightDisplay { get; set; }

        public double MLeaderscale { get; set; } = 1.0;

        public bool Orthomode { get; set; }

        public bool Plinegen { get; set; }

        public bool Psltscale { get; set; } = true;

        public double ViewportScaleDefault { get; set; } = 1.0;

        /// <summary>The table style new tables take.</summary>
        public ObjectId Tablestyle { get; set; }

        /// <summary>The extents of paper space (the stand-in draws in model space only: those of the model).</summary>
        public Point3d Pextmin => Extmin;

        public Point3d Pextmax => Extmax;
    }
}
